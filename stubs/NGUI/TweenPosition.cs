// Stand-in for NGUI's TweenPosition: moves its object between two local positions (NGUI replacement).
using UnityEngine;

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }

    public override void SetStartToCurrentValue() { from = transform.localPosition; }
}
