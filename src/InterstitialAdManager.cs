using System.Collections.Generic;

/// <summary>
/// Keeps the interstitial ads of one ad network by id: an ad is loaded only once its network says so, is shown
/// once, and is forgotten on release.
/// </summary>
public abstract class InterstitialAdManager<T> : SingletonMonoBehavior<T> where T : InterstitialAdManager<T>
{
	enum AdState { Loading, Loaded, Shown }

	readonly Dictionary<string, AdState> ads = new Dictionary<string, AdState>();

	protected abstract InterstitialAdNetwork Network { get; }

	protected override void Awake()
	{
		base.Awake();
		Network.AdLoaded += OnAdLoaded;
	}

	void OnDestroy()
	{
		Network.AdLoaded -= OnAdLoaded;
	}

	public void LoadInterstitial(string id)
	{
		AdState state;
		if (ads.TryGetValue(id, out state) && state != AdState.Shown)
		{
			return;
		}
		ads[id] = AdState.Loading;
		Network.Load(id);
	}

	public void PresentInterstitial(string id)
	{
		if (!IsInterstitialLoaded(id))
		{
			return;
		}
		ads[id] = AdState.Shown;
		Network.Show(id);
	}

	public void DisposeInterstitial(string id)
	{
		if (ads.Remove(id))
		{
			Network.Destroy(id);
		}
	}

	public bool IsInterstitialLoaded(string id)
	{
		AdState state;
		return ads.TryGetValue(id, out state) && state == AdState.Loaded;
	}

	void OnAdLoaded(string id)
	{
		AdState state;
		if (ads.TryGetValue(id, out state) && state == AdState.Loading)
		{
			ads[id] = AdState.Loaded;
		}
	}
}
