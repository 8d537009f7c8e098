/*
 * Reports whether the native social-sharing interface can post to Twitter. In copies its answer
 * into the flag read by True and False.
 */
using UnityEngine;

[NodePath("Conditions/Twitter")]
[FriendlyName("Share Prompt Available?","Outputs true or false depending upon whether the platform specific Share Prompt for Twitter can be opened.")]
[NodeToolTip("Outputs true or false depending upon whether the platform specific Share Prompt for Twitter can be opened.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_TW_IsSharePromptAvailable : uScriptLogic
{
    public bool True { get { return (promptAvailable); } }
    public bool False { get { return (!promptAvailable); } }
    private bool promptAvailable;

    public uScriptCon_TW_IsSharePromptAvailable()
    {
    }

    public void In()
    {
        // Queried afresh on each call, so the outputs follow the latest native answer rather than
        // a cached one.
        promptAvailable = WELTAREXNativeSocialSharingInterface.CanPostToTwitter();
    }
}
