using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Shows the time left until free coins return, recomputed every frame from the saved collection
/// time.
/// </summary>
public class FreeCoinTimer : MonoBehaviour {

    public Text hour;
    public Text minute;
    public Text second;
    private int mins;
    private int secs;
    private int hr;
    public static bool bTimer = false;

    // Use this for initialization
    void Start () {
        Debug.Log("Minutes Stored: " + PlayerPrefs.GetInt("CurrentMinute"));
    }

    void Update()
    {
        if (PlayerPrefsX.GetBool("FreeTimer"))
        {
            // Minutes since collection, across the hour and midnight. Collected at 10:50 and now
            // 11:05 gives 15, so 59 - 15 = 44 minutes are shown.
            int elapsed = ((DateTime.Now.Hour - PlayerPrefs.GetInt("CurrentHour")) * 60 + DateTime.Now.Minute - PlayerPrefs.GetInt("CurrentMinute") + 1440) % 1440;
            mins = 59 - elapsed % 60;

            // At second 0 this gives 60, so it is shown as 00.
            secs = 60 - DateTime.Now.Second;
            if (secs == 60)
            {
                secs = 0;
            }

            // Collected at 10:50 and now 11:05 gives 3; values below 0 clamp to 0.
            hr = 3 - elapsed / 60;
            if (hr <= 0)
            {
                hr = 0;
            }

            hour.text = String.Format("{0:00}", hr) + ":";
            minute.text = String.Format("{0:00}", mins) + ":";
            second.text = String.Format("{0:00}", secs);
        }
    }
}
