// Stand-in for NGUI's UIWrapContent: a recycled scroll list whose children wrap around as the panel moves (NGUI replacement).
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    /// <summary>Turns off the children outside the panel.</summary>
    public bool cullContent = true;
    /// <summary>The range of real indices; equal values mean no limit.</summary>
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    /// <summary>While set, WrapContent initializes every child, moved or not.</summary>
    public bool mFirstTime = true;

    protected UIPanel mPanel;
    protected UIScrollView mScroll;
    protected bool mHorizontal;
    protected List<Transform> mChildren = new List<Transform>();

    protected virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        mFirstTime = false;
    }

    /// <summary>Finds the scroll view and panel above; false when there is none or it scrolls freely.</summary>
    protected bool CacheScrollView()
    {
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
        if (mScroll == null) return false;
        if (mScroll.movement == UIScrollView.Movement.Horizontal) mHorizontal = true;
        else if (mScroll.movement == UIScrollView.Movement.Vertical) mHorizontal = false;
        else return false;
        return true;
    }

    /// <summary>Orders the children along the scroll axis and lays them out one item apart from the origin.</summary>
    public virtual void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;
        CollectChildren();
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(t, i);
        }
    }

    /// <summary>The children in order along the scroll axis.</summary>
    protected void CollectChildren()
    {
        mChildren.Clear();
        foreach (Transform t in transform) mChildren.Add(t);
        if (mHorizontal) mChildren.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else mChildren.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
    }

    /// <summary>Moves each child that left the span around the panel centre to the other end, within the index range.</summary>
    public virtual void WrapContent()
    {
        if (mScroll == null)
        {
            if (!CacheScrollView()) return;
            CollectChildren();
        }
        float extents = itemSize * mChildren.Count * 0.5f;
        Vector3[] corners = mPanel.worldCorners;
        Vector3 min = transform.InverseTransformPoint(corners[0]), max = transform.InverseTransformPoint(corners[2]);
        Vector3 center = Vector3.Lerp(min, max, 0.5f);
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            Vector3 pos = t.localPosition;
            int axis = mHorizontal ? 0 : 1;
            float distance = pos[axis] - center[axis];
            float shift = distance < -extents ? extents * 2f : distance > extents ? -extents * 2f : 0f;
            if (shift != 0f)
            {
                pos[axis] += shift;
                int realIndex = Mathf.RoundToInt(pos[axis] / itemSize);
                if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
                {
                    t.localPosition = pos;
                    UpdateItem(t, i);
                }
            }
            else if (mFirstTime) UpdateItem(t, i);
            if (cullContent)
            {
                float p = t.localPosition[axis];
                t.gameObject.SetActive(p > min[axis] - itemSize && p < max[axis] + itemSize);
            }
        }
    }

    protected virtual void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem == null) return;
        int realIndex = Mathf.RoundToInt((mHorizontal ? item.localPosition.x : item.localPosition.y) / itemSize);
        onInitializeItem(item.gameObject, index, realIndex);
    }
}
