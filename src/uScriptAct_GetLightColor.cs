/*
 * Reads the color of a Light component, looking first on the given Game Object and then on its
 * direct children, and falls back to white if no light is found.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2013 by OblaDor LLC")]
[NodePath("Actions/Lights")]
[FriendlyNameAttribute("Get Color", "Retrieves the color of a light instance.")]
[NodeToolTip("Retrieves the color of a light instance.")] 
public class uScriptAct_GetLightColor : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Light", "The Light Game Object that must contain a Light component.")] GameObject lightObject, [FriendlyNameAttribute("Color", "The color for the Light.")] out Color color)
   {
      // White is the default output for a null object and for an object with no Light in range of
      // the search.
      color = Color.white;

      if (null == lightObject)
      {
         return;
      }
      
      // Get the light component.
      UnityEngine.Light light = lightObject.GetComponent<UnityEngine.Light>();
      if (null == light) 
      {
         // Only immediate children are checked, in child index order, and the first one carrying a
         // Light wins; grandchildren are not searched.
         int count = lightObject.transform.childCount;
         for (int i = 0; i < count; ++i) 
         {
            light = lightObject.transform.GetChild(i).GetComponent<UnityEngine.Light>();            
            if (null != light)
            {
               break;
            }
         }
      }
      
      // Get the color value if found.
      if (null != light)
      {
         color = light.color;
      }
   }
}
