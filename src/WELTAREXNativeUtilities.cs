using UnityEngine;

/// <summary>
/// The studio's bridge to native device facts; other areas add their members in their own partial files.
/// </summary>
public static partial class WELTAREXNativeUtilities
{
	/// <summary>True only on a television platform the engine reports.</summary>
	public static bool IsTelevisionDevice()
	{
		return Application.platform == RuntimePlatform.tvOS || Application.platform == RuntimePlatform.SamsungTVPlayer;
	}
}
