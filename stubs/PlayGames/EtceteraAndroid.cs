// Stand-in for the Prime31 Etcetera plugin (notifications and dialogs): each call is logged.
using System;
using UnityEngine;

public static class EtceteraAndroid
{
	static int lastNotificationId;

	public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData, string smallIcon, string largeIcon, int requestCode)
	{
		Debug.Log("Notification in " + secondsFromNow + " s: " + title + " - " + subtitle);
		return ++lastNotificationId;
	}

	public static void showProgressDialog(string title, string message)
	{
		Debug.Log("Progress dialog: " + title + " - " + message);
	}

	public static void hideProgressDialog()
	{
		Debug.Log("Progress dialog hidden");
	}
}

public static class EtceteraAndroidManager
{
	/// <summary>
	/// Nothing here raises these events, so their handlers never run.
	/// </summary>
	public static event Action<string> alertButtonClickedEvent;
	public static event Action alertCancelledEvent;
}
