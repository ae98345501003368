// A plain stand-in for the Unity engine, not Unity: the frame loop in SceneManager sets it.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime; // the seconds of the current frame
	}
}
