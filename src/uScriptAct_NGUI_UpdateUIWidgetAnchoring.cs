/*
 * Asks the first UIWidget on the target Game Object to recompute its anchors by calling
 * UpdateAnchors, and does nothing when the target is null or carries no UIWidget.
 */
using UnityEngine;

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodeToolTip("Used to trigger an anchoring update for a NGUI UIWidget.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Update Widget Anchoring",
              "Used to trigger an anchoring update for a NGUI UIWidget. NOTE - This action will not have any effect on UIWdigets with anchor on start defined.")]
public class uScriptAct_NGUI_UpdateUIWidgetAnchoring : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target", "The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget)
	{
		if (targetWidget == null)
		{ return; }

		UIWidget widget = targetWidget.GetComponent<UIWidget>();
		if (widget == null)
		{ return; }

		widget.UpdateAnchors();
	}
}
