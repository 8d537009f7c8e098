/*
 * Sets the depth of the first UIWidget on the target Game Object, passing the integer through
 * unchanged; a null target or a target without a UIWidget leaves everything as it was.
 */
using UnityEngine;

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodeToolTip("Used to set the panel depth of a NGUI UIWidget.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Widget Depth", 
              "Used to set the panel depth of a NGUI UIWidget.")]
public class uScriptAct_NGUI_Set_UIWidgetDepth  : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In( [FriendlyName("Target", "The Target Game Object. It must contain a UIWidget component.")]GameObject targetWidget,
                    [FriendlyName("Depth", "The value to set to the panel depth of the Target UIWidget.")]int depth)
   {
      if (targetWidget == null)
      	 { return; }

      UIWidget widget = targetWidget.GetComponent<UIWidget>();
      if (widget == null)
      	 { return; }

      widget.depth = depth;
   }
}
