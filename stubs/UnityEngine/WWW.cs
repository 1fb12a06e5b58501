// Stand-in for the Unity engine's WWW: a real GET of an http(s) or file URL, finished when constructed.
using System;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get; private set; }

		public string data
		{
			get { return text; }
		}

		public WWW(string url)
		{
			try
			{
				Uri uri = new Uri(url);
				if (uri.IsFile)
				{
					text = File.ReadAllText(uri.LocalPath);
				}
				else
				{
					HttpResponseMessage response = client.GetAsync(uri).GetAwaiter().GetResult();
					text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.Message;
				text = string.Empty;
			}
			isDone = true;
		}
	}
}
