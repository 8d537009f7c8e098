using UnityEngine;

/// <summary>
/// The platform the game runs on, as one place for code to ask.
/// </summary>
public static class RuntimePlatformHelper
{
	/// <summary>The platform the engine reports.</summary>
	public static RuntimePlatform GetRuntimePlatform()
	{
		return Application.platform;
	}
}
