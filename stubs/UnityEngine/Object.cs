// Stand-in for the Unity engine, not a rebuild: base object, Unity's null for destroyed objects, Destroy, Instantiate, FindObjectsOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool _destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = x is null || x._destroyed, yn = y is null || y._destroyed;
            return xn || yn ? xn && yn : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object o) => o is Object u ? this == u : o is null && _destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>Destroys at the end of the frame (or after t seconds).</summary>
        public static void Destroy(Object obj, float t = 0f) => EngineHost.F_销毁(obj, t);

        public static T Instantiate<T>(T original) where T : Object => F_克隆(original, null, null);

        /// <summary>
        /// The rotation argument is unused here, while Unity gives the clone that rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            F_克隆(original, null, position);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => F_克隆(original, parent, null);

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>Objects and components on active objects, in creation order.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (GameObject go in EngineHost._物体.ToArray())
            {
                if (go._destroyed || !go.activeInHierarchy) continue;
                if (go is T g) list.Add(g);
                foreach (Component c in go._组件) if (c is T tc) list.Add(tc);
            }
            return list.ToArray();
        }

        static T F_克隆<T>(T original, Transform parent, Vector3? position) where T : Object
        {
            GameObject src = original as GameObject ?? ((Component)(object)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = F_克隆物体(src, map);
            root._activeSelf = false;
            root.name = src.name + "(Clone)";
            foreach (var pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Key is Component c && !(c is Transform)) F_复制字段(c, pair.Value, typeof(Component), map);
            if (parent != null) root.transform.SetParent(parent, false);
            else root.transform.position = position ?? src.transform.position;
            root.SetActive(src._activeSelf);
            return (T)map[original];
        }

        static GameObject F_克隆物体(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, false);
            map[src] = go;
            map[src.transform] = go.transform;
            go.tag = src.tag;
            go.layer = src.layer;
            go.transform._localPosition = src.transform._localPosition;
            go.transform._localScale = src.transform._localScale;
            foreach (Component c in src._组件)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.F_挂上(copy);
                if (c is Behaviour b) ((Behaviour)copy)._enabled = b._enabled;
                map[c] = copy;
            }
            foreach (Transform child in src.transform._children)
            {
                GameObject cc = F_克隆物体(child.gameObject, map);
                cc.transform._parent = go.transform;
                go.transform._children.Add(cc.transform);
            }
            go._activeSelf = src._activeSelf;
            return go;
        }

        /// <summary>Copies every instance field above stop; delegates and [NonSerialized] keep the copy's own value.</summary>
        static void F_复制字段(object from, object to, Type stop, Dictionary<object, object> map)
        {
            // Unity's serialisation copies only public or [SerializeField] fields, but here
            // private fields, readonly fields and auto-property backing fields are copied as well.
            for (Type t = from.GetType(); t != stop && t != typeof(object) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsDefined(typeof(NonSerializedAttribute))) f.SetValue(to, F_映射(f.GetValue(from), map));
        }

        /// <summary>Inner objects map to their clones; lists, arrays, sets, dictionaries and the game's plain objects are copied
        /// (as Unity's serialisation would), everything else is kept.</summary>
        static object F_映射(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            // Shared plain objects and cycles stay shared through the map; Unity's serialisation
            // writes plain objects inline without [SerializeReference], so shared ones become
            // separate copies there.
            if (map.TryGetValue(v, out object n)) return n;
            Type t = v.GetType();
            if (v is Object || v is Delegate || v is Type) return v;
            if (v is Array a && a.Rank == 1)
            {
                var na = (Array)a.Clone();
                map[v] = na;
                for (int i = 0; i < na.Length; i++) na.SetValue(F_映射(na.GetValue(i), map), i);
                return na;
            }
            bool system = t.Namespace != null && t.Namespace.StartsWith("System");
            // Dictionaries and sets are copied too, though Unity does not serialise them, and its
            // clone keeps whatever the field initialiser made.
            if (system && v is IEnumerable e && t.GetConstructor(Type.EmptyTypes) != null)
            {
                object copy = Activator.CreateInstance(t);
                MethodInfo add = t.GetMethod("Add", t.IsGenericType ? t.GetGenericArguments() : new[] { typeof(object) });
                if (!(v is IDictionary) && add == null) return v;
                map[v] = copy;
                if (v is IDictionary d) foreach (DictionaryEntry de in d) ((IDictionary)copy).Add(F_映射(de.Key, map), F_映射(de.Value, map));
                else foreach (object x in e) add.Invoke(copy, new[] { F_映射(x, map) });
                return copy;
            }
            if (system || t.Assembly == typeof(Object).Assembly) return v;
            object c = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
            map[v] = c;
            F_复制字段(v, c, typeof(object), map);
            return c;
        }
    }
}
