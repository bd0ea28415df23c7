// a replacement for DOTween (not the real library): only the members the project calls, doing the real work.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>A float tween between its start (read when it starts) and end.</summary>
        static Tweener To(object target, Func<float> get, Action<float> set, float end, float duration)
        {
            float start = 0f;
            return new Tweener(target, duration, () => start = get(), p => set(start + (end - start) * p));
        }

        /// <summary>Each tweens its own axis only, so an X and a Y tween run together.</summary>
        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            To(target, () => target.position.x, v => { Vector3 p = target.position; p.x = v; target.position = p; }, endValue, duration);
        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            To(target, () => target.position.y, v => { Vector3 p = target.position; p.y = v; target.position = p; }, endValue, duration);
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 start = default;
            return new Tweener(target, duration, () => start = target.localPosition, p => target.localPosition = start + (endValue - start) * p);
        }

        /// <summary>Jitters the local position around its start, shrinking when fadeOut, and ends on the start.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            Vector3 start = default;
            Tweener t = new Tweener(target, duration, () => start = target.localPosition, p =>
            {
                float s = p >= 1f ? 0f : strength * (fadeOut ? 1f - p : 1f);
                double a = DOTween._rng.NextDouble() * Math.PI * 2;
                target.localPosition = start + new Vector3((float)Math.Cos(a) * s, (float)Math.Sin(a) * s, 0f);
            });
            t.ease = Ease.Linear;
            return t;
        }

        public static Tweener DOOrthoSize(this Camera target, float endValue, float duration) =>
            To(target, () => target.orthographicSize, v => target.orthographicSize = v, endValue, duration);

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) =>
            To(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            To(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        public static Tweener DOFillAmount(this Image target, float endValue, float duration) =>
            To(target, () => target.fillAmount, v => target.fillAmount = v, Mathf.Clamp01(endValue), duration);

        /// <summary>Kills every tween on this target; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            int n = 0;
            foreach (Tween t in DOTween._tweens)
                if (t.active && ReferenceEquals(t.target, target)) { t.Kill(complete); n++; }
            return n;
        }
    }
}
