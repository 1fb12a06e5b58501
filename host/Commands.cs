// The typed commands of the host: what a player's taps, the engine's animation events and physics
// contacts, and the editor's scene loads would do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public const float Step = 1f / 30f;

	public static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.QuitRequested; i++)
			Engine.Tick(Step);
	}

	public static void Wait(float seconds)
	{
		Frames((int) Math.Ceiling(seconds / Step));
	}

	/// <summary>An active object of that name, else an inactive one.</summary>
	public static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(go => go.name == name);
	}

	/// <summary>Runs one command line; false for an unknown command or a missing target.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return true;
		string[] rest = words.Skip(1).ToArray();
		switch (words[0]) {
			case "tap":
			case "send":
				return Call(rest);
			case "click":
				Button button = rest.Length > 0 ? Find(rest[0])?.GetComponent<Button>() : null;
				if (button == null)
					return Missing(line);
				button.onClick.Invoke();
				Frames(1);
				return true;
			case "trigger":
				GameObject target = rest.Length > 1 ? Find(rest[0]) : null, other = rest.Length > 1 ? Find(rest[1]) : null;
				if (target == null || other == null)
					return Missing(line);
				Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
				Engine.SendMessage(target, "OnTriggerEnter", collider);
				Frames(1);
				return true;
			case "key":
				Engine.PressKey((KeyCode) Enum.Parse(typeof(KeyCode), rest[0], true));
				Frames(2);
				return true;
			case "wait":
				Wait(float.Parse(rest[0], CultureInfo.InvariantCulture));
				return true;
			case "load":
				Engine.LoadScene(rest[0]);
				Frames(1);
				return true;
			case "pause":
				Engine.SendToAll("OnApplicationPause", rest.Length == 0 || rest[0] != "false");
				return true;
			case "show":
				Show(rest.Length > 0 ? rest[0] : null);
				return true;
			case "prefs":
				string key = string.Join(" ", rest);
				string text = PlayerPrefs.GetString(key);
				Console.WriteLine(key + " = " + (text != string.Empty ? text : PlayerPrefs.GetInt(key).ToString()));
				return true;
			case "quit":
				Engine.QuitRequested = true;
				return true;
			default:
				Console.WriteLine("Unknown command: " + words[0] + " (tap, click, send, trigger, key, wait, load, pause, show, prefs, quit)");
				return false;
		}
	}

	static bool Missing(string line)
	{
		Console.WriteLine("Nothing to do for: " + line);
		return false;
	}

	/// <summary>Calls a method of the object's scripts by name, as a button's target or an animation event does.</summary>
	static bool Call(string[] words)
	{
		GameObject go = words.Length > 1 ? Find(words[0]) : null;
		if (go == null)
			return Missing(string.Join(" ", words));
		object[] args = words.Skip(2).Cast<object>().ToArray();
		foreach (MonoBehaviour behaviour in Engine.Behaviours(go))
			if (Engine.Send(behaviour, words[1], args)) {
				Frames(1);
				return true;
			}
		return Missing(string.Join(" ", words));
	}

	/// <summary>Prints the active objects as a tree, with the text each one shows.</summary>
	public static void Show(string name)
	{
		IEnumerable<GameObject> roots = name == null
			? Engine.Objects.Where(go => go.transform.parent == null && go.activeSelf)
			: Engine.Objects.Where(go => go.name == name).Take(1);
		foreach (GameObject root in roots)
			Print(root.transform, 0);
	}

	static void Print(Transform t, int depth)
	{
		Text text = t.gameObject.GetComponent<Text>();
		Console.WriteLine(new string(' ', depth * 2) + t.name + (text != null ? ": " + (text.text ?? string.Empty).Replace("\n", " ") : string.Empty));
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf)
				Print(t.GetChild(i), depth + 1);
	}
}
