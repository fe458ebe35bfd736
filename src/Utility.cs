using UnityEngine;

/// <summary>
/// Paths of the asset bundles for the platform the game runs on.
/// </summary>
public static class Utility
{
	/// <summary>
	/// The AssetBundles folder named after the platform.
	/// </summary>
	public static string GetPlatformName()
	{
		switch (Application.platform)
		{
			case RuntimePlatform.Android: return "Android";
			case RuntimePlatform.IPhonePlayer: return "iOS";
			case RuntimePlatform.WindowsPlayer: return "Windows";
			case RuntimePlatform.OSXPlayer: return "OSX";
			default: return "Linux";
		}
	}

	/// <summary>
	/// On Android the streaming assets path is already a URL; elsewhere it is a file path that WWW
	/// needs as file://.
	/// </summary>
	public static string GetFixStreamingAssetsPath()
	{
		return Application.platform == RuntimePlatform.Android ? string.Empty : "file://";
	}
}
