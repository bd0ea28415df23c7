// a replacement for DOTween (not the real library): only the members the project calls, doing the real work.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic }

    public enum LoopType { Restart, Yoyo }

    /// <summary>One value moving from its start (read when the tween starts) to its end.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool active = true, started, isIndependentUpdate;
        internal TweenCallback onComplete;
        readonly Action _begin;
        readonly Action<float> _apply;

        internal Tween(object target, float duration, Action begin, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            _begin = begin;
            _apply = apply;
            DOTween.Add(this);
        }

        internal void Advance(float dt)
        {
            elapsed += dt;
            if (elapsed < delay) return;
            if (!started) { started = true; _begin(); }
            float t = elapsed - delay;
            if (loops >= 0 && t >= duration * loops) { Finish(); return; }
            int loop = duration > 0 ? (int)(t / duration) : 0;
            float p = duration > 0 ? t / duration - loop : 1f;
            _apply(Eval(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1f - p : p));
        }

        internal void Finish()
        {
            if (!active) return;
            if (!started) { started = true; _begin(); }
            _apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f);
            active = false;
            onComplete?.Invoke();
        }

        float Eval(float p)
        {
            switch (ease)
            {
                case Ease.Linear: return p;
                case Ease.InSine: return 1f - MathF.Cos(p * MathF.PI / 2f);
                case Ease.OutSine: return MathF.Sin(p * MathF.PI / 2f);
                case Ease.InOutSine: return (1f - MathF.Cos(p * MathF.PI)) / 2f;
                case Ease.InQuad: return p * p;
                case Ease.InOutQuad: return p < 0.5f ? 2f * p * p : 1f - 2f * (1f - p) * (1f - p);
                case Ease.InCubic: return p * p * p;
                case Ease.OutCubic: return 1f - (1f - p) * (1f - p) * (1f - p);
                case Ease.InOutCubic: return p < 0.5f ? 4f * p * p * p : 1f - 4f * (1f - p) * (1f - p) * (1f - p);
                default: return 1f - (1f - p) * (1f - p);
            }
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(object target, float duration, Action begin, Action<float> apply) : base(target, duration, begin, apply) { }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween; with complete, jumps it to its end and runs OnComplete first.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active) return;
            if (complete && t.loops >= 0) t.Finish();
            t.active = false;
        }

        public static bool IsActive(this Tween t) => t != null && t.active;
    }
}
