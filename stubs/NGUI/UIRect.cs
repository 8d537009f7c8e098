// Stand-in for NGUI's UIRect, the base of widgets and panels: world corners and side anchors (NGUI replacement).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

    /// <summary>One anchored side: a point between the target's low (0) and high (1) edge, plus pixels.</summary>
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    /// <summary>Corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
    public abstract Vector3[] worldCorners { get; }

    public bool isAnchored
    {
        get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; }
    }

    /// <summary>Re-applies the anchors, except for rects anchored only on start.</summary>
    public void UpdateAnchors()
    {
        if (isAnchored && updateAnchors != AnchorUpdate.OnStart) OnAnchor();
    }

    protected abstract void OnAnchor();

    /// <summary>The anchor's target rect (x0, y0, x1, y1) in the space of <paramref name="space"/>.</summary>
    protected static Vector4 GetTargetRect(AnchorPoint anchor, Transform space)
    {
        UIRect rect = anchor.target.GetComponent<UIRect>();
        Vector3 a = anchor.target.position, b = a;
        if (rect != null)
        {
            Vector3[] corners = rect.worldCorners;
            a = corners[0];
            b = corners[2];
        }
        if (space != null)
        {
            a = space.InverseTransformPoint(a);
            b = space.InverseTransformPoint(b);
        }
        return new Vector4(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
    }
}
