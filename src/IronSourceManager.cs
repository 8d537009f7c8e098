/// <summary>
/// Starts the IronSource SDK once and keeps whether an interstitial is ready and a rewarded video available, as
/// the SDK reports them.
/// </summary>
public class IronSourceManager : SingletonMonoBehavior<IronSourceManager>
{
	/// <summary>
	/// A non-null key marks the SDK as started; before that, loading is refused and video
	/// availability reads false.
	/// </summary>
	string appKey;
	bool interstitialLoading;
	bool interstitialReady;
	bool rewardedVideoAvailable;

	protected override void Awake()
	{
		base.Awake();
		IronSourceService.InterstitialReady += OnInterstitialReady;
		IronSourceService.RewardedVideoAvailabilityChanged += OnRewardedVideoAvailabilityChanged;
	}

	void OnDestroy()
	{
		IronSourceService.InterstitialReady -= OnInterstitialReady;
		IronSourceService.RewardedVideoAvailabilityChanged -= OnRewardedVideoAvailabilityChanged;
	}

	public void Initialize(string appKey)
	{
		// Later calls are ignored, even with a different key.
		if (this.appKey != null)
		{
			return;
		}
		this.appKey = appKey;
		IronSourceService.Init(appKey);
	}

	public void LoadInterstitial()
	{
		// No second load is requested while one is pending or an interstitial is already ready.
		if (appKey == null || interstitialLoading || interstitialReady)
		{
			return;
		}
		interstitialLoading = true;
		IronSourceService.LoadInterstitial();
	}

	public void ShowInterstitial(string placement)
	{
		if (!interstitialReady)
		{
			return;
		}
		// Ready is cleared before showing, so each loaded interstitial is shown at most once and
		// another needs LoadInterstitial.
		interstitialReady = false;
		IronSourceService.ShowInterstitial(placement);
	}

	public void ShowRewardedVideo(string placement)
	{
		if (rewardedVideoAvailable)
		{
			IronSourceService.ShowRewardedVideo(placement);
		}
	}

	public bool IsInterstitialReady()
	{
		return interstitialReady;
	}

	public bool IsRewardedVideoAvailable()
	{
		return rewardedVideoAvailable;
	}

	void OnInterstitialReady()
	{
		// A ready report with no load pending is ignored.
		if (interstitialLoading)
		{
			interstitialLoading = false;
			interstitialReady = true;
		}
	}

	void OnRewardedVideoAvailabilityChanged(bool available)
	{
		rewardedVideoAvailable = appKey != null && available;
	}
}
