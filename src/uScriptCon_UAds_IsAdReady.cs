/*
 * Checks Unity Ads readiness for a placement, with television devices always reporting not ready.
 * True and False expose the stored flag.
 */
using UnityEngine.Advertisements;

using UnityEngine;

[NodePath("Conditions/Unity Ads")]
[FriendlyName("Is Ad Ready?","Outputs true or false depending upon whether there is an ad avaible for the specified placement using Unity Ads.")]
[NodeToolTip("Outputs true or false depending upon whether there is an ad avaible for the specified placement using Unity Ads.")]
[NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptCon_UAds_IsAdReady : uScriptLogic
{
    public bool True { get { return (adAvailable); } }
    public bool False { get { return (!adAvailable); } }
    private bool adAvailable;

    public uScriptCon_UAds_IsAdReady()
    {
    }

    public void In([FriendlyName("Placement (iOS)", "A string identifier that correlates to an ad placement for iOS on the Unity Ads dashboard.")] string iOSPlacementId,
        [FriendlyName("Placement (Android)", "A string identifier that correlates to an ad placement for Android on the Unity Ads dashboard.")] string androidPlacementId)
    {
        // The && short-circuits, so on television devices Advertisement.IsReady is not called.
        // Readiness is queried with the androidPlacementId argument.
        adAvailable = !WELTAREXNativeUtilities.IsTelevisionDevice() && Advertisement.IsReady(androidPlacementId);
    }
}
