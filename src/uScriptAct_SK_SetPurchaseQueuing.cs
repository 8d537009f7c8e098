using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Set the state of queuing for Apple Store Kit product purchase in the Store Kit Event Manager.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2014 by Example Games")]
[NodeToolTipAttribute("Set the state of queuing for Apple Store Kit product purchase in the Store Kit Event Manager.")]
[FriendlyName("Set Purchase Queuing", "Set the state of queuing for Apple Store Kit product purchase in the Store Kit Event Manager.")]
[NodePathAttribute("Actions/Store Kit")]
public class uScriptAct_SK_SetPurchaseQueuing : uScriptLogic
{
    /// <summary>
    /// Always true, so the graph continues after this block.
    /// </summary>
    public bool Out
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// The body is empty. The flag is not stored or passed on, so queuing state is unaffected.
    /// </summary>
    public void In([FriendlyName("Queuing Enabled", "Should queuing be enabled in the Store Kit Event Manager.")] bool queuingActive)
    {
    }
}
