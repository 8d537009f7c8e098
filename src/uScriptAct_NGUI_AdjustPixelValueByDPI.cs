/*
 * Scales a pixel value by 96 divided by the screen DPI, so values are expressed relative to a 96
 * DPI baseline.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Adjusts a specified pixel value by the current device's screen DPI.")]
[FriendlyName("Adjust Pixel Value by DPI", "Adjusts a specified pixel value by the current device's screen DPI.")] 
public class uScriptAct_NGUI_AdjustPixelValueByDPI : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Value", "The pixel value to adjust.")] float pixelValue,
        [FriendlyName("Adjusted Value", "The the pixel Value after being adjusted by the current device's screen DPI.")] out float adjustedValue)
    {
        float dpi = Screen.dpi;

        RuntimePlatform platform = Application.platform;

        // Unity's Screen.dpi reports 0 when the density is unknown, which would otherwise divide
        // by zero below. Mobile players then assume 160 and every other platform assumes 96.
        if (dpi == 0)
        {
            dpi = (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) ? 160f : 96f;
        }

        // Example: dpi 192 gives a factor of 0.5, so 100 becomes 50. With the 160 mobile fallback
        // the factor is 0.6, so 100 becomes 60; with the 96 fallback values pass through
        // unchanged.
        float dpiAdjust = 96f / dpi;

        adjustedValue = pixelValue * dpiAdjust;
    }
}
