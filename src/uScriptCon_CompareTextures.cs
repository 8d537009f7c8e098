/*
 * Decides whether two textures are one and the same object by matching their instance IDs. The
 * answer is kept in a flag that feeds the Same and Different outputs until the next In call.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Comparison")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Compares the unique InstanceID of the attached Texture variables and outputs accordingly.")]
[FriendlyName("Compare Textures", "Compares the unique InstanceID of the attached Texture variables and outputs accordingly.")]
public class uScriptCon_CompareTextures : uScriptLogic
{
  private bool m_CompareValue = false;
  public bool Same { get { return m_CompareValue; } }
  public bool Different { get { return !m_CompareValue; } }

  /// <summary>
  /// Compares the unique InstanceID of the attached Texture variables and outputs accordingly.
  /// </summary>
  public void In(
    [FriendlyName("A", "The first Texture.")]
                Texture2D A,
    [FriendlyName("B", "The second Texture.")]
                Texture2D B,
  [SocketState(false, false)]
  [DefaultValue(true)]
  [FriendlyName("Report Null", "Whether or not to report null Texture in the console.")]
                bool ReportNull
  )
  {
    // The flag is reset first, so any path that leaves it alone reports Different, including the
    // case where exactly one texture is null.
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

    // Two missing textures count as matching and report Same.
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
      // This tests identity, not content: two distinct textures with identical pixels still have
      // different IDs and report Different.
      m_CompareValue = (A.GetInstanceID() == B.GetInstanceID());
    }
  }
}
