// Stand-in for the Megacool SDK (gameplay recording and sharing): records starts and shares, records and shares
// nothing itself.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Megacool
{
    static Megacool()
    {
        EngineLoop.ResetServices += () => Instance = new Megacool();
    }

    /// <summary>Stand-in only: settable, so that a test can take the SDK away.</summary>
    public static Megacool Instance { get; set; } = new Megacool();

    /// <summary>Stand-in only: how often recording was started, and the shares made.</summary>
    public int Starts;
    public readonly List<MegacoolShareConfig> Shares = new List<MegacoolShareConfig>();

    public string SharingText { get; set; }

    public void Start() { Starts++; }

    public void Share(MegacoolShareConfig config) { Shares.Add(config); }
}

public class MegacoolShareConfig
{
    public Uri Url { get; set; }
    public Dictionary<string, string> Data { get; set; }
    public string FallbackImage { get; set; }
}
