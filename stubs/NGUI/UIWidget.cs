// Stand-in for NGUI's UIWidget: a sized, coloured rectangle pivoted at its centre, drawn by its panel (NGUI replacement).
using UnityEngine;

/// <summary>
/// Imitates NGUI's widget: a sized, coloured rect whose corners, visibility and anchoring follow
/// from its size and transform, always pivoted at the centre, whereas NGUI's widget has a settable
/// pivot that shifts its drawn rect.
/// </summary>
public class UIWidget : UIRect
{
    protected int mWidth = 100;
    protected int mHeight = 100;
    protected int mDepth;
    protected Color mColor = Color.white;

    public bool hideIfOffScreen;
    /// <summary>Set when the geometry must be rebuilt.</summary>
    public bool mChanged = true;

    public virtual int minWidth { get { return 2; } }
    public virtual int minHeight { get { return 2; } }

    public int width
    {
        get { return mWidth; }
        set { mWidth = Mathf.Max(minWidth, value); MarkAsChanged(); }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = Mathf.Max(minHeight, value); MarkAsChanged(); }
    }

    /// <summary>
    /// This stub only stores the depth; NGUI's setter also re-sorts the widget in its panel's draw
    /// order.
    /// </summary>
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Color color { get { return mColor; } set { mColor = value; mChanged = true; } }

    /// <summary>The drawn rect in local space around the centre pivot: x0, y0, x1, y1.</summary>
    public virtual Vector4 drawingDimensions
    {
        get
        {
            float x0 = -0.5f * mWidth, y0 = -0.5f * mHeight;
            return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector4 d = drawingDimensions;
            Transform t = transform;
            return new[] { t.TransformPoint(new Vector3(d.x, d.y, 0f)), t.TransformPoint(new Vector3(d.x, d.w, 0f)),
                t.TransformPoint(new Vector3(d.z, d.w, 0f)), t.TransformPoint(new Vector3(d.z, d.y, 0f)) };
        }
    }

    public Vector3 worldCenter
    {
        get
        {
            Vector3[] corners = worldCorners;
            return Vector3.Lerp(corners[0], corners[2], 0.5f);
        }
    }

    public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

    /// <summary>The colour's alpha times the alpha of the panel that draws the widget.</summary>
    public float finalAlpha
    {
        get
        {
            UIPanel p = panel;
            return mColor.a * (p != null ? p.alpha : 1f);
        }
    }

    public bool isVisible
    {
        get
        {
            if (!isActiveAndEnabled || finalAlpha <= 0.001f) return false;
            UIPanel p = panel;
            return p == null || p.IsVisible(this);
        }
    }

    public virtual void MarkAsChanged() { mChanged = true; }

    /// <summary>Moves each anchored side onto its target, then sets the size and the centre.</summary>
    protected override void OnAnchor()
    {
        Transform t = transform, parent = t.parent;
        Vector3 pos = t.localPosition;
        Vector4 d = drawingDimensions;
        float left = pos.x + d.x, bottom = pos.y + d.y, right = pos.x + d.z, top = pos.y + d.w;
        if (leftAnchor.target) left = AnchorSide(leftAnchor, parent, true);
        if (rightAnchor.target) right = AnchorSide(rightAnchor, parent, true);
        if (bottomAnchor.target) bottom = AnchorSide(bottomAnchor, parent, false);
        if (topAnchor.target) top = AnchorSide(topAnchor, parent, false);
        mWidth = Mathf.Max(minWidth, Mathf.RoundToInt(right - left));
        mHeight = Mathf.Max(minHeight, Mathf.RoundToInt(top - bottom));
        t.localPosition = new Vector3((left + right) * 0.5f, (bottom + top) * 0.5f, pos.z);
        MarkAsChanged();
    }

    static float AnchorSide(AnchorPoint anchor, Transform space, bool horizontal)
    {
        Vector4 r = GetTargetRect(anchor, space);
        return horizontal ? Mathf.LerpUnclamped(r.x, r.z, anchor.relative) + anchor.absolute : Mathf.LerpUnclamped(r.y, r.w, anchor.relative) + anchor.absolute;
    }
}
