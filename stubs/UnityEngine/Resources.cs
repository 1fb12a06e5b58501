// Stand-in for the Unity engine's Resources and TextAsset: text files under Resources/ beside the running program.
using System;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			foreach (string extension in new[] { ".json", ".txt" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
				if (File.Exists(file))
					return new TextAsset { name = path, text = File.ReadAllText(file) };
			}
			return null;
		}
	}
}
