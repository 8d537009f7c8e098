/*
 * Checks whether the target GameObject carries a MeshCollider and stores the answer. The True and
 * False outputs read it until In runs again.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Colliders")]

[NodeCopyright("Copyright 2017 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the Target Game Object contains a Mesh Collider component. Otherwise false.")]
[FriendlyName("Has Mesh Collider", "Outputs true if the Target Game Object contains a Mesh Collider component. Otherwise false.")]
public class uScriptCon_HasMeshCollider : uScriptLogic
{
  private bool isMesh = false;
  public bool True { get { return isMesh; } }
  public bool False { get { return !isMesh; } }

  public void In(
    [FriendlyName("Target", "The target Game Object that may contain a Mesh Collider.")]
                GameObject Target
  )
  {
    isMesh = (Target.GetComponent<MeshCollider>() != null);
  }
}
