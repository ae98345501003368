// A plain stand-in for the Unity engine, not Unity: keeps the values in a text file, key=value a
// line, written on Save and read when the file is opened.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new Dictionary<string, float>();
		static string path;

		public static void Open(string file)
		{
			path = file;
			values.Clear();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] kv = line.Split('=', 2);
					values[kv[0]] = float.Parse(kv[1], CultureInfo.InvariantCulture);
				}
			}
		}
		// defaultValue, 0 unless given, when the key is missing.
		public static float GetFloat(string key, float defaultValue = 0)
		{
			return values.GetValueOrDefault(key, defaultValue);
		}
		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (var kv in values)
			{
				lines.Add(kv.Key + "=" + kv.Value.ToString("R", CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(path, lines);
		}
	}
}
