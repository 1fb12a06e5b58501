/*
 * Works out the screen's aspect ratio class once at startup and keeps the object across scene
 * loads. It also offers a physical-size test that sorts the device into phone or larger. Results
 * live in static fields so other code can read them without a reference.
 */
using UnityEngine;

public class DeviceSize : MonoBehaviour {

    public enum ScreenAspect
    {
        ASPECT_3_2,
		ASPECT_4_3,
		ASPECT_5_3,
		ASPECT_16_9,
		ASPECT_16_10,
        ASPECT_80_47,
        ASPECT_128_69,
        ASPECT_128_75,
        ASPECT_427_240
    }

    private static float screenWidth;
    private static float screenHeight;
    public static double devSize;

    public static ScreenAspect m_curAspectRatio;

    /// <summary>
    /// The test is relative: |W - aspect*H| / H &lt;= 0.02. Example: aspect 1.78 against 16:9 gives
    /// |16 - 16.02| / 9 ≈ 0.002, which matches. Camera.main must exist when this runs.
    /// </summary>
    private static bool isAspectRatio(int W, int H)
    {
	    float aspect = Camera.main.aspect;

	    if ( Mathf.Abs((W - aspect * H) / H)<= 0.02f)
	    {
            return true;
        }

	    return false; 
    }

    /// <summary>
    /// The checks are not exclusive, and a later match overwrites an earlier one. Example: aspect
    /// 80/47 ≈ 1.702 matches 80:47 and also 128:75, since |128 - 127.66| / 75 ≈ 0.005, so the
    /// result is ASPECT_128_75. With no match the field keeps its default, ASPECT_3_2, the enum's
    /// first value.
    /// </summary>
    private void detectAspectRatio()
    {
	    if ( isAspectRatio(3, 2) )
	    {
            m_curAspectRatio = ScreenAspect.ASPECT_3_2;
        }

	    if ( isAspectRatio(4, 3) )
        {
            m_curAspectRatio = ScreenAspect.ASPECT_4_3;
        }

	    if ( isAspectRatio(5, 3) )
	    {
            m_curAspectRatio = ScreenAspect.ASPECT_5_3;
        }

	    if ( isAspectRatio(16, 9) )
	    {
            m_curAspectRatio = ScreenAspect.ASPECT_16_9;
        }

	    if ( isAspectRatio(16, 10) )
        {
            m_curAspectRatio = ScreenAspect.ASPECT_16_10;
        }

        if (isAspectRatio(80, 47))
        {
            m_curAspectRatio = ScreenAspect.ASPECT_80_47;
        }
        if (isAspectRatio(128, 69))
        {
            m_curAspectRatio = ScreenAspect.ASPECT_128_69;
        }

        if (isAspectRatio(128, 75))
        {
            m_curAspectRatio = ScreenAspect.ASPECT_128_75;
        }

        if (isAspectRatio(427, 240))
        {
            m_curAspectRatio = ScreenAspect.ASPECT_427_240; 
        }
    }

    /// <summary>
    /// The diagonal in inches comes from pixels divided by DPI on each axis. Example: 1080x1920 at
    /// 440 DPI gives 2.45 and 4.36 inches, a diagonal of about 5.0, so this returns true. A
    /// diagonal above 6.0 counts as not a phone.
    /// </summary>
    public static bool isPhone() {
        screenWidth = DisplayMetricsAndroid.WidthPixels / DisplayMetricsAndroid.XDPI;
        screenHeight = DisplayMetricsAndroid.HeightPixels / DisplayMetricsAndroid.YDPI;
        devSize = Mathf.Sqrt(Mathf.Pow(screenWidth,2)+Mathf.Pow(screenHeight,2));
        if(devSize>6.0) {
            return false;
        } else {
            return true;
        }

    }


    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        detectAspectRatio();
    }

	// Use this for initialization
	void Start () {
        Debug.Log("Aspect Ratio: " + m_curAspectRatio);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

   
}
