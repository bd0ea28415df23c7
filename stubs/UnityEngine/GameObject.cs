// Stand-in for the Unity engine, not a rebuild: game objects holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> _组件 = new List<Component>();
        internal bool _activeSelf = true;
        readonly Transform _transform;

        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws for a tag that is not defined
        /// in its tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform => _transform;
        public GameObject gameObject => this;
        public bool activeSelf => _activeSelf;
        public bool activeInHierarchy => !_destroyed && _activeSelf && (_transform._parent == null || _transform._parent.gameObject.activeInHierarchy);

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            _activeSelf = active;
            _transform = new Transform();
            F_挂上(_transform);
            EngineHost._物体.Add(this);
        }

        internal void F_挂上(Component c)
        {
            c._gameObject = this;
            _组件.Add(c);
            if (c is MonoBehaviour mb) EngineHost._脚本.Add(mb);
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value || _destroyed) return;
            bool before = activeInHierarchy;
            _activeSelf = value;
            if (before != activeInHierarchy) F_传播(this, !before, true);
        }

        /// <summary>Sends OnEnable/OnDisable (and first Awake) down the subtree whose active state changed.</summary>
        internal static void F_传播(GameObject g, bool on, bool root)
        {
            if (!root && !g._activeSelf) return;
            foreach (Component c in g._组件.ToArray())
                if (c is MonoBehaviour mb && !mb._destroyed)
                {
                    if (on) mb.F_激活(); else mb.F_停用();
                }
                else if (!on && c is Collider2D col) col.F_断开();
            foreach (Transform t in g._transform._children.ToArray()) F_传播(t.gameObject, on, false);
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            F_挂上(c);
            if (c is MonoBehaviour mb && activeInHierarchy) mb.F_激活();
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in _组件) if (c is T t && !c._destroyed) return t;
            return default;
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects are searched too here; Unity's default overload returns only
            // components on active game objects.
            for (Transform t = _transform; t != null; t = t._parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Calls the named method (any access, inherited) on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName) => SendMessage(methodName, null);

        /// <summary>Calls the method with one argument, or with none when value is null.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool found = false;
            foreach (Component c in _组件.ToArray())
                if (c is MonoBehaviour mb && !mb._destroyed) found |= EngineHost.F_消息(mb, methodName, value);
            if (!found) Debug.LogError($"SendMessage {methodName} has no receiver on {name}!");
        }

        /// <summary>The first active object with that name.</summary>
        public static GameObject Find(string name)
        {
            // Only a plain name match: Unity treats a name containing '/' as a path through the
            // hierarchy, which this stub does not.
            foreach (GameObject go in EngineHost._物体)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }
}
