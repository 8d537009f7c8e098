// Stand-in for NGUI's UITweener: a tween played over the frame tick, forward or in reverse (NGUI replacement).
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    /// <summary>Lets a group of tweeners on one object be played together.</summary>
    public int tweenGroup;

    protected float mFactor;
    protected float mAmountPerDelta = 1000f;
    float mDelayLeft = -1f;

    /// <summary>Factor change per second; negative when playing in reverse.</summary>
    public float amountPerDelta
    {
        get
        {
            float amount = duration > 0f ? 1f / duration : 1000f;
            return mAmountPerDelta < 0f ? -amount : amount;
        }
    }

    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    /// <summary>Reverses a started tween, or plays an unstarted one forward.</summary>
    public void Toggle()
    {
        if (mFactor > 0f) mAmountPerDelta = -amountPerDelta;
        else mAmountPerDelta = Mathf.Abs(amountPerDelta);
        enabled = true;
    }

    public void Play(bool forward)
    {
        mAmountPerDelta = forward ? Mathf.Abs(amountPerDelta) : -Mathf.Abs(amountPerDelta);
        enabled = true;
    }

    /// <summary>Makes the current value the tween's start value.</summary>
    public virtual void SetStartToCurrentValue() { }

    void Update()
    {
        if (mDelayLeft < 0f) mDelayLeft = delay;
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= Time.deltaTime;
            return;
        }
        mFactor += amountPerDelta * Time.deltaTime;
        bool finished = false;
        if (style == Style.Loop) mFactor = Mathf.Repeat(mFactor, 1f);
        else if (style == Style.PingPong && (mFactor > 1f || mFactor < 0f))
        {
            mFactor = mFactor > 1f ? 2f - mFactor : -mFactor;
            mAmountPerDelta = -mAmountPerDelta;
        }
        else if (style == Style.Once && (mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            finished = true;
        }
        OnUpdate(mFactor, finished);
        if (finished)
        {
            mDelayLeft = -1f;
            enabled = false;
        }
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}
