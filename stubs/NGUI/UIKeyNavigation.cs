// Stand-in for NGUI's UIKeyNavigation: where keyboard or controller navigation moves from an object (NGUI replacement).
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unlike NGUI's UIKeyNavigation, which reacts to navigation keys by moving the selection itself,
/// this stub handles no input: it only answers which object lies left, right, up or down, and its
/// caller must select that object.
/// </summary>
public class UIKeyNavigation : MonoBehaviour
{
    public enum Constraint { None, Vertical, Horizontal, Explicit }

    /// <summary>The enabled navigation objects.</summary>
    public static List<UIKeyNavigation> list = new List<UIKeyNavigation>();

    public Constraint constraint = Constraint.None;
    public GameObject onUp;
    public GameObject onDown;
    public GameObject onLeft;
    public GameObject onRight;

    void OnEnable() { list.Add(this); }

    void OnDisable() { list.Remove(this); }

    public GameObject GetLeft() { return Get(onLeft, Vector3.left, constraint == Constraint.Vertical); }
    public GameObject GetRight() { return Get(onRight, Vector3.right, constraint == Constraint.Vertical); }
    public GameObject GetUp() { return Get(onUp, Vector3.up, constraint == Constraint.Horizontal); }
    public GameObject GetDown() { return Get(onDown, Vector3.down, constraint == Constraint.Horizontal); }

    /// <summary>The explicit target when usable; else, unless blocked, the nearest object within 45 degrees of the direction.</summary>
    GameObject Get(GameObject explicitTarget, Vector3 dir, bool blocked)
    {
        if (IsActive(explicitTarget)) return explicitTarget;
        if (blocked || constraint == Constraint.Explicit) return null;
        Vector3 from = GetCenter(gameObject);
        GameObject best = null;
        float bestScore = float.MaxValue;
        foreach (UIKeyNavigation nav in list)
        {
            if (nav == this || nav.constraint == Constraint.Explicit || !IsActive(nav.gameObject)) continue;
            Vector3 offset = GetCenter(nav.gameObject) - from;
            float along = Vector3.Dot(offset, dir);
            if (along <= 0f || along < offset.magnitude * 0.7071f) continue;
            float across = (offset - along * dir).magnitude * 2f;
            float score = along * along + across * across;
            if (score >= bestScore) continue;
            bestScore = score;
            best = nav.gameObject;
        }
        return best;
    }

    static bool IsActive(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Collider c = go.GetComponent<Collider>();
        return c != null && c.enabled;
    }

    /// <summary>The object's widget centre (or position), on screen when a UI camera draws its layer.</summary>
    static Vector3 GetCenter(GameObject go)
    {
        UIWidget w = go.GetComponent<UIWidget>();
        Vector3 center = w != null ? w.worldCenter : go.transform.position;
        UICamera cam = UICamera.FindCameraForLayer(go.layer);
        if (cam == null || cam.cachedCamera == null) return center;
        Vector3 p = cam.cachedCamera.WorldToScreenPoint(center);
        return new Vector3(p.x, p.y, 0f);
    }
}
