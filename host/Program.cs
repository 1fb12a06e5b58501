// The host: plays the engine's part for the game's scripts. It builds the scenes, runs the frame loop
// and reads typed commands from standard input, starting at the Intro scene.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = "prefs.json";
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--prefs" && i + 1 < args.Length)
				prefs = args[++i];
			else if (args[i] == "--seed" && i + 1 < args.Length)
				UnityEngine.Random.InitState(int.Parse(args[++i]));
			else if (args[i] == "--offline")
				Application.internetReachability = NetworkReachability.NotReachable;
		}
		PlayerPrefs.Load(prefs);
		Scenes.Register();
		Engine.LoadScene("Intro");
		Commands.Frames(1);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Commands.Run(line);
		PlayerPrefs.Save();
		return 0;
	}
}
