// Stand-in for NGUI's UICamera: the event camera of a UI, its input state and a raycast that picks the top widget (NGUI replacement).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>One mouse button or touch.</summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject pressed;
    }

    /// <summary>The enabled event cameras, deepest-drawn (highest Camera.depth) first.</summary>
    public static List<UICamera> list = new List<UICamera>();

    /// <summary>The touch being handled (null outside events) and its id (-100 when none).</summary>
    public static MouseOrTouch currentTouch;
    public static int currentTouchID = -100;
    public static GameObject hoveredObject;
    public static GameObject selectedObject;
    /// <summary>Receives the events that hit nothing.</summary>
    public static GameObject fallThrough;
    public static RaycastHit lastHit;

    static UICamera()
    {
        EngineLoop.ResetServices += () =>
        {
            currentTouch = null;
            currentTouchID = -100;
            hoveredObject = selectedObject = fallThrough = null;
            lastHit = new RaycastHit();
        };
    }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    void OnEnable()
    {
        list.Add(this);
        list.Sort((a, b) => (b.cachedCamera != null ? b.cachedCamera.depth : 0f).CompareTo(a.cachedCamera != null ? a.cachedCamera.depth : 0f));
    }

    void OnDisable() { list.Remove(this); }

    /// <summary>The first event camera that draws the layer, or null.</summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        foreach (UICamera cam in list)
        {
            Camera c = cam.cachedCamera;
            if (c != null && (c.cullingMask & (1 << layer)) != 0) return cam;
        }
        return null;
    }

    /// <summary>Finds the deepest visible widget with an enabled collider under the screen point; sets lastHit.</summary>
    public static bool Raycast(Vector3 inPos)
    {
        if (inPos.x < 0f || inPos.y < 0f || inPos.x > Screen.width || inPos.y > Screen.height) return false;
        foreach (UICamera cam in list)
        {
            Camera c = cam.cachedCamera;
            if (c == null) continue;
            UIWidget best = null;
            Collider bestCollider = null;
            foreach (UIWidget w in Object.FindObjectsOfType<UIWidget>())
            {
                Collider col = w.GetComponent<Collider>();
                if (col == null || !col.enabled || (c.cullingMask & (1 << w.gameObject.layer)) == 0 || !w.isVisible) continue;
                if (best != null && w.depth <= best.depth) continue;
                Vector3[] corners = w.worldCorners;
                Vector3 a = c.WorldToScreenPoint(corners[0]), b = c.WorldToScreenPoint(corners[2]);
                if (inPos.x < Mathf.Min(a.x, b.x) || inPos.x > Mathf.Max(a.x, b.x) || inPos.y < Mathf.Min(a.y, b.y) || inPos.y > Mathf.Max(a.y, b.y)) continue;
                best = w;
                bestCollider = col;
            }
            if (best == null) continue;
            lastHit = new RaycastHit { m_Collider = bestCollider };
            return true;
        }
        return false;
    }
}
