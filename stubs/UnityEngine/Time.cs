// Stand-in for the Unity engine's Time: game time advanced by the Engine's fixed steps.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
		public static float time;
	}
}
