/*
 * Opens the Megacool share interface with a message, a fallback image name, a relative link and an
 * optional data parameter. It sets SharingText on the Megacool instance, builds a
 * MegacoolShareConfig and calls Share. When there is no instance, it returns before touching
 * anything.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[NodeToolTip("Triggers the opening of the Megacool SDK's share interface.")]
[NodePath("Actions/Megacool")]
[FriendlyName("Share", "Triggers the opening of the Megacool SDK's share interface.")]
[NodeCopyright("Copyright 2018 by OblaDor LLC")]
public class uScriptAct_MC_Share : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Message", "The message string to be displayed as part of the Megacool share.")] string message, [FriendlyName("Fallback", "The name of the fallback image or video to be included with the Megacool share if no recording is available.")] string fallbackImage, [FriendlyName("Link", "The deep link portion of the URL to be included with the Megacool share.")] string url, [FriendlyName("Parameter", "An optional string parameter to be included with the Megacool share.")] string param )
   {
		 if(Megacool.Instance == null)
		{
			return;
		}
		// SharingText is set on the shared instance, so it remains set after this share.
		Megacool.Instance.SharingText = message;
		var data = new System.Collections.Generic.Dictionary<string, string>();
		// The data dictionary is always passed; it is empty when param is null or empty, and
		// otherwise holds one entry under uScript_Megacool.DataParameterKey.
		if(!string.IsNullOrEmpty(param))
		{
			data.Add(uScript_Megacool.DataParameterKey, param);
		}
		// Constructing a Uri with UriKind.Relative throws ArgumentNullException for a null url and
		// UriFormatException for an absolute one, before Share is reached.
		MegacoolShareConfig config = new MegacoolShareConfig
		{
			Url = new Uri(url, UriKind.Relative),
			Data = data,
			FallbackImage = fallbackImage
		};
		Megacool.Instance.Share(config);
   }

	
}
