// Stand-in for the engine's device input (UnityEngine.Input): keys, gyroscope, accelerometer and
// location service. The host sets what the phone's sensors report.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }
	public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
	}

	public struct LocationInfo
	{
		public float latitude, longitude, altitude, horizontalAccuracy;
		public double timestamp;
	}

	public class LocationService
	{
		public bool isEnabledByUser;
		public LocationServiceStatus status = LocationServiceStatus.Stopped;
		public LocationInfo lastData;
		/// <summary>The fix the device reports once started; set by the host.</summary>
		public LocationInfo deviceFix;

		public void Start()
		{
			status = isEnabledByUser ? LocationServiceStatus.Running : LocationServiceStatus.Failed;
			lastData = deviceFix;
			lastData.timestamp = Time.time;
		}

		public void Stop() { status = LocationServiceStatus.Stopped; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static Vector3 acceleration;
		public static readonly Gyroscope gyro = new Gyroscope();
		public static readonly LocationService location = new LocationService();

		/// <summary>A key that went down this frame: GetKeyDown sees it until the frame ends.</summary>
		public static void PressKey(KeyCode key) { down.Add(key); }

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		internal static void EndFrame() { down.Clear(); }
	}
}
