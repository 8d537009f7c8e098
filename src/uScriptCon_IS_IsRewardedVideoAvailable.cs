/*
 * Asks the IronSource manager singleton whether a rewarded video is available, forcing false on
 * television devices. True and False read the stored flag.
 */
using UnityEngine;

[NodePath("Conditions/IronSource")]
[FriendlyName("Is Rewarded Video Ad Ready?","Outputs true or false depending upon whether a IronSource rewarded video ad is ready to be shown.")]
[NodeToolTip("Outputs true or false depending upon whether a IronSource rewarded video ad is ready to be shown.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_IS_IsRewardedVideoAvailable : uScriptLogic
{
    public bool True { get { return (adAvailable); } }
    public bool False { get { return (!adAvailable); } }
    private bool adAvailable;

    public uScriptCon_IS_IsRewardedVideoAvailable()
    {
    }

    public void In()
    {
        // Checked first so the manager is not queried at all on television devices.
        if (WELTAREXNativeUtilities.IsTelevisionDevice())
        {
            adAvailable = false;
            return;
        }
        
        // With no singleton instance the flag keeps its previous value, which is initially false.
        if (SingletonMonoBehavior < IronSourceManager >.Instance != null)
        {
            adAvailable = SingletonMonoBehavior < IronSourceManager >.Instance.IsRewardedVideoAvailable();
        }
    }
}
