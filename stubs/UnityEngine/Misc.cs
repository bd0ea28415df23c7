// stand-in for the Unity engine, not a rebuild
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    /// <summary>Empty: only named by a `using static`.</summary>
    public class GraphicsBuffer { }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>Keys joined by straight lines; clamped outside the first and last key.</summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) => this.keys = keys;

        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
            {
                Keyframe a = keys[i - 1], b = keys[i];
                if (time <= b.time) return b.time > a.time ? a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time) : b.value;
            }
            return keys[keys.Length - 1].value;
        }
    }
}

// A namespace with no type does not reach other assemblies: each holds one empty internal type.
namespace UnityEngine.Experimental.GlobalIllumination { internal static class Lightmapping { } }
namespace UnityEngine.AddressableAssets { internal static class Addressables { } }
namespace UnityEngine.ResourceManagement.AsyncOperations { internal struct AsyncOperationHandle { } }
namespace UnityEngine.U2D { internal class SpriteAtlas { } }
namespace UnityEngine.Accessibility { internal static class VisionUtility { } }
namespace UnityEngine.Tilemaps { internal class Tilemap { } }
