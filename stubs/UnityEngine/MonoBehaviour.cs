// Stand-in for the Unity engine, not a rebuild: scripts, their lifecycle state and coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken, _onEnabled, _started;

        /// <summary>Awake once, then OnEnable if enabled.</summary>
        internal void F_激活()
        {
            if (!_awoken)
            {
                _awoken = true;
                EngineHost.F_消息(this, "Awake");
            }
            if (_enabled && !_onEnabled && !_destroyed && _gameObject.activeInHierarchy)
            {
                _onEnabled = true;
                EngineHost.F_消息(this, "OnEnable");
            }
        }

        /// <summary>OnDisable if it was enabled; its coroutines stop.</summary>
        internal void F_停用()
        {
            if (!_onEnabled) return;
            _onEnabled = false;
            // Coroutines stop on every disable here, including enabled = false; Unity stops them
            // only when the game object is deactivated or the script is destroyed.
            StopAllCoroutines();
            EngineHost.F_消息(this, "OnDisable");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (_destroyed || !_gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{name}' is inactive!");
                return null;
            }
            var co = new Coroutine { _owner = this, _routine = routine };
            EngineHost._协程.Add(co);
            co.F_推进();
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine._done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in EngineHost._协程) if (co._owner == this) co._done = true;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float _seconds;
        public WaitForSeconds(float seconds) => _seconds = seconds;
    }

    /// <summary>A running coroutine; waits on null (a frame), WaitForSeconds (scaled time), a Coroutine or a nested IEnumerator.</summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour _owner;
        internal IEnumerator _routine;
        internal bool _done;
        internal int _frame;
        internal float _until;
        internal Coroutine _waitFor;

        internal bool F_可继续() =>
            _frame != Time.frameCount && Time.time >= _until - 1e-4f && (_waitFor == null || _waitFor._done);

        internal void F_推进()
        {
            _frame = Time.frameCount;
            _waitFor = null;
            _until = 0f;
            bool more;
            try
            {
                more = _routine.MoveNext();
            }
            catch (System.Exception e)
            {
                EngineHost.F_报错(e);
                more = false;
            }
            if (!more || _done)
            {
                _done = true;
                return;
            }
            object y = _routine.Current;
            if (y is WaitForSeconds w) _until = Time.time + w._seconds;
            else if (y is Coroutine c) _waitFor = c;
            else if (y is IEnumerator e) _waitFor = _owner.StartCoroutine(e);
        }
    }
}
