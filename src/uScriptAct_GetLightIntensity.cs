/*
 * Reads the intensity of a Light component, looking first on the given Game Object and then on its
 * direct children, and outputs 0 if no light is found.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2013 by OblaDor LLC")]
[NodePath("Actions/Lights")]
[FriendlyNameAttribute("Get Intensity", "Retrieves the intensity value of a light instance.")]
[NodeToolTip("Retrieves the intensity value of a light instance.")] 
public class uScriptAct_GetLightIntensity : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Light", "The Light Game Object that must contain a Light component.")] GameObject lightObject, [FriendlyNameAttribute("Intensity", "The intensity value for the Light.")] out float intensity)
   {
      // 0.0 is returned for a null object and for an object where neither it nor any direct child
      // has a Light, so it cannot be told apart from a light whose intensity is 0.
      intensity = 0.0f;

      if (null == lightObject)
      {
         return;
      }
      
      // Get the light component.
      UnityEngine.Light light = lightObject.GetComponent<UnityEngine.Light>();
      if (null == light) 
      {
         // Only immediate children are examined, in index order, and the first Light found is
         // used; lights further down the hierarchy are ignored.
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
      
      // Get the intensity value if found.
      if (null != light)
      {
         intensity = light.intensity;
      }
   }
}
