// Stand-in for the Flurry analytics helper: the session start is logged.
using UnityEngine;

public static class FlurryHelper
{
	public static void StartSession(string apiKey)
	{
		Debug.Log("Flurry: session started");
	}
}
