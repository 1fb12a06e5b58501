// Stand-in for the Unity engine's Debug: each line goes to the Engine's log and the console.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log(message == null ? "Null" : message.ToString());
		}
	}
}
