// a replacement for DOTween (not the real library): only the members the project calls, doing the real work.
using System;

namespace DG.Tweening
{
    public enum Ease { Linear = 1, OutQuad = 6, InCubic = 8 }

    /// <summary>One value moving from its start (read when the tween starts) to its end.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool active = true, started;
        readonly Action _begin;
        readonly Action<float> _apply;

        internal Tween(object target, float duration, Action begin, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            _begin = begin;
            _apply = apply;
            DOTween._tweens.Add(this);
        }

        /// <summary>Reads the start on the first step; past the duration it lands on the end and stops.</summary>
        internal void Advance(float dt)
        {
            if (!started) { started = true; _begin(); }
            elapsed += dt;
            float p = elapsed >= duration ? 1f : elapsed / duration;
            _apply(p >= 1f || ease == Ease.Linear ? p : 1f - (1f - p) * (1f - p));
            if (p >= 1f) active = false;
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(object target, float duration, Action begin, Action<float> apply) : base(target, duration, begin, apply) { }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween; with complete, jumps it to its end first.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t.active && complete) t.Advance(float.PositiveInfinity);
            t.active = false;
        }
    }
}
