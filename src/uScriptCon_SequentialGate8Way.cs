/*
 * Raises up to eight outputs in order within one In call, checking the interrupt flag before each
 * one after the first. A handler calling Interrupt cuts the chain short, and missing outputs are
 * skipped.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Gates")]

[NodeCopyright("Copyright 2016 by Brightleaf Studio")]
[NodeToolTip("Triggers its outputs in order. Useful for executing multiple logic branches in order.")]
[FriendlyName("Sequential Gate (8 Way)", "Triggers its outputs in order. Useful for executing multiple logic branches in order.")]
public class uScriptCon_SequentialGate8Way : uScriptLogic
{
  public delegate void uScriptEventHandler(System.Object sender, EventArgs args);

  [FriendlyName("Output 1")]
  public event uScriptEventHandler Output1;
  [FriendlyName("Output 2")]
  public event uScriptEventHandler Output2;
  [FriendlyName("Output 3")]
  public event uScriptEventHandler Output3;
  [FriendlyName("Output 4")]
  public event uScriptEventHandler Output4;
  [FriendlyName("Output 5")]
  public event uScriptEventHandler Output5;
  [FriendlyName("Output 6")]
  public event uScriptEventHandler Output6;
  [FriendlyName("Output 7")]
  public event uScriptEventHandler Output7;
  [FriendlyName("Output 8")]
  public event uScriptEventHandler Output8;

  private bool interrupt = false;

  public void In()
  {
    // Reset on entry, so an earlier Interrupt does not carry over to this run.
    interrupt = false;
    if (Output1 != null)
    {
      Output1(this, EventArgs.Empty);
    }
    // Every later output tests the flag, so Interrupt during Output4 skips Outputs 5 to 8.
    if (Output2 != null && !interrupt)
    {
      Output2(this, EventArgs.Empty);
    }
    if (Output3 != null && !interrupt)
    {
      Output3(this, EventArgs.Empty);
    }
    if (Output4 != null && !interrupt)
    {
      Output4(this, EventArgs.Empty);
    }
    if (Output5 != null && !interrupt)
    {
      Output5(this, EventArgs.Empty);
    }
    if (Output6 != null && !interrupt)
    {
      Output6(this, EventArgs.Empty);
    }
    if (Output7 != null && !interrupt)
    {
      Output7(this, EventArgs.Empty);
    }
    // Output8 fires only if no earlier handler interrupted.
    if (Output8 != null && !interrupt)
    {
      Output8(this, EventArgs.Empty);
    }
  }

  public void Interrupt()
  {
    interrupt = true;
  }
}
