// Stand-in for the community "PlayerPrefsX" script, written from its callers: bools and arrays kept in
// PlayerPrefs (arrays as JSON text). An unknown array key gives an empty array.
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name, bool defaultValue = false)
	{
		return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1;
	}

	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}

	public static int[] GetIntArray(string key)
	{
		return Get<int>(key);
	}

	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(intArray));
	}

	public static string[] GetStringArray(string key)
	{
		return Get<string>(key);
	}

	public static void SetStringArray(string key, string[] stringArray)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(stringArray));
	}

	static T[] Get<T>(string key)
	{
		string text = PlayerPrefs.GetString(key);
		return text == string.Empty ? new T[0] : JsonSerializer.Deserialize<T[]>(text);
	}
}
