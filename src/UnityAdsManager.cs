using UnityEngine.Advertisements;

/// <summary>
/// Shows Unity Ads placements, only when the placement is ready.
/// </summary>
public class UnityAdsManager : SingletonMonoBehavior<UnityAdsManager>
{
	public void ShowAd(string placementId)
	{
		if (Advertisement.IsReady(placementId))
		{
			Advertisement.Show(placementId);
		}
	}
}
