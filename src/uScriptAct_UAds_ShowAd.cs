using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Attempts to show an ad associated with the specified placement Id using Unity Ads.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2015 by Example Games")]
[NodeToolTipAttribute("Attempts to show an ad associated with the specified placement Id using Unity Ads.")]
[FriendlyName("Show Ad", "Attempts to show an ad associated with the specified placement Id using Unity Ads.")]
[NodePathAttribute("Actions/Unity Ads")]
public class uScriptAct_UAds_ShowAd : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyName("Placement (iOS)", "A string identifier that correlates to an ad placement for iOS on the Unity Ads dashboard.")] string iOSPlacementId,
		[FriendlyName("Placement (Android)", "A string identifier that correlates to an ad placement for Android on the Unity Ads dashboard.")] string androidPlacementId)
	{
		string adId = string.Empty;
		#if UNITY_ANDROID
		adId = androidPlacementId;
		#else
		adId = iOSPlacementId;
		#endif
		
		if(UnityAdsManager.Instance != null && !string.IsNullOrEmpty(adId))
		{
			UnityAdsManager.Instance.ShowAd(adId);
		}
	}
}
