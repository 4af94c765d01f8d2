// Stand-in for the UI library's tweens (NGUI UITweener, TweenUIPanel, TweenUIPanels, TweenScale):
// a played tween runs for a short time in its Update, then sends callWhenFinished to
// eventReceiver.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 0.3f;
    public string callWhenFinished;
    private float elapsed;
    private bool playing;

    public GameObject eventReceiver { get; set; }

    public void ResetStart()
    {
        elapsed = 0f;
    }

    public void ResetFactor()
    {
        Sample(0f);
    }

    public void Play(bool forward)
    {
        playing = forward;
    }

    void Update()
    {
        if (!playing) return;
        elapsed += Time.deltaTime;
        Sample(Math.Min(elapsed / duration, 1f));
        if (elapsed < duration) return;
        playing = false;
        if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
        {
            eventReceiver.SendMessage(callWhenFinished);
        }
    }

    protected virtual void Sample(float factor)
    {
    }
}

/// <summary>Moves alpha from `from` to `to`.</summary>
public class TweenUIPanel : UITweener
{
    public float from;
    public float to = 1f;
    public float alpha;

    protected override void Sample(float factor)
    {
        alpha = from + (to - from) * factor;
    }
}

public class TweenUIPanels : TweenUIPanel
{
}

public class TweenScale : UITweener
{
    public float dampLog;
    public int dampShakTimes;
}
