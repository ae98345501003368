// A plain stand-in for the Unity engine, not Unity: random numbers from System.Random.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random random = new System.Random();

		// max is excluded.
		public static int Range(int min, int max)
		{
			return min < max ? random.Next(min, max) : min;
		}
		// max is included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (random.Next(16777217) / 16777216f);
		}
	}
}
