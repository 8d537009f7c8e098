using System;
using System.Collections.Generic;

/// <summary>
/// Configures AdColony with the app id and zones set in the inspector, requests an ad for each zone, and keeps
/// which zones have a ready ad and whether they are rewarded.
/// </summary>
public class AdColonyManager : SingletonMonoBehavior<AdColonyManager>
{
	public string appId = string.Empty;
	public string[] zoneIds = new string[0];

	bool configured;
	readonly Dictionary<string, bool> readyZones = new Dictionary<string, bool>();

	protected override void Awake()
	{
		base.Awake();
		AdColonyService.AdReady += OnAdReady;
	}

	void OnDestroy()
	{
		AdColonyService.AdReady -= OnAdReady;
	}

	void Start()
	{
		if (string.IsNullOrEmpty(appId))
		{
			return;
		}
		configured = true;
		AdColonyService.Configure(appId, zoneIds);
		foreach (string zoneId in zoneIds)
		{
			AdColonyService.RequestInterstitial(zoneId);
		}
	}

	public bool IsInterstitialAvailable(string zoneId, bool rewarded)
	{
		bool zoneRewarded;
		return readyZones.TryGetValue(zoneId, out zoneRewarded) && zoneRewarded == rewarded;
	}

	void OnAdReady(string zoneId, bool rewarded)
	{
		if (configured && Array.IndexOf(zoneIds, zoneId) >= 0)
		{
			readyZones[zoneId] = rewarded;
		}
	}
}
