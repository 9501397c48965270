// Stand-in for the EasyTouch input asset: whether touch input is on.
public class EasyTouch
{
	static bool enabled = true;

	public static void SetEnabled(bool enable)
	{
		enabled = enable;
	}

	public static bool GetEnabled()
	{
		return enabled;
	}
}
