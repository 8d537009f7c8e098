/*
 * Tells whether the target GameObject's transform sits under a parent, storing the result for the
 * True and False outputs.
 */
using UnityEngine;
using System;

[NodePath("Conditions/GameObjects")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Outputs true or false depending upon whether the Target Game Object's Transform has a parent.")]
[FriendlyName("Has Parent?", "Outputs true or false depending upon whether the Target Game Object's Transform has a parent.")]
public class uScriptCon_HasParent : uScriptLogic
{
  private bool hasParent = false;
  public bool True { get { return hasParent; } }
  public bool False { get { return !hasParent; } }

  public void In(
    [FriendlyName("Target", "The Target Game Object.")]
                GameObject targetObject
  )
  {
    // The result is reset first, so a null target reports false.
    hasParent = false;
    if (targetObject == null)
    {
      return;
    }

    // A root object in the scene has a null parent and so reports False.
    hasParent = (targetObject.transform.parent != null);
  }
}
