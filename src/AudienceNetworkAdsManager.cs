/// <summary>
/// The Facebook Audience Network interstitials, by placement id.
/// </summary>
public class AudienceNetworkAdsManager : InterstitialAdManager<AudienceNetworkAdsManager>
{
	protected override InterstitialAdNetwork Network { get { return InterstitialAdNetwork.AudienceNetwork; } }
}
