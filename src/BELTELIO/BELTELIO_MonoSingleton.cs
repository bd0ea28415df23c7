using UnityEngine;

namespace BELTELIO
{
    /// <summary>
    /// One live instance of T: the one in the scene, else a new GameObject carrying T.
    /// </summary>
    public class BELTELIO_MonoSingleton<T> : MonoBehaviour where T : BELTELIO_MonoSingleton<T>
    {
        static T _Instance;

        public static T Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = FindObjectOfType<T>();
                }
                if (_Instance == null)
                {
                    _Instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return _Instance;
            }
        }

        protected virtual void Awake()
        {
            if (_Instance == null)
            {
                _Instance = (T)this;
            }
        }
    }

    /// <summary>
    /// Base MonoBehaviour of the framework.
    /// </summary>
    public class MonoBase : MonoBehaviour
    {
    }
}
