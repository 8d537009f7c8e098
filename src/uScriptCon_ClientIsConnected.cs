/*
 * Reports whether the NetworkClientManager singleton says it is connected. In reads that state and
 * True and False expose the stored flag.
 */
using UnityEngine;

[NodePath("Conditions/Network")]
[FriendlyName("Is Client Connected","Outputs true if the Network Client Manager singleton's client instance is currently connected to a server.")]
[NodeToolTip("Outputs true if the Network Client Manager singleton's client instance is currently connected to a server.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_ClientIsConnected : uScriptLogic
{
    public bool True { get { return (isConnected); } }
    public bool False { get { return (!isConnected); } }
    private bool isConnected;

    public uScriptCon_ClientIsConnected()
    {
    }

    public void In()
    {
        // Cleared first so that a missing singleton instance leaves the node reporting not
        // connected rather than an earlier result.
        isConnected = false;

        if (SingletonMonoBehavior < NetworkClientManager >.Instance == null)
        {
            return;
        }
            
        isConnected = SingletonMonoBehavior < NetworkClientManager >.Instance.IsConnected;
    }
}
