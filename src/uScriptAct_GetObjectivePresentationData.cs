/*
 * Collects an Objective component's presentation text for display: its name, description,
 * completion and reward description, plus its icon sprite name. Each text comes either from the
 * Objective's formatting method, when its flag is set, or from its raw key passed through
 * Localization. If the target, the component or the presentation data is missing, every output is
 * returned as an empty string.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2013 by OblaDor LLC")]
[NodePath("Actions/Objectives")]
[FriendlyNameAttribute("Get Presentation Data", "Retrieves the presentation data of the Objective component on a Target Game Object. Text values will be localized.")]
[NodeToolTip("Retrieves the presentation data of the Objective component on a Target Game Object. Text values will be localized.")] 
public class uScriptAct_GetObjectivePresentationData : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain an Objective component.")] GameObject targetObject, [FriendlyNameAttribute("Name Text", "The Objective's name text.")] out string nameText, [FriendlyNameAttribute("Desc Text", "The Objective's description text.")] out string descriptionText, [FriendlyNameAttribute("Format Desc Text", "If true, the description text will be formatted. String format tokens will be replaced with requirement target values followed by delta values from current values to the target values.")][SocketState(false, false)] bool formatDescription, [FriendlyNameAttribute("Completion Text", "The Objective's completion notification text.")] out string completionText, [FriendlyNameAttribute("Format Completion Text", "If true, the completion text will be formatted. String format tokens will be replaced with requirement target values.")][SocketState(false, false)] bool formatCompletion, [FriendlyNameAttribute("Reward Desc Text", "The Objective's reward description text.")] out string rewardDescriptionText, [FriendlyNameAttribute("Format Reward Desc Text", "If true, the reward description text will be formatted. String format tokens will be replaced with requirement target values followed by delta values from current values to the target values.")][SocketState(false, false)] bool formatRewardDescription, [FriendlyNameAttribute("Icon Sprite Name", "The Objective's icon's sprite name.")] out string iconNameText)
   {
      // All five outputs start as empty strings, so each early return below still hands back
      // non-null text.
      nameText = descriptionText = completionText = rewardDescriptionText = iconNameText = string.Empty;

      if (null == targetObject)
      {
         return;
      }

      // The Objective must be on the target itself; children are not searched.
      Objective objective = targetObject.GetComponent<Objective>();
      if (null == objective)
      {
         return;
      }

      // A missing presentationData block is treated the same as a missing component.
      if (null == objective.presentationData)
      {
         return;
      }

      Objective.PresentationData presentation = objective.presentationData;
      // The name is never formatted. An empty or null key gives an empty string directly, and any
      // other key is looked up through Localization.instance.
      nameText = (string.IsNullOrEmpty(presentation.nameText) ? string.Empty : Localization.instance.Get(presentation.nameText));

      // Each of the three format flags works on its own, so the description can be formatted while
      // the completion text is merely localized. When a flag is true the Objective's own method
      // produces the text and the raw key is not read.
      if (formatDescription)
      {
         descriptionText = objective.GetFormattedDescription();
      }
      else
      {
         // An empty or null key is not sent to Localization; it becomes string.Empty.
         descriptionText = (string.IsNullOrEmpty(presentation.descriptionText) ? string.Empty : Localization.instance.Get(presentation.descriptionText));
      }

      if (formatCompletion)
      {
         completionText = objective.GetFormattedCompletionDesc();
      }
      else
      {
         completionText = (string.IsNullOrEmpty(presentation.completionText) ? string.Empty : Localization.instance.Get(presentation.completionText));
      }

      if (formatRewardDescription)
      {
         rewardDescriptionText = objective.GetFormattedRewardDesc();
      }
      else
      {
         rewardDescriptionText = (string.IsNullOrEmpty(presentation.rewardDescriptionText) ? string.Empty : Localization.instance.Get(presentation.rewardDescriptionText));
      }

      // The icon name is copied as stored, with no localization and no empty-string fallback, so
      // it can come out null if presentationData holds null.
      iconNameText = presentation.iconSpriteName;
   }
}
