/*
 * Looks for a SphereCollider on the target GameObject and stores whether one was found. True and
 * False report that stored answer until the next In call.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Colliders")]

[NodeCopyright("Copyright 2017 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the Target Game Object contains a Sphere Collider component. Otherwise false.")]
[FriendlyName("Has Sphere Collider", "Outputs true if the Target Game Object contains a Sphere Collider component. Otherwise false.")]
public class uScriptCon_HasSphereCollider : uScriptLogic
{
  private bool isSphere = false;
  public bool True { get { return isSphere; } }
  public bool False { get { return !isSphere; } }

  public void In(
    [FriendlyName("Target", "The target Game Object that may contain a Sphere Collider.")]
                GameObject Target
  )
  {
    isSphere = (Target.GetComponent<SphereCollider>() != null);
  }
}
