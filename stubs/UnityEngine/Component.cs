// Stand-in for the Unity engine, not a rebuild: components and behaviours.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject.transform;
        public override string name { get => _gameObject.name; set => _gameObject.name = value; }

        public T GetComponent<T>() => _gameObject.GetComponent<T>();
        public bool TryGetComponent<T>(out T component) => _gameObject.TryGetComponent(out component);
        public T GetComponentInParent<T>() => _gameObject.GetComponentInParent<T>();
        public bool CompareTag(string tag) => _gameObject.CompareTag(tag);
        public void SendMessage(string methodName) => _gameObject.SendMessage(methodName);
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                // Disabling a collider only renews its contact id here; Unity can also send exit
                // messages at this point.
                if (!value && this is Collider2D col) col.F_断开();
                if (this is MonoBehaviour mb && _gameObject != null && _gameObject.activeInHierarchy)
                {
                    if (value) mb.F_激活(); else mb.F_停用();
                }
            }
        }
    }
}
