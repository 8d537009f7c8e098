/*
 * Reports whether the target GameObject has a Spline component that is enabled and has a
 * non-negative UpdateFrame. The component is cached per object between calls.
 */
using UnityEngine;
using System;

[NodePath("Conditions/SuperSplines")]

[NodeCopyright("Copyright 2015 by Brightleaf Studio")]
[NodeToolTip("Outputs true if Target Game Object has a Super Spline component and it is active and valid.")]
[FriendlyName("Is Spline Active", "Outputs true if Target Game Object has a Super Spline component and it is active and valid.")]
public class uScriptCon_IsSplineActive : uScriptLogic
{
  private bool isSplineActive = false;

  public bool True { get { return isSplineActive; } }
  public bool False { get { return !isSplineActive; } }

  private GameObject cachedObj = null;
  private Spline cachedComp = null;

  public void In(
    [FriendlyName("Target", "The Target Game Object that is expected to contain a SuperSpline Spline component.")]
                GameObject splineObject
  )
  {
    isSplineActive = false;
    if (splineObject != null)
    {
      // Reuses the cached component when the same object is passed again. The cache is replaced
      // only when a Spline is actually found.
      Spline spline = (splineObject == cachedObj) ? cachedComp : splineObject.GetComponent<Spline>();
      if (spline != null)
      {
        cachedObj = splineObject;
        cachedComp = spline;

        // Both conditions must hold: an enabled spline with UpdateFrame -1 still reports False.
        isSplineActive = (cachedComp.enabled && (cachedComp.UpdateFrame > -1));
      }
    }
  }
}
