/*
 * Decides whether two Transform references point at the same object by matching their instance
 * IDs. The result is kept in a flag that feeds the Same and Different outputs until In runs again.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Comparison")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Compares the unique InstanceID of the attached Tranform variables and outputs accordingly.")]
[FriendlyName("Compare Transforms", "Compares the unique InstanceID of the attached Transform variables and outputs accordingly.")]
public class uScriptCon_CompareTransforms : uScriptLogic
{
  private bool m_CompareValue = false;
  public bool Same { get { return m_CompareValue; } }
  public bool Different { get { return !m_CompareValue; } }

  /// <summary>
  /// Compares the unique InstanceID of the attached Transform variables and outputs accordingly.
  /// </summary>
  public void In(
    [FriendlyName("A", "The first Transform.")]
                Transform A,
    [FriendlyName("B", "The second Transform.")]
                Transform B,
    [DefaultValue(true)]
  [SocketState(false, false)]
  [FriendlyName("Report Null", "Whether or not to report null Transform in the console.")]
                bool ReportNull
  )
  {
    // The flag starts false on every call, so a lone null input falls through to Different without
    // extra code.
    m_CompareValue = false;

    if (ReportNull)
    {
      if (null == A)
      {
      }

      if (null == B)
      {
      }
    }

    // Both inputs null is treated as a match and reports Same.
    if (null == A && null == B)
    {
      m_CompareValue = true;
      return;
    }

    if (null == A || null == B)
    {
    }
    else
    {
      // A Transform and a second, separate Transform at the same position still differ, because
      // only object identity is compared.
      m_CompareValue = (A.GetInstanceID() == B.GetInstanceID());
    }
  }
}
