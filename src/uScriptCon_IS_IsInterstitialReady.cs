/*
 * Asks the IronSource manager singleton whether an interstitial ad is ready, and reports false
 * straight away on television devices. True and False report the stored flag.
 */
using UnityEngine;

[NodePath("Conditions/IronSource")]
[FriendlyName("Is Interstitial Ad Ready?","Outputs true or false depending upon whether a IronSource interstitial ad is ready to be shown.")]
[NodeToolTip("Outputs true or false depending upon whether a IronSource interstitial ad is ready to be shown.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_IS_IsInterstitialReady : uScriptLogic
{
    public bool True { get { return (adAvailable); } }
    public bool False { get { return (!adAvailable); } }
    private bool adAvailable;

    public uScriptCon_IS_IsInterstitialReady()
    {
    }

    public void In()
    {
        if (WELTAREXNativeUtilities.IsTelevisionDevice())
        {
            adAvailable = false;
            return;
        }
        
        // When the singleton is missing the flag is not assigned, so the node reports whatever the
        // previous call stored, which is false before any call.
        if (SingletonMonoBehavior < IronSourceManager >.Instance != null)
        {
            adAvailable = SingletonMonoBehavior < IronSourceManager >.Instance.IsInterstitialReady();
        }
    }
}
