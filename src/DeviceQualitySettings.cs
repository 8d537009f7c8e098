using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// The device's graphics capabilities.
/// </summary>
public static class DeviceQualitySettings
{
	/// <summary>False when running headless, with no graphics device.</summary>
	public static bool HasGraphicsDevice
	{
		get { return SystemInfo.graphicsDeviceType != GraphicsDeviceType.Null; }
	}
}
