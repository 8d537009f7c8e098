/*
 * Checks whether the target GameObject carries a BoxCollider and stores the answer. The True and
 * False outputs keep reporting that answer until the next In call.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Colliders")]

[NodeCopyright("Copyright 2017 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the Target Game Object contains a Box Collider component. Otherwise false.")]
[FriendlyName("Has Box Collider", "Outputs true if the Target Game Object contains a Box Collider component. Otherwise false.")]
public class uScriptCon_HasBoxCollider : uScriptLogic
{
  private bool isBox = false;
  public bool True { get { return isBox; } }
  public bool False { get { return !isBox; } }

  public void In(
    [FriendlyName("Target", "The target Game Object that may contain a Box Collider.")]
                GameObject Target
  )
  {
    isBox = (Target.GetComponent<BoxCollider>() != null);
  }
}
