// stand-in for the Unity engine, not a rebuild
namespace UnityEngine
{
    /// <summary>Placeholder asset: there are no clips.</summary>
    public class RuntimeAnimatorController : Object
    {
        public RuntimeAnimatorController(string name = "") => this.name = name;
    }

    public struct AnimatorStateInfo
    {
        public int shortNameHash;
        public bool IsName(string name) => Animator.StringToHash(name) == shortNameHash;
    }

    /// <summary>Records the state last played and its parameters; plays nothing.</summary>
    public class Animator : Behaviour
    {
        AnimatorStateInfo _state;
        readonly System.Collections.Generic.List<(int id, float v)> _params = new();

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        /// <summary>FNV-1a of the UTF-16 name: the same from run to run.</summary>
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name ?? "")
            {
                h = (h ^ (byte)c) * 16777619;
                h = (h ^ (byte)(c >> 8)) * 16777619;
            }
            return (int)h;
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
            Play(StringToHash(stateName), layer, normalizedTime);

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
            _state.shortNameHash = stateNameHash;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => _state;

        public void SetBool(string name, bool value) => Set(StringToHash(name), value ? 1f : 0f);
        public bool GetBool(string name) => Get(StringToHash(name)) != 0f;
        public void SetFloat(int id, float value) => Set(id, value);
        public float GetFloat(int id) => Get(id);

        void Set(int id, float v)
        {
            int i = _params.FindIndex(p => p.id == id);
            if (i < 0) _params.Add((id, v)); else _params[i] = (id, v);
        }

        float Get(int id) => _params.Find(p => p.id == id).v;
    }
}
