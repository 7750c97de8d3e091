// Small replacement for the NGUI kit's parts that the scripts call: a sprite widget and two tweens.
// Written from the callers; a tween plays while it is enabled, on the engine's simulated clock.
using UnityEngine;

/// <summary>A sprite widget: the name of its sprite in the atlas; disabled, it is not drawn.</summary>
public class UISprite : Behaviour
{
    public string spriteName;
}

/// <summary>Moves from the start value (0) to the end value (1) over duration seconds, then stops.</summary>
public abstract class UITween : MonoBehaviour
{
    public float duration = 1f;
    private float factor;

    public void PlayForward()
    {
        enabled = true;
    }

    /// <summary>Puts the tween back at its start, so that playing it again runs it anew.</summary>
    public void ResetToBeginning()
    {
        factor = 0f;
        Apply(factor);
    }

    public void Play()
    {
        PlayForward();
    }

    protected void Update()
    {
        factor = System.Math.Min(1f, factor + Engine.deltaTime / duration);
        Apply(factor);
        if (factor >= 1f)
            enabled = false;
    }

    protected abstract void Apply(float f);
}

/// <summary>Moves its transform from from to to.</summary>
public class TweenPosition : UITween
{
    public Vector3 from;
    public Vector3 to;

    protected override void Apply(float f)
    {
        transform.position = new Vector3(from.x + (to.x - from.x) * f, from.y + (to.y - from.y) * f, from.z + (to.z - from.z) * f);
    }
}

/// <summary>Fades the alpha it holds from from to to.</summary>
public class TweenAlpha : UITween
{
    public float from;
    public float to = 1f;
    public float value;

    protected override void Apply(float f)
    {
        value = from + (to - from) * f;
    }
}
