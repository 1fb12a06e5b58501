using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch of the game: a reset engine with no saved values, the game's
/// statics back at their initial values, and the scenes built by the host's own builders.
/// </summary>
public abstract class GameTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> initialStatics = new Dictionary<FieldInfo, object>();

	static GameTest()
	{
		foreach (Type type in typeof(IntroScript).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
		{
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					initialStatics[field] = field.GetValue(null) is Array array ? array.Clone() : field.GetValue(null);
		}
	}

	protected GameTest()
	{
		Engine.Reset();
		Engine.Echo = false;
		foreach (var pair in initialStatics)
			pair.Key.SetValue(null, pair.Value is Array array ? array.Clone() : pair.Value);
		GameConstants.Interstitial_Frequency_Link = new Uri(Path.Combine(AppContext.BaseDirectory, "no-server.json")).AbsoluteUri;
		Prime31.IAP.products = null;
		UnityEngine.Random.InitState(1);
		Scenes.Register();
	}

	public void Dispose()
	{
		Assert.Empty(Engine.Errors);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Assert.True(Commands.Run(line), line);
	}

	protected static GameObject Find(string name)
	{
		return Commands.Find(name);
	}

	protected static T Get<T>(string name) where T : class
	{
		return Commands.Find(name).GetComponent<T>();
	}

	protected static string TextOf(string name)
	{
		return Get<UnityEngine.UI.Text>(name).text;
	}

	protected static void Load(string scene)
	{
		Run("load " + scene);
	}

	/// <summary>Starts the game at the Intro and lets start-up finish.</summary>
	protected static void StartGame()
	{
		Load("Intro");
		Run("wait 0.5");
	}

	/// <summary>From the Intro through the menu into an arcade match at the given venue.</summary>
	protected static void StartArcadeMatch(int mode = 1, int venue = 1)
	{
		StartGame();
		Run("tap Intro playBtnFunction", "wait 1", "tap Arcade LoadArcadeMode" + mode, "tap Arcade selectVenue " + venue, "tap Arcade startMatch", "wait 1");
	}

	protected static int Logged(string text)
	{
		return Engine.LogLines.Count(l => l.Contains(text));
	}
}
