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
            // Collected at minute 20 and now minute 35 gives 59 - 15 = 44 minutes shown.
            mins = 59 - (DateTime.Now.Minute - PlayerPrefs.GetInt("CurrentMinute")) % 60;
            if (mins >= 60)
            {
                mins = 0;
            }

            // At second 0 this gives 60, so it is shown as 00.
            secs = 60 - DateTime.Now.Second;
            if (secs == 60)
            {
                secs = 0;
            }

            // Collected at hour 10 and now hour 11 gives 2; values below 0 clamp to 0.
            hr = 3 - (DateTime.Now.Hour - PlayerPrefs.GetInt("CurrentHour"));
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
