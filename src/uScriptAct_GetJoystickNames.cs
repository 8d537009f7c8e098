/*
 * Gets the names of the joysticks Unity's Input reports, together with a count of them, and sets
 * Found or Not Found depending on whether any real name was reported.
 */
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodePath("Actions/Input")]
[FriendlyNameAttribute("Get Joystick Names", "Gets a list of names of the currently active joysticks being tracked by Unity's Input.")]
[NodeToolTip("Gets a list of names of the currently active joysticks being tracked by Unity's Input.")] 
public class uScriptAct_GetJoystickNames : uScriptLogic
{
   public bool Out { get { return true; } }

   [FriendlyNameAttribute("Found")] 
   public bool Found { get { return namesFound; } }

   [FriendlyNameAttribute("Not Found")] 
   public bool NotFound { get { return !namesFound; } }

   private bool namesFound = false;

   public void In([FriendlyNameAttribute("Joystick Names", "A list of names of the currently active joysticks being tracked by Unity's Input.")] out string[] joystickNames, [FriendlyNameAttribute("Name Count", "The number of names contained in the Joystick Names list.")][SocketState(false, false)] out int joystickNameCount)
   {
      joystickNames = Input.GetJoystickNames();
      // A null array from Input gives a count of 0 rather than a null dereference.
      joystickNameCount = (null != joystickNames ? joystickNames.Length : 0);

      // A single empty or null name is treated as no joystick, so ["" ] gives a count of 0 even
      // though joystickNames still holds that one element.
      if (1 == joystickNameCount && string.IsNullOrEmpty(joystickNames[0]))
      {
         joystickNameCount = 0;
      }

      // Found is true only for a count of 1 or more, computed after the empty-name adjustment.
      namesFound = (0 < joystickNameCount);
   }
}
