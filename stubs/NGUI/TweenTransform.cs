// Stand-in for NGUI's TweenTransform: moves, turns and scales its object from one transform to another (NGUI replacement).
using UnityEngine;

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (from == null || to == null) return;
        Transform t = transform;
        t.position = Vector3.Lerp(from.position, to.position, factor);
        t.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
        t.localScale = Vector3.Lerp(from.localScale, to.localScale, factor);
    }
}
