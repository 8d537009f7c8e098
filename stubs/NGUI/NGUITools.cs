// Stand-in for NGUI's NGUITools helpers (NGUI replacement, called members only).
using UnityEngine;

public static class NGUITools
{
    /// <summary>The component on the object itself or on its nearest ancestor that has one; null for a null object.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T found = t.gameObject.GetComponent<T>();
            if (found != null) return found;
        }
        return null;
    }
}
