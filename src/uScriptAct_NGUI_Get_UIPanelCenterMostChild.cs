/*
 * Picks the active child, under the panel or an optional root, whose position is closest to the
 * centre of the target UIPanel. The panel centre comes from two opposite world corners. Each
 * active direct child is compared by squared distance, and the nearest is returned, or null if
 * there is none.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to get center-most child of a NGUI Panel.")]
[FriendlyName("Get Panel Center-Most Child", "Used to get center-most child of a NGUI Panel.")]
public class uScriptAct_NGUI_Get_UIPanelCenterMostChild : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object. It must contain a UIPanel component.")] GameObject targetPanel,
        [FriendlyName("Root", "An optional child root object underneath the Target UIPanel object. If not defined then the Target will be used.")][SocketState(false, false)]  GameObject childRoot,
        [FriendlyName("Center-Most Child", "The current center-most child of the Target UIPanel.")] out GameObject child)
    {
        child = null;
        if (targetPanel == null) { return; }
        UIPanel uiPanel = targetPanel.GetComponent<UIPanel>();
        if (uiPanel == null) { return; }

        Vector3[] corners = uiPanel.worldCorners;
        // Averages corners 0 and 2, which lie on a diagonal. For example, (0,0,0) and (4,2,0) give
        // a centre of (2,1,0).
        Vector3 panelCenter = 0.5f * (corners[2] + corners[0]);

        // Starting at float.MaxValue means the first active child always becomes the candidate.
        float minSqMag = float.MaxValue;
        Transform centerMostChild = null;
        Transform currChild = null;
        // Only direct children of this transform are examined; deeper descendants are not
        // searched.
        Transform parent = childRoot == null ? targetPanel.transform : childRoot.transform;

        for (int idx = 0, end = parent.childCount; idx < end; ++idx)
        {
            // extract child and check its gameObject active state
            currChild = parent.GetChild(idx);
            if (currChild.gameObject.activeInHierarchy == false) { continue; }

            // for each child calculate screen dist from panel center
            // select child with distance that is smallest in magnitude
            float currSqMag = (currChild.position - panelCenter).sqrMagnitude;
            // The strict comparison keeps the earlier child in index order when two are equally
            // close.
            if (currSqMag < minSqMag)
            {
                minSqMag = currSqMag;
                centerMostChild = currChild;
            }
        }

        // Stays null when the parent has no children or none are active in the hierarchy.
        if (centerMostChild != null) { child = centerMostChild.gameObject; }
    }
}
