// A plain stand-in for the Unity engine, not Unity: loads the one scene and runs its frames as the
// engine does.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Action<int> build; // makes the scene of a build index, in place of a scene file
		internal static double time; // seconds of game time
		internal static List<(MonoBehaviour script, string methodName, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static int frames;
		static int loading = -1;

		// As in Unity, the scene is loaded at the start of the next frame.
		public static void LoadScene(int sceneBuildIndex)
		{
			loading = sceneBuildIndex;
		}

		public static void Frame()
		{
			if (loading >= 0)
			{
				GameObject.all.Clear();
				invokes.Clear();
				build(loading);
				loading = -1;
				Call("Start");
			}
			Time.deltaTime = 0.02f;
			frames++;
			time = frames * 0.02;
			Predicate<(MonoBehaviour script, string methodName, double due)> isDue = v => v.due <= time + 1e-6;
			List<(MonoBehaviour script, string methodName, double due)> due = invokes.FindAll(isDue);
			invokes.RemoveAll(isDue);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (var v in due)
			{
				v.script.Call(v.methodName);
			}
			Call("Update");
		}

		static void Call(string methodName)
		{
			foreach (GameObject o in GameObject.all.ToArray())
			{
				o.SendMessage(methodName);
			}
		}
	}
}
