// a replacement for DOTween (not the real library): only the members the project calls, doing the real work.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>Runs every live tween; the engine stand-in steps it once a frame.</summary>
    public static class DOTween
    {
        internal static readonly List<Tween> _tweens = new List<Tween>();
        internal static System.Random _rng = new System.Random(1);

        /// <summary>Advances every live tween by one frame of scaled time.</summary>
        internal static void Step(float deltaTime)
        {
            foreach (Tween t in _tweens.ToArray())
            {
                if (!t.active) continue;
                if (t.target is Object o && o == null) { t.active = false; continue; }
                try { t.Advance(deltaTime); }
                catch (System.Exception e) { t.active = false; EngineHost.F_报错(e); }
            }
            _tweens.RemoveAll(t => !t.active);
        }

        /// <summary>Drops every tween (the engine stand-in calls it on boot).</summary>
        internal static void Clear()
        {
            _tweens.Clear();
            _rng = new System.Random(1);
        }
    }
}
