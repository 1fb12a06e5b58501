// Stand-in for the Unity engine's Input: keys the host presses, down in the next frame and up in the one after.
namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape,
		Space,
		Return
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.KeyDown(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return Engine.KeyUp(key);
		}
	}
}
