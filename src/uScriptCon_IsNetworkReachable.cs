/*
 * Classifies Unity's current internet reachability into carrier and local-area out flags. It
 * stores whether either is set, for the True and False outputs.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the network (internet) currently reachable.")]
[FriendlyName("Is Nework Reachable", "Outputs true if the network (internet) currently reachable.")]
public class uScriptCon_IsNetworkReachable : uScriptLogic
{
  private bool isNetworkReachable = false;
  public bool True { get { return isNetworkReachable; } }
  public bool False { get { return !isNetworkReachable; } }

  public void In(
    [FriendlyName("Carrier Network", "True if the application has access to a carrier (cell) network.")]
  [SocketState(false, false)]
                out bool carrierNetReachable,
    [FriendlyName("Local Area Network", "True if the application has access to a local area network.")]
  [SocketState(false, false)]
                out bool localAreaNetReachable
  )
  {
    // Both outs must be assigned before returning, so they start false and each comparison can
    // only raise one of them.
    carrierNetReachable = localAreaNetReachable = false;

    if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
    {
      carrierNetReachable = true;
    }
    // Each test reads internetReachability again. The two enum values are distinct, so at most one
    // out becomes true.
    if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
    {
      localAreaNetReachable = true;
    }

    // NotReachable leaves both outs false, and that reports False.
    isNetworkReachable = (carrierNetReachable || localAreaNetReachable);
  }
}
