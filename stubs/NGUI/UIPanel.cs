// Stand-in for NGUI's UIPanel: the clip region its widgets are drawn in (NGUI replacement).
using UnityEngine;

public class UIPanel : UIRect
{
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    /// <summary>Clip rect in local space: centre x, centre y, width, height.</summary>
    public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
    public Vector2 clipOffset;
    public float alpha = 1f;

    public bool hasClipping { get { return clipping == UIDrawCall.Clipping.SoftClip || clipping == UIDrawCall.Clipping.TextureMask; } }

    /// <summary>The clip rect when clipping, else the screen around the panel, in world space (BL, TL, TR, BR).</summary>
    public override Vector3[] worldCorners
    {
        get
        {
            Vector2 c = clipOffset, half;
            if (clipping != UIDrawCall.Clipping.None)
            {
                c += new Vector2(baseClipRegion.x, baseClipRegion.y);
                half = new Vector2(baseClipRegion.z, baseClipRegion.w) * 0.5f;
            }
            else
            {
                UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
                half = new Vector2(Screen.width, Screen.height) * (0.5f * (root != null ? root.pixelSizeAdjustment : 1f));
            }
            Transform t = transform;
            return new[] { t.TransformPoint(new Vector3(c.x - half.x, c.y - half.y, 0f)), t.TransformPoint(new Vector3(c.x - half.x, c.y + half.y, 0f)),
                t.TransformPoint(new Vector3(c.x + half.x, c.y + half.y, 0f)), t.TransformPoint(new Vector3(c.x + half.x, c.y - half.y, 0f)) };
        }
    }

    /// <summary>Whether the widget overlaps the panel's area; always when neither clips nor hides off screen.</summary>
    public bool IsVisible(UIWidget w)
    {
        if (!hasClipping && !w.hideIfOffScreen) return true;
        Vector3[] mine = worldCorners, its = w.worldCorners;
        Rect area = Rect.MinMaxRect(mine[0].x, mine[0].y, mine[2].x, mine[2].y);
        Rect rect = Rect.MinMaxRect(its[0].x, its[0].y, its[2].x, its[2].y);
        return area.Overlaps(rect);
    }

    protected override void OnAnchor() { }
}
