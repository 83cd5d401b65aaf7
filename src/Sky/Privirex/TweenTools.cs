// Replacement for the game's missing TweenTools: a pulse effect, a copy of the target that grows and fades out under parent.
using UnityEngine;

namespace Sky.Privirex
{
    public static class TweenTools
    {
        const float Duration = 0.5f;
        const float Scale = 1.5f;

        public static void PlayHeadEffect(GameObject target, GameObject parent)
        {
            GameObject effect = NGUITools.AddChild(parent, target);
            effect.transform.position = target.transform.position;
            TweenScale scale = UITweener.Begin<TweenScale>(effect, Duration);
            scale.from = target.transform.localScale;
            scale.to = target.transform.localScale * Scale;
            TweenAlpha alpha = TweenAlpha.Begin(effect, Duration, 0f);
            TweenCtrl ctrl = effect.AddComponent<TweenCtrl>();
            EventDelegate.Add(alpha.onFinished, () => ctrl.OnfinishDestory(effect));
        }
    }
}
