/*
 * Reports an Objective component's progress and state as numbers and sets the Active, Inactive and
 * Complete outputs from that state. Active covers both the Active and the RequirementsMet states,
 * while Complete covers only RewardsCollected.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/Objectives")]
[FriendlyNameAttribute("Get Status Info", "Retrieves status info for an Objective component on a Target Game Object.Outputs Active if the Objective's state is Active or Requirements Met and Complete if the state is Rewards Collected.")]
[NodeToolTip("Retrieves status info for an Objective component on a Target Game Object.Outputs Active if the Objective's state is Active or Requirements Met and Complete if the state is Rewards Collected.")] 
public class uScriptAct_GetObjectiveStatus : uScriptLogic
{
   /// <summary>
   /// Both flags are overwritten on every call, and the outputs read only these stored values.
   /// </summary>
   protected bool isActive;
   protected bool isComplete;

   public bool Out { get { return true; } }

   /// <summary>
   /// Inactive is simply the negation of isActive, so it is also true for a RewardsCollected
   /// objective, which means Inactive and Complete can both be true together.
   /// </summary>
   public bool Inactive { get { return !isActive; } }

   public bool Active { get { return isActive; } }

   public bool Complete { get { return isComplete; } }

   public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain an Objective component.")] GameObject targetObject, [FriendlyNameAttribute("Percent Complete", "The Objective's percent progress towards completion.")] out float progress, [FriendlyNameAttribute("State", "The Objective's current state (as an integer).Inactive = 0, Active = 1, RequirementsMet = 2, RewardsCollected = 3")] out int state)
   {
      progress = 0.0f;
      state = 0;

      // The flags are reset before the early returns, so a null target or a missing Objective
      // reports Inactive with no earlier result left in place.
      isActive = isComplete = false;

      if (null == targetObject)
      {
         return;
      }

      Objective objective = targetObject.GetComponent<Objective>();
      if (null == objective)
      {
         return;
      }

      progress = objective.Progress;

      // State is the enum's integer value. RequirementsMet, for example, comes out as 2.
      state = (int)objective.CurrentState;
      // Active is true for two states. A RequirementsMet objective gives state 2, Active true and
      // Complete false.
      isActive = (Objective.State.Active == objective.CurrentState || Objective.State.RequirementsMet == objective.CurrentState);
      isComplete = (Objective.State.RewardsCollected == objective.CurrentState);
   }
}
