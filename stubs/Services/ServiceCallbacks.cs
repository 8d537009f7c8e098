// Stand-in helper for the social service stand-ins: SDKs answer asynchronously, so their callbacks are delivered
// on the next engine tick.
using System;
using System.Collections.Generic;
using UnityEngine;

internal static class ServiceCallbacks
{
    static readonly List<Action> pending = new List<Action>();

    static ServiceCallbacks()
    {
        EngineLoop.ResetServices += pending.Clear;
    }

    public static void Later(Action callback)
    {
        if (pending.Count == 0) EngineLoop.Ticked += Deliver;
        pending.Add(callback);
    }

    static void Deliver()
    {
        EngineLoop.Ticked -= Deliver;
        Action[] due = pending.ToArray();
        pending.Clear();
        foreach (Action callback in due) callback();
    }
}
