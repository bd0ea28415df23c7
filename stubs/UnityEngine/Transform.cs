// Stand-in for the Unity engine, not a rebuild: parent/children, position and scale (no rotation).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> _children = new List<Transform>();
        internal Vector3 _localPosition;
        internal Vector3 _localScale = new Vector3(1, 1, 1);

        public Transform parent { get => _parent; set => SetParent(value); }
        public int childCount => _children.Count;
        public Transform GetChild(int index) => _children[index];
        public Transform root => _parent == null ? this : _parent.root;

        public Vector3 localPosition { get => _localPosition; set => _localPosition = value; }
        public Vector3 localScale { get => _localScale; set => _localScale = value; }

        public Vector3 lossyScale => _parent == null ? _localScale : F_乘(_parent.lossyScale, _localScale);

        public Vector3 position
        {
            // World position applies the parent's scale but no rotation; in Unity a rotated parent
            // also turns the child's offset.
            get => _parent == null ? _localPosition : _parent.position + F_乘(_parent.lossyScale, _localPosition);
            set => _localPosition = _parent == null ? value : F_除(value - _parent.position, _parent.lossyScale);
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == _parent) return;
            Vector3 pos = position, scale = lossyScale;
            bool before = gameObject.activeInHierarchy;
            _parent?._children.Remove(this);
            _parent = parent;
            parent?._children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                _localScale = parent == null ? scale : F_除(scale, parent.lossyScale);
            }
            if (before != gameObject.activeInHierarchy) GameObject.F_传播(gameObject, !before, true);
        }

        static Vector3 F_乘(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        static Vector3 F_除(Vector3 a, Vector3 b) => new Vector3(F_除(a.x, b.x), F_除(a.y, b.y), F_除(a.z, b.z));
        static float F_除(float a, float b) => b == 0f ? 0f : a / b;
    }
}
