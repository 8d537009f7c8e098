// Stand-in for the device's native share sheets (Facebook and Twitter compose sheets, the general share sheet):
// none is available unless a test says so.
using UnityEngine;

public static class NativeSharing
{
    static NativeSharing()
    {
        EngineLoop.ResetServices += () => FacebookAvailable = TwitterAvailable = ShareSheetAvailable = false;
    }

    public static bool FacebookAvailable;
    public static bool TwitterAvailable;
    public static bool ShareSheetAvailable;
}
