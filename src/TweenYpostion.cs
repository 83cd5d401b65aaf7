/*
 * Tweens only the y coordinate of an object's position, using the same scheme as the x tweener.
 * Begin captures the current y as the start, the base tweener drives a 0–1 factor into OnUpdate,
 * and the value setter either writes the transform or, for an anchored UIRect in local space,
 * shifts the rect.
 */
using UnityEngine;

public class TweenYpostion : UITweener
{
    public float from;
    public float to;

    [HideInInspector]
    public bool worldSpace = false;

    /// <summary>
    /// Cached on first use by cachedTransform.
    /// </summary>
    Transform mTrans;
    UIRect mRect;

    ///<summary>Cached transform.</summary>

    public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

    /// <summary>
    /// Tween's current value.
    /// </summary>

    public float value
    {
        get
        {
            return worldSpace ? cachedTransform.position.y : cachedTransform.localPosition.y;
        }
        set
        {
            if (mRect == null || !mRect.isAnchored || worldSpace)
            {
                if (worldSpace)
                {
                    cachedTransform.position = new Vector3(cachedTransform.position.x, value, cachedTransform.position.z);
                }
                else
                {
                    cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, value, cachedTransform.localPosition.z);
                }
            }
            else
            {
                // Anchored rects take a delta: with localPosition.y at 40 and a target of 10,
                // MoveRect shifts the rect by -30 along y.
                value -= cachedTransform.localPosition.y;
                NGUIMath.MoveRect(mRect, 0f, value);
            }
        }
    }

    /// <summary>
    /// With no UIRect on the object, mRect stays null and the setter always writes the transform.
    /// </summary>
    void Awake() { mRect = GetComponent<UIRect>(); }

    /// <summary>
    /// Tween the value.
    /// </summary>

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

    /// <summary>
    /// Start the tweening operation.
    /// </summary>

    static public TweenYpostion Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenYpostion comp = UITweener.Begin<TweenYpostion>(go, duration);
        comp.from = comp.value;
        comp.to = pos.y;

        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    static public TweenYpostion Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
    {
        TweenYpostion comp = UITweener.Begin<TweenYpostion>(go, duration);
        // Set before reading value, since the getter reads world or local y depending on this
        // flag.
        comp.worldSpace = worldSpace;
        comp.from = comp.value;
        comp.to = pos.y;

        // A non-positive duration jumps straight to pos.y and disables the tweener.
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    [ContextMenu("Set 'From' to current value")]
    public override void SetStartToCurrentValue() { from = value; }
    [ContextMenu("Set 'To' to current value")]
    public override void SetEndToCurrentValue() { to = value; }
    [ContextMenu("Assume value of 'From'")]
    void SetCurrentValueToStart() { value = from; }
    [ContextMenu("Assume value of 'To'")]
    void SetCurrentValueToEnd() { value = to; }
}
