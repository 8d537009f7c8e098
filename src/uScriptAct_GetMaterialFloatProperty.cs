/*
 * Reads a float property from a Material. The property is found either by an id the caller
 * supplies or by looking up its name, and the id actually used is returned so the caller can pass
 * it back on later calls.
 */
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/Rendering")]
[FriendlyNameAttribute("Get Material Property (float)", "Returns a float value of a named property from a Target Material (shader).")]
[NodeToolTip("Returns a float value of a named property from a Target Material (shader).")] 
public class uScriptAct_GetMaterialFloatProperty : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Target Material from which the float value will be retreived.")] Material target, [FriendlyNameAttribute("Name", "The Property Name of the float value to be accessed within the Target renderer's material (shader).")] string propertyName, [FriendlyNameAttribute("Value", "The Property Value of the float property accessed within the Target renderer's material (shader).")] out float propertyValue, [SocketState(false, false)][DefaultValue(-1)][FriendlyNameAttribute("Id", "The integer property id of the Target Material's float property to be modified. NOTE - This value should be -1 unless assigned by the Out Id of this action given that property ids are not consistent between sessions.")] int propertyId, [SocketState(false, false)][FriendlyNameAttribute("Out Id", "The integer property id of the float property for the current session as looked up by the specified name.")]
 out int outId)
   {
      // outId starts as the incoming id, so a null target sends that id back unchanged and leaves
      // the value at 0.
      outId = propertyId;
      propertyValue = 0.0f;

      // For a null target the code returns before any name lookup is done.
      if (null == target)
      {
         return;
      }

      // -1 is the signal to resolve the id from propertyName. Any other number is trusted as an id
      // from this session and used without a lookup.
      if (-1 == outId)
      {
         outId = Shader.PropertyToID(propertyName);
      }

      // The float is read only when the id is not -1; otherwise propertyValue stays 0.
      if (-1 != outId)
      {
         propertyValue = target.GetFloat(outId);
      }
   }
}
