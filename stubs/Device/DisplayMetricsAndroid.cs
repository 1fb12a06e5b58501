// Stand-in for the DisplayMetricsAndroid plugin: a fixed phone-sized screen (1080 x 1920 at 420 dpi, about 5.2 inches).
public static class DisplayMetricsAndroid
{
	public static int WidthPixels = 1080;
	public static int HeightPixels = 1920;
	public static float XDPI = 420f;
	public static float YDPI = 420f;
}
