// Stand-in for the Unity engine's Random (math only), for running the project's nodes outside Unity.
namespace UnityEngine
{
    public static partial class Random
    {
        private static System.Random s_Rng;
        private static readonly object s_Lock = new object();

        static Random() { s_Rng = new System.Random(); }

        // Inclusive of both ends: [0, 1].
        public static float value { get { lock (s_Lock) return (float)(s_Rng.Next(0, 16777217) / 16777216.0); } }

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;

        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive >= maxExclusive) return minInclusive;
            lock (s_Lock) return s_Rng.Next(minInclusive, maxExclusive);
        }
    }
}
