/*
 * Walks a GameObject array and hands each non-null entry and its index to a
 * uScript_ForLoopGameObject component on the listener object. It then calls that component's
 * finally handler and raises this node's own Finally. The listener's component is cached across
 * calls. The counter is shared with Stop, which ends a walk early.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Loops")]
[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Triggers the Iteration output on an associated For Loop for Game Objects event block repeatedly based off the number of objects contained in the input List.")]
[FriendlyName("For Loop (GameObject)", "Triggers the Iteration output on an associated For Loop for Game Objects event block repeatedly based off the number of objects contained in the input List")]
public class uScriptCon_ForLoopGameObject : uScriptLogic
{
  public delegate void uScriptEventHandler(System.Object sender, EventArgs args);

  [FriendlyName("Finally")]
  public event uScriptEventHandler Finally;

  /// <summary>
  /// Holds the current index during the walk and, after it, the value passed to HandleFinally. Stop
  /// overwrites it.
  /// </summary>
  int iteration = 0;
  int finalIteration = 0;

  GameObject cachedObj = null;
  uScript_ForLoopGameObject cachedComp = null;

  public void In(
    [FriendlyName("List", "The list of Game Objects that will be iterated over.")]
                GameObject[] objectList,
    [SocketState(false, false)]
  [FriendlyName("Reverse", "Should the iteration loop in reverse? If true then the iteration index will be decremented rather than incremented.")]
                bool reverseIteration,
    [FriendlyName("Event Listener", "The an Event Listener Game Object that must contain a For Loop Event handler (uScript_ForLoopGameObject).")]
                GameObject eventListener
  )
  {
    // A null list returns before anything fires, including Finally.
    if (objectList == null)
    {
      return;
    }

    uScript_ForLoopGameObject forLoopEvent = null;
    if (eventListener != null)
    {
      // The cached component is reused when the same listener object comes back. The cache is
      // replaced only when a lookup finds a component.
      forLoopEvent = eventListener == cachedObj ? cachedComp : eventListener.GetComponent<uScript_ForLoopGameObject>();
      if (forLoopEvent != null)
      {
        cachedObj = eventListener;
        cachedComp = forLoopEvent;
      }
    }

    if (forLoopEvent != null)
    {
      if (forLoopEvent.HasIterationHandler == true)
      {
        if (!reverseIteration)
        {
          finalIteration = objectList.Length;
          for (iteration = 0; iteration < finalIteration; ++iteration)
          {
            // Null entries are skipped but still use up their index, so [a, null, c] gives
            // HandleIteration(0, a) and then (2, c).
            if (objectList[iteration] == null)
            {
              continue;
            }

            forLoopEvent.HandleIteration(iteration, objectList[iteration]);
          }
        }
        else
        {
          // Reverse counts from the last index down to 0; -1 is the first value that fails the
          // loop test.
          finalIteration = -1;
          for (iteration = objectList.Length - 1; iteration > finalIteration; --iteration)
          {
            if (objectList[iteration] == null)
            {
              continue;
            }

            forLoopEvent.HandleIteration(iteration, objectList[iteration]);
          }
        }
      }

      if (forLoopEvent.HasFinallyHandler == true)
      {
        if (!reverseIteration)
        {
          // After a full forward walk, iteration equals the length, for example 3 for three
          // entries, and the last entry is passed. An empty list passes null.
          forLoopEvent.HandleFinally(iteration, objectList.Length > 0 ? objectList[objectList.Length - 1] : null);
        }
        else
        {
          forLoopEvent.HandleFinally(iteration, (objectList.Length > 0) ? objectList[0] : null);
        }
      }
    }

    // Raised whether or not a listener component was found.
    if (Finally != null)
    {
      Finally(this, EventArgs.Empty);
    }
  }

  public void Stop(
    [FriendlyName("List", "The list of Game Objects that will be iterated over.")]
                GameObject[] objectList,
    [FriendlyName("Reverse", "Should the iteration loop in reverse? If true then the iteration index will be decremented rather than incremented.")]
  [SocketState(false, false)]
                bool reverseIteration,
  [FriendlyName("Event Listener", "The an Event Listener Game Object that must contain a For Loop Event handler (uScript_ForLoopGameObject).")]
                GameObject eventListener
  )
  {
    // Called from a handler, this makes the loop test fail after the next step. Going forward over
    // three entries, 3 becomes 4 and 4 < 3 is false; in reverse, -1 becomes -2.
    iteration = finalIteration;
  }
}
