// Stand-in for the Unity engine, not a rebuild: the frame loop the host drives, Time, messages and destroys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void F_前进(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }

        internal static void F_重置()
        {
            timeScale = 1f;
            time = 0f;
            frameCount = 0;
            deltaTime = unscaledDeltaTime = EngineHost.dt;
        }
    }

    /// <summary>The host's side of the stand-in: boot, frames at 60 a second, keys and axes.</summary>
    public static class EngineHost
    {
        public const float dt = 1f / 60f;
        internal static readonly List<GameObject> _物体 = new List<GameObject>();
        internal static readonly List<MonoBehaviour> _脚本 = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> _协程 = new List<Coroutine>();
        static readonly List<(Object obj, float time)> _待销毁 = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> _方法 = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Unloads every object (OnDisable/OnDestroy, as a scene unload), resets time, input and physics, reads the layer names.</summary>
        public static void Boot()
        {
            foreach (GameObject go in _物体.ToArray()) if (go.transform._parent == null) F_立即销毁(go);
            foreach (GameObject go in _物体)
            {
                go._destroyed = true;
                foreach (Component c in go._组件) c._destroyed = true;
            }
            _物体.Clear();
            _脚本.Clear();
            _协程.Clear();
            _待销毁.Clear();
            Time.F_重置();
            Input.F_重置();
            Physics2D.F_重置();
            DG.Tweening.DOTween.Clear();
            LayerMask.F_读取(Path.Combine(AppContext.BaseDirectory, "Data", "Layers.txt"));
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / dt); n > 0; n--) Step();
        }

        public static void SetKey(KeyCode key, bool down) => Input.F_设键(key, down);
        public static void SetAxis(string axis, float value) => Input._轴[axis] = value;

        /// <summary>One frame: input edges, Start/Update, coroutines, LateUpdate, tweens, physics, destroys.</summary>
        public static void Step()
        {
            // Every frame advances exactly dt, 1/60 of a second, before time scale, while in Unity
            // the frame time follows the real frame rate.
            Time.F_前进(dt);
            Input.F_前进();
            MonoBehaviour[] list = _脚本.ToArray();
            foreach (MonoBehaviour mb in list)
                if (mb._onEnabled && !mb._started)
                {
                    mb._started = true;
                    F_消息(mb, "Start");
                }
            foreach (MonoBehaviour mb in list) if (mb._onEnabled && mb._started) F_消息(mb, "Update");
            for (bool again = true; again;)
            {
                again = false;
                foreach (Coroutine co in _协程.ToArray())
                    if (!co._done && co.F_可继续())
                    {
                        co.F_推进();
                        again |= co._done;
                    }
            }
            _协程.RemoveAll(c => c._done);
            foreach (MonoBehaviour mb in list) if (mb._onEnabled && mb._started) F_消息(mb, "LateUpdate");
            DG.Tweening.DOTween.Step(Time.deltaTime);
            // Physics moves once a frame, after LateUpdate and tweens, by the scaled frame time;
            // Unity steps it at a fixed interval before Update, and no FixedUpdate message is sent
            // here.
            Physics2D.F_模拟(Time.deltaTime);
            var due = _待销毁.FindAll(d => d.time <= Time.time + 1e-4f);
            _待销毁.RemoveAll(d => d.time <= Time.time + 1e-4f);
            foreach (var d in due) F_立即销毁(d.obj);
            _物体.RemoveAll(g => g._destroyed);
            _脚本.RemoveAll(m => m._destroyed);
        }

        internal static void F_销毁(Object obj, float t)
        {
            if (obj != null) _待销毁.Add((obj, Time.time + t));
        }

        static void F_立即销毁(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) GameObject.F_传播(go, false, true);
                F_销毁树(go);
                go.transform._parent?._children.Remove(go.transform);
            }
            else if (obj is Component c && !(c is Transform))
            {
                F_销毁组件(c);
                c.gameObject._组件.Remove(c);
            }
        }

        static void F_销毁树(GameObject go)
        {
            foreach (Component c in go._组件.ToArray()) F_销毁组件(c);
            foreach (Transform t in go.transform._children.ToArray()) F_销毁树(t.gameObject);
            go._destroyed = true;
        }

        static void F_销毁组件(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.F_停用();
                mb.StopAllCoroutines();
                if (mb._awoken) F_消息(mb, "OnDestroy");
            }
            c._destroyed = true;
        }

        /// <summary>Calls a message method found by name (any access, inherited); false if there is none.</summary>
        internal static bool F_消息(MonoBehaviour mb, string name, object arg = null)
        {
            int n = arg == null ? 0 : 1;
            var key = (mb.GetType(), name, n);
            if (!_方法.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = key.Item1; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length == n)
                        {
                            m = mi;
                            break;
                        }
                _方法[key] = m;
            }
            if (m == null) return false;
            try
            {
                m.Invoke(mb, n == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                F_报错(e.InnerException);
            }
            return true;
        }

        internal static void F_报错(Exception e)
        {
            // Only the first stack-trace line is logged here, where Unity logs the whole trace.
            string at = e.StackTrace?.Split('\n')[0].Trim();
            Debug.LogError($"{e.GetType().Name}: {e.Message} {at}");
        }
    }
}
