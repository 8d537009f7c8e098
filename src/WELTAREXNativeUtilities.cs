using UnityEngine;

/// <summary>
/// The project's bridge to native device features.
/// </summary>
public static class WELTAREXNativeUtilities
{
	/// <summary>True only on a television platform the engine reports.</summary>
	public static bool IsTelevisionDevice()
	{
		return Application.platform == RuntimePlatform.tvOS || Application.platform == RuntimePlatform.SamsungTVPlayer;
	}

	/// <summary>Whether the device takes touch input.</summary>
	public static bool IsTouchInputSupported()
	{
		return Input.touchSupported;
	}

	/// <summary>Clears the application icon's badge; an Android player has none, so there is nothing to clear.</summary>
	public static void ClearApplicationBadge()
	{
	}
}
