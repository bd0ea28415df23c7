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

    /// <summary>Records the state last played; plays nothing.</summary>
    public class Animator : Behaviour
    {
        AnimatorStateInfo _state;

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

        public void SetBool(string name, bool value) { }
        public void SetFloat(int id, float value) { }
    }
}
