/*
 * Raises Iterate over and over inside one synchronous call while the looping flag stays set. The
 * loop ends when Stop clears the flag, normally from an Iterate handler, or when ten seconds of
 * real time have passed. Stop also raises Finally.
 */
using System;
using UnityEngine;

[NodePath("Conditions/Loops")]

[NodeCopyright("Copyright 2015 by Brightleaf Studio")]
[NodeToolTip("Triggers its Iteration output repeatedly on the activation of its Loop socket until its Stop is activated.")]
[FriendlyName("Do Loop", "Triggers its Iteration output repeatedly on the activation of its Loop socket until its Stop is activated.")]
public class uScriptCon_DoLoop : uScriptLogic
{
  public delegate void uScriptEventHandler(System.Object sender, EventArgs args);

  [FriendlyName("Iterate")]
  public event uScriptEventHandler Iterate;
  [FriendlyName("Finally")]
  public event uScriptEventHandler Finally;

  bool looping = false;

  public void Loop()
  {
    if (null == Iterate)
    {
      return;
    }

    looping = true;

    float previousTime = Time.realtimeSinceStartup;

    while (looping)
    {
      Iterate(this, EventArgs.Empty);

      // realtimeSinceStartup keeps advancing during the call, so this check caps the loop. Ending
      // this way does not raise Finally.
      if (Time.realtimeSinceStartup - previousTime > 10.0f)
      {
        looping = false;
      }
    }
  }

  public void Stop()
  {
    looping = false;
    if (null != Finally)
    {
      Finally(this, EventArgs.Empty);
    }
  }
}
