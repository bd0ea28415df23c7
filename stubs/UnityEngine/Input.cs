// Stand-in for the Unity engine, not a rebuild: keys and axes set by the host, with frame edges.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Space = 32, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> _设定 = new HashSet<KeyCode>(), _本帧 = new HashSet<KeyCode>(), _上帧 = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> _轴 = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => _本帧.Contains(key);
        public static bool GetKeyDown(KeyCode key) => _本帧.Contains(key) && !_上帧.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !_本帧.Contains(key) && _上帧.Contains(key);

        /// <summary>The value the host set; else -1/0/1 from A/D (W/S).</summary>
        public static float GetAxisRaw(string axisName)
        {
            // Any axis name works here: Horizontal reads A/D and every other name reads W/S, with
            // no arrow keys, while Unity throws for an axis that is not set up.
            if (_轴.TryGetValue(axisName, out float v) && v != 0f) return v;
            bool h = axisName == "Horizontal";
            return (GetKey(h ? KeyCode.D : KeyCode.W) ? 1f : 0f) - (GetKey(h ? KeyCode.A : KeyCode.S) ? 1f : 0f);
        }

        internal static void F_设键(KeyCode key, bool down)
        {
            if (down) _设定.Add(key); else _设定.Remove(key);
        }

        internal static void F_前进()
        {
            _上帧.Clear();
            _上帧.UnionWith(_本帧);
            _本帧.Clear();
            _本帧.UnionWith(_设定);
        }

        internal static void F_重置()
        {
            _设定.Clear();
            _本帧.Clear();
            _上帧.Clear();
            _轴.Clear();
        }
    }
}
