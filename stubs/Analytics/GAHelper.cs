// Stand-in for the Google Analytics helper: each event is logged.
using UnityEngine;

public static class GAHelper
{
	public static void StartSession()
	{
		Debug.Log("GA: session started");
	}

	public static void LogScreen(string screen)
	{
		Debug.Log("GA: screen " + screen);
	}

	public static void LogEvent(string category, string action)
	{
		Debug.Log("GA: " + category + " / " + action);
	}

	public static void LogEvent(string category, string action, string label, long value)
	{
		Debug.Log("GA: " + category + " / " + action + " / " + label + " / " + value);
	}
}
