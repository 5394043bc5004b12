// The devices' side of the driver stand-ins: what the example's device commands do to the remotes and the sensor.
using System.Globalization;
using System.Runtime.InteropServices;

public static class Devices
{
	[DllImport("UniWii")] static extern bool device_connect(int which);
	[DllImport("UniWii")] static extern bool device_disconnect(int which);
	[DllImport("UniWii")] static extern bool device_button(int which, string name, bool down);
	[DllImport("UniWii")] static extern bool device_point(int which, float x, float y);
	[DllImport("UniWii")] static extern bool device_tilt(int which, float degrees);

	[DllImport("cdll")] static extern void device_kinect_connect(bool on);
	[DllImport("cdll")] static extern void device_kinect_skeleton(float x);
	[DllImport("cdll")] static extern void device_kinect_hide();

	// kinect connect | disconnect | skeleton X | none; false when it can't be read.
	public static bool Kinect(string[] w)
	{
		switch (w[1] + " " + (w.Length - 2))
		{
			case "connect 0": device_kinect_connect(true); return true;
			case "disconnect 0": device_kinect_connect(false); return true;
			case "skeleton 1":
				if (!Number(w[2], out float x)) return false;
				device_kinect_skeleton(x);
				return true;
			case "none 0": device_kinect_hide(); return true;
			default: return false;
		}
	}

	// wiimote N connect | disconnect | press BUTTON | release BUTTON | ir X Y | roll DEGREES; false when it can't be read.
	public static bool Wiimote(string[] w)
	{
		if (w.Length < 3 || !int.TryParse(w[1], out int n)) return false;
		switch (w[2] + " " + (w.Length - 3))
		{
			case "connect 0": return device_connect(n);
			case "disconnect 0": return device_disconnect(n);
			case "press 1": return device_button(n, w[3], true);
			case "release 1": return device_button(n, w[3], false);
			case "ir 2": return Number(w[3], out float x) && Number(w[4], out float y) && device_point(n, x, y);
			case "roll 1": return Number(w[3], out float degrees) && device_tilt(n, degrees);
			default: return false;
		}
	}

	public static bool Number(string s, out float value)
	{
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
