/*
 * Raises up to three outputs one after another within a single In call. A handler that calls
 * Interrupt stops every later output from firing. Unattached outputs are skipped without ending
 * the sequence.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Gates")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Triggers its outputs in order. Useful for executing multiple logic branches in order.")]
[FriendlyName("Sequential Gate (3 Way)", "Triggers its outputs in order. Useful for executing multiple logic branches in order.")]
public class uScriptCon_SequentialGate3Way : uScriptLogic
{
  public delegate void uScriptEventHandler(System.Object sender, EventArgs args);

  [FriendlyName("Output 1")]
  public event uScriptEventHandler Output1;
  [FriendlyName("Output 2")]
  public event uScriptEventHandler Output2;
  [FriendlyName("Output 3")]
  public event uScriptEventHandler Output3;

  private bool interrupt = false;

  public void In()
  {
    // Cleared at the start, so an Interrupt made outside In has no effect on the next run.
    interrupt = false;
    if (Output1 != null)
    {
      Output1(this, EventArgs.Empty);
    }
    if (Output2 != null && !interrupt)
    {
      Output2(this, EventArgs.Empty);
    }
    if (Output3 != null && !interrupt)
    {
      Output3(this, EventArgs.Empty);
    }
  }

  public void Interrupt()
  {
    interrupt = true;
  }
}
