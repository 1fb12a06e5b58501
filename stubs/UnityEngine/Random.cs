// Stand-in for the Unity engine's Random: a seeded generator; the int range leaves out the maximum, the float range keeps both ends.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static int Range(int min, int max)
		{
			return min >= max ? min : generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)(generator.NextDouble() * (max - min));
		}
	}
}
