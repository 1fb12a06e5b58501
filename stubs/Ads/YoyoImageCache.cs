// Stand-in for the YoyoImageCache ad image cache: only its counter is used.
public class YoyoImageCache
{
	public static int yoyoCounter;
}
