using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Triggers an attempt to restore completed transations for the user from the Apple Store Kit. Restore requests run asynchronously. Use the Store Kit Event block to listen for the result of the restore request.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2014 by Example Games")]
[NodeToolTipAttribute("Triggers an attempt to restore completed transations for the user from the Apple Store Kit. Restore requests run asynchronously. Use the Store Kit Event block to listen for the result of the restore request.")]
[FriendlyName("Restore Completed Transactions", "Triggers an attempt to restore completed transations for the user from the Apple Store Kit. Restore requests run asynchronously. Use the Store Kit Event block to listen for the result of the restore request.")]
[NodePathAttribute("Actions/Store Kit")]
public class uScriptAct_SK_RestoreCompletedTransactions : uScriptLogic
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
    /// The body is empty. No restore request is made, so no Store Kit Event follows from calling
    /// it.
    /// </summary>
    public void In()
    {
    }
}
