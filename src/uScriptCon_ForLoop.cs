using UnityEngine;
using System;

[NodePath("Conditions/Loops")]
[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Triggers its Iteration output repeatedly based off the number of iterations defined by its Starting and Final value inputs.")]
[FriendlyName("For Loop", "Triggers its Iteration output repeatedly based off the number of iterations defined by its Starting and Final value inputs.")]
public class uScriptCon_ForLoop : uScriptLogic
{
  public delegate void uScriptEventHandler(System.Object sender, EventArgs args);

  [FriendlyName("Iterate")]
  public event uScriptEventHandler Iterate;
  [FriendlyName("Finally")]
  public event uScriptEventHandler Finally;

  int iteration = 0;
  int finalIteration = 0;

  GameObject cachedObj = null;
  uScript_ForLoop cachedComp = null;

  public void In(
    [FriendlyName("Starting Value", "The staring iteration value.")]
                int startingValue,
    [FriendlyName("Final Value", "The value at which iteration should be terminated.")]
                int endingValue,
    [FriendlyName("Reverse", "Should the iteration loop in reverse? If true then the iteration index will be decremented rather than incremented.")]
  [SocketState(false, false)]
                bool reverseIteration,
  [FriendlyName("Event Listener", "The an optional Event Listener Game Object that must contain a For Loop Event handler (uScript_ForLoop). \nNOTE - If this object is defined then only its For Loop Event's sockets will be triggered. This condition block's sockets will NOT be triggered.")]
  [SocketState(false, false)]
  GameObject eventListener
  )
  {
    uScript_ForLoop forLoopEvent = null;
    if (eventListener != null)
    {
      // The cached component is reused only for the same object, and a different object is looked
      // up again.
      forLoopEvent = eventListener == cachedObj ? cachedComp : eventListener.GetComponent<uScript_ForLoop>();
      // The cache is updated only when a component is found, so an object without one never
      // replaces a good cached pair.
      if (forLoopEvent != null)
      {
        cachedObj = eventListener;
        cachedComp = forLoopEvent;
      }
    }

    // When a listener component is found, only its handlers fire, and this block's Iterate and
    // Finally are skipped.
    if (forLoopEvent != null)
    {
      // NOTE:
      // If we have an Event Listener the we will skip these sockets and use ONLY the For Loop Event's sockets even if those
      // sockets are NOT attached. This is by design.
      //
      // If the For Loop Event sockets are attached then you will get TWO streams, one from the For Condition that takes the
      // Event Listener input then on from the For Loop Event's node. This is probably not what you want under this situation.
      if (forLoopEvent.HasIterationHandler == true)
      {
        if (!reverseIteration)
        {
          finalIteration = endingValue;
          // A negative start is clamped to 0, and the end value is exclusive. For example, start 2
          // and end 5 iterate 2, 3, 4.
          for (iteration = Mathf.Max(0, startingValue); iteration < finalIteration; ++iteration)
          {
            forLoopEvent.HandleIteration(iteration);
          }
        }
        else
        {
          finalIteration = Mathf.Max(0, startingValue);
          // Reverse walks the same range backwards. For example, start 2 and end 5 iterate 4, 3,
          // 2.
          for (iteration = endingValue - 1; iteration >= finalIteration; --iteration)
          {
            forLoopEvent.HandleIteration(iteration);
          }
        }
      }

      if (forLoopEvent.HasFinallyHandler == true)
      {
        // Receives the index as it was after the loop. For example, forward 2 to 5 gives 5, and
        // reverse gives 1.
        forLoopEvent.HandleFinally(iteration);
      }
    }
    else
    {
      // issue this blocks events if NO Event Listener object was given.
      if (Iterate != null)
      {
        if (!reverseIteration)
        {
          finalIteration = endingValue;
          for (iteration = Mathf.Max(0, startingValue); iteration < finalIteration; ++iteration)
          {
            Iterate(this, EventArgs.Empty);
          }
        }
        else
        {
          finalIteration = Mathf.Max(0, startingValue);
          for (iteration = endingValue - 1; iteration >= finalIteration; --iteration)
          {
            Iterate(this, EventArgs.Empty);
          }
        }
      }
      if (Finally != null)
      {
        Finally(this, EventArgs.Empty);
      }
    }
  }

  public void Stop(
    [FriendlyName("Starting Value", "The staring iteration value.")]
                int startingValue,
    [FriendlyName("Final Value", "The value at which iteration should be terminated.")]
                int endingValue,
    [FriendlyName("Reverse", "Should the iteration loop in reverse? If true then the iteration index will be decremented rather than incremented.")]
  [SocketState(false, false)]
                bool reverseIteration,
    [SocketState(false, false)]
  [FriendlyName("Event Listener", "The an optional Event Listener Game Object that must contain a For Loop Event handler (uScript_ForLoop). \nNOTE - If this object is defined then only its For Loop Event's sockets will be triggered. This condition block's sockets will NOT be triggered.")]
                GameObject eventListener
  )
  {
    // Setting the index to the bound makes the loop's next test fail in either direction, so
    // iteration ends after the current handler returns.
    iteration = finalIteration;
  }
}
