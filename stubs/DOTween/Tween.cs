// a replacement for DOTween (not the real library): only the members the project calls, doing the real work.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear = 1, OutQuad = 6, InCubic = 8 }

    /// <summary>One value moving from its start (read when the tween starts) to its end.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool active = true, started;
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
            if (!started) { started = true; _begin(); }
            elapsed += dt;
            if (elapsed >= duration) Finish();
            else _apply(Eval(elapsed / duration));
        }

        internal void Finish()
        {
            if (!active) return;
            if (!started) { started = true; _begin(); }
            _apply(1f);
            active = false;
            onComplete?.Invoke();
        }

        float Eval(float p) => ease switch
        {
            Ease.Linear => p,
            Ease.InCubic => p * p * p,
            _ => 1f - (1f - p) * (1f - p),
        };
    }

    public class Tweener : Tween
    {
        internal Tweener(object target, float duration, Action begin, Action<float> apply) : base(target, duration, begin, apply) { }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween; with complete, jumps it to its end and runs OnComplete first.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active) return;
            if (complete) t.Finish();
            t.active = false;
        }
    }
}
