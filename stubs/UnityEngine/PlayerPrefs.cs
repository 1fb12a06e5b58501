// Stand-in for the Unity engine's PlayerPrefs: typed values in memory, written to a JSON file on Save when a path is set.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		/// <summary>The file Save writes and Load reads; null keeps the values in memory only.</summary>
		public static string path;

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value ?? string.Empty;
		}

		internal static void Clear()
		{
			values.Clear();
			path = null;
		}

		public static void Save()
		{
			if (path == null)
				return;
			Dictionary<string, JsonElement> file = new Dictionary<string, JsonElement>();
			foreach (KeyValuePair<string, object> pair in values)
				file[pair.Key] = JsonSerializer.SerializeToElement(pair.Value);
			File.WriteAllText(path, JsonSerializer.Serialize(file, new JsonSerializerOptions { WriteIndented = true }));
		}

		/// <summary>Reads the saved values from the file at path, if there is one.</summary>
		public static void Load(string file)
		{
			path = file;
			if (!File.Exists(file))
				return;
			foreach (KeyValuePair<string, JsonElement> pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
				values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? pair.Value.GetInt32() : (object)pair.Value.GetString();
		}
	}
}
