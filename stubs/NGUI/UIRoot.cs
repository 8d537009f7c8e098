// Stand-in for NGUI's UIRoot: the UI's virtual screen height and the pixel scale that follows (NGUI replacement).
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }

    /// <summary>The roots that are enabled in the scene.</summary>
    public static List<UIRoot> list = new List<UIRoot>();

    public Scaling scalingStyle = Scaling.PixelPerfect;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    /// <summary>The UI's height in virtual pixels: fixed, or the screen height kept within the minimum and maximum.</summary>
    public int activeHeight
    {
        get
        {
            RuntimePlatform p = Application.platform;
            bool mobile = p == RuntimePlatform.Android || p == RuntimePlatform.IPhonePlayer;
            if (scalingStyle == Scaling.FixedSize || (scalingStyle == Scaling.FixedSizeOnMobiles && mobile)) return manualHeight;
            return Mathf.Clamp(Screen.height, minimumHeight, maximumHeight);
        }
    }

    /// <summary>Virtual pixels per screen pixel.</summary>
    public float pixelSizeAdjustment { get { return (float)activeHeight / Mathf.Max(2, Screen.height); } }

    void OnEnable() { list.Add(this); }

    void OnDisable() { list.Remove(this); }
}
