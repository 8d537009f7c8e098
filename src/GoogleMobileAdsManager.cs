/// <summary>
/// The Google Mobile Ads interstitials, by ad unit id.
/// </summary>
public class GoogleMobileAdsManager : InterstitialAdManager<GoogleMobileAdsManager>
{
	protected override InterstitialAdNetwork Network { get { return InterstitialAdNetwork.GoogleMobileAds; } }
}
