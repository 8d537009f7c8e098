/*
 * A graph node that asks the Objective component on a Target Game Object to collect its rewards
 * and reports the outcome through Success and Failure, which are always opposites read from one
 * stored result. Out is always true, so flow continues whichever way the collection went.
 */
using System;
using UnityEngine;

[FriendlyName("Collect Rewards", "Collects the reward(s) of an Objective component on a Target Game Object.")]
[ NodePath( "Actions/Objectives" ) , NodeToolTip( "Collects the reward(s) of an Objective component on a Target Game Object." ),NodeCopyright("Copyright 2013 by Example Studio")]
public class uScriptAct_CollectObjectiveRewards : uScriptLogic
{
  /// <summary>
  /// Result of the latest In call; reset to false at its start, so a missing object or component
  /// reads as Failure.
  /// </summary>
  protected bool collectSucceeded;

    public bool Out
    {
        get
        {
            return true;
        }
    }
    public bool Success
    {
        get
        {
            return collectSucceeded;
        }
    }
    public bool Failure
    {
        get
        {
            return !collectSucceeded;
        }
    }

    public void In(
        [FriendlyName("Target Object", "The Target Game Object that must contain Objective component.")] UnityEngine.GameObject objectiveObject, [SocketState
        (false, false)]
        [FriendlyName("Collect Regardless of State", "If true, the Objective rewards will be collected regardless of whether the Objective requirements have been met.")] bool
        disregardObjectiveState,
        [SocketState(false, false)]
        [FriendlyName("Requirements Met Event", "If true, the Objective will fire a Requirements Met event upon collecting the rewards.")] [DefaultValue(true)] bool requirementsEvent)
    {
        collectSucceeded = false;
        if (objectiveObject == null)
            return;

        Objective objective = objectiveObject.GetComponent<Objective>();
        if (objective == null)
            return;

        // The second argument is the negation of Requirements Met Event: the default true passes
        // false, and false passes true.
        collectSucceeded = objective.CollectRewards(disregardObjectiveState, !requirementsEvent);
    }
}
