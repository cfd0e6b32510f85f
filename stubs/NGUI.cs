// Stand-in for NGUI, not NGUI: only the members that src/ and the example host use. Nothing is drawn.
using System;
using UnityEngine;

public class UIPanel : Component
{
    float a = 1;
    public float alpha { get => a; set => a = Math.Clamp(value, 0f, 1f); }
}

public class UISlider : Component
{
    float v;
    public float value { get => v; set => v = Math.Clamp(value, 0f, 1f); }
}

public class UILabel : Component
{
    public string text = "";
}

public class UISprite : Component
{
}

public class UIScrollView : Component
{
}

public class UIButton : Component
{
    // The button being tapped, set by the host.
    public static UIButton current;
}

public class SpringPanel : Behaviour
{
    public static SpringPanel instance;
    public Vector3 target;

    public SpringPanel()
    {
        instance = this;
    }
}

// Plays at once to the end: Play() sets the value to "to", PlayReverse() to "from".
public abstract class UITweener : Behaviour
{
    public Vector3 from, to;
    public float delay;

    public void Play() => Set(to);
    public void PlayReverse() => Set(from);
    protected abstract void Set(Vector3 value);
}

public class TweenPosition : UITweener
{
    protected override void Set(Vector3 value) => transform.localPosition = value;
}

public class TweenScale : UITweener
{
    protected override void Set(Vector3 value) => transform.localScale = value;
}
