// Shared host-driving code: each test starts from an empty scene and ticks the frame loop as uScript's host would.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class NodeTest : IDisposable
{
    protected NodeTest()
    {
        EngineLoop.Reset();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
    }

    /// <summary>Runs the given number of frame ticks.</summary>
    protected static void Tick(int count = 1)
    {
        EngineLoop.Tick(count);
    }

    /// <summary>Calls a driven method once per tick, from the tick after the input, while it returns true; returns the calls made.</summary>
    protected static int Drive(Func<bool> driven, int maxTicks = 100)
    {
        for (int i = 1; i <= maxTicks; i++)
        {
            Tick();
            if (!driven()) return i;
        }
        return maxTicks;
    }
}
