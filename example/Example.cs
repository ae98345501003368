using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's and the scene's part: builds the scene, takes the player's presses as typed
/// lines, lets game time pass in frames and prints the screen.
/// </summary>
public static class Example
{
	static Type[] scripts = { typeof(birja), typeof(borja_now), typeof(cartascript), typeof(clikcscript), typeof(energibaf), typeof(golod), typeof(palccart), typeof(peremennnae), typeof(procachka) };

	// Each handler with the button that presses it; a panel handler has no such button.
	static string[] handlers = {
		"clikcscript.Cliccbatton clikcscript.batton", "procachka.procahf procachka.Battoncach",
		"borja_now.Bat_Lk_1 birja.ABttonP1", "borja_now.Bat_Lk_10 birja.ABttonP2", "borja_now.Bat_Lk_1000 birja.ABttonP3", "borja_now.Bat_Lk_10000 birja.ABttonP4",
		"borja_now.Bat_Kk_1 birja.ABttonC1", "borja_now.Bat_Kk_10 birja.ABttonC2", "borja_now.Bat_Kk_1000 birja.ABttonC3", "borja_now.Bat_Kk_10000 birja.ABttonC4",
		"cartascript.carcpoc cartascript.Batton", "cartascript.carcpoc1 cartascript.Batton1", "cartascript.carcpoc2 cartascript.Batton2", "cartascript.carcpoc3 cartascript.Batton3",
		"palccart.carcpoc palccart.Batton", "palccart.carcpoc1 palccart.Batton1", "palccart.carcpoc2 palccart.Batton2", "palccart.carcpoc3 palccart.Batton3",
		"energibaf.iat energibaf.BAtton", "energibaf.BFRFRFR energibaf.batton", "energibaf.prokaxrf energibaf.batton2", "golod.wewr golod.delite",
		"borja_now.birja_En", "borja_now.birja_Ex", "cartascript.Battonstsrt", "cartascript.exbatton", "palccart.uuyttpopo", "palccart.uuyttpopo1", "palccart.exbatton",
		"energibaf.scenabaf", "energibaf.najad", "procachka.tyda", "procachka.nazad" };

	public static Dictionary<string, GameObject> objects; // the scene's objects by name

	// Opens the saved game, loads the scene and runs its first second.
	public static void Load(string prefs)
	{
		PlayerPrefs.Open(prefs);
		SceneManager.build = Build;
		SceneManager.LoadScene(0);
		Wait(1);
	}

	// One object per script, and one for each of its public GameObject and Text fields.
	static void Build(int index)
	{
		objects = new Dictionary<string, GameObject>();
		foreach (Type type in scripts)
		{
			GameObject o = new GameObject(type.Name);
			objects[type.Name] = o;
			Component script = o.AddComponent(type);
			foreach (FieldInfo field in type.GetFields())
			{
				if (field.FieldType != typeof(GameObject) && field.FieldType != typeof(Text))
					continue;
				GameObject f = new GameObject(type.Name + "." + field.Name);
				objects[f.name] = f;
				field.SetValue(script, field.FieldType == typeof(Text) ? f.AddComponent<Text>() : f);
			}
		}
		objects["golod"].AddComponent<Image>();
		objects["golod"].GetComponent<golod>().maxgolog = 1; // the full bar
	}

	public static void Wait(float seconds)
	{
		for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--)
			SceneManager.Frame();
	}

	// Plays one typed line; says why when it can't be played.
	public static string Play(string line)
	{
		line = line.Trim();
		string[] words = line.Split(' ');
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Wait(seconds);
			return null;
		}
		string[] handler = Array.Find(handlers, h => h.Split(' ')[0] == line)?.Split(' ');
		if (handler == null)
			return "unknown: " + line;
		if (handler.Length == 2 && !objects[handler[1]].activeSelf)
			return "hidden: " + handler[1];
		string[] name = handler[0].Split('.');
		objects[name[0]].SendMessage(name[1]);
		SceneManager.Frame();
		return null;
	}

	public static string Screen()
	{
		List<string> lines = new List<string>();
		List<string> shown = new List<string>();
		foreach (GameObject o in GameObject.all)
		{
			Text text = o.GetComponent<Text>();
			if (text != null)
				lines.Add(o.name + ": " + text.text);
			else if (o.name.Contains('.') && o.activeSelf)
				shown.Add(o.name);
		}
		lines.Add("golod fill: " + objects["golod"].GetComponent<Image>().fillAmount);
		lines.Add("shown: " + string.Join(" ", shown));
		return string.Join(Environment.NewLine, lines);
	}

	static void Main(string[] args)
	{
		Load(args.Length > 0 ? args[0] : "prefs.txt");
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Play(line) ?? Screen());
		}
		PlayerPrefs.Save();
	}
}
