using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// What the device can do, for code that must not run without it.
/// </summary>
public static class DeviceQualitySettings
{
	/// <summary>True when the player has a graphics device (not a headless or batch-mode run).</summary>
	public static bool HasGraphicsDevice
	{
		get { return SystemInfo.graphicsDeviceType != GraphicsDeviceType.Null; }
	}
}
