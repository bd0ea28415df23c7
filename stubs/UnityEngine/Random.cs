// stand-in for the Unity engine, not a rebuild
namespace UnityEngine
{
    /// <summary>Unity's Random: xorshift128, int Range excludes the max, float Range includes it.</summary>
    public static class Random
    {
        static uint s0, s1, s2, s3;

        /// <summary>
        /// Seeds 0 on first use, so every run repeats one sequence; Unity seeds its generator from
        /// a varying value at startup instead.
        /// </summary>
        static Random() => InitState(0);

        public static void InitState(int seed)
        {
            s0 = (uint)seed;
            s1 = s0 * 1812433253u + 1u;
            s2 = s1 * 1812433253u + 1u;
            s3 = s2 * 1812433253u + 1u;
        }

        static uint Next()
        {
            uint t = s0 ^ (s0 << 11);
            s0 = s1; s1 = s2; s2 = s3;
            return s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
        }

        public static float value => (Next() & 0x7FFFFFu) / 8388607f;

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;

        public static int Range(int minInclusive, int maxExclusive)
        {
            if (maxExclusive == minInclusive) return minInclusive;
            long span = (long)maxExclusive - minInclusive;
            long off = (long)(Next() % (ulong)System.Math.Abs(span));
            return (int)(span > 0 ? minInclusive + off : minInclusive - off);
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float ang = value * 2f * System.MathF.PI, r = System.MathF.Sqrt(value);
                return new Vector2(System.MathF.Cos(ang) * r, System.MathF.Sin(ang) * r);
            }
        }
    }
}
