// Stand-in for the Unity engine's Random (math only), for running the project's nodes outside Unity.
using System;

namespace UnityEngine
{
    public static partial class Random
    {
        private static System.Random s_Rng;
        private static readonly object s_Lock = new object();

        static Random() { s_Rng = new System.Random(); }

        public static void InitState(int seed) { lock (s_Lock) s_Rng = new System.Random(seed); }

        private static double NextDouble() { lock (s_Lock) return s_Rng.NextDouble(); }

        // Inclusive of both ends: [0, 1].
        public static float value { get { lock (s_Lock) return (float)(s_Rng.Next(0, 16777217) / 16777216.0); } }

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;

        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive >= maxExclusive) return minInclusive;
            lock (s_Lock) return s_Rng.Next(minInclusive, maxExclusive);
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 p = new Vector3((float)(NextDouble() * 2.0 - 1.0), (float)(NextDouble() * 2.0 - 1.0), (float)(NextDouble() * 2.0 - 1.0));
                    if (p.sqrMagnitude <= 1f) return p;
                }
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                while (true)
                {
                    Vector2 p = new Vector2((float)(NextDouble() * 2.0 - 1.0), (float)(NextDouble() * 2.0 - 1.0));
                    if (p.sqrMagnitude <= 1f) return p;
                }
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 p = insideUnitSphere;
                    float sqr = p.sqrMagnitude;
                    if (sqr > 1e-6f) return p / (float)Math.Sqrt(sqr);
                }
            }
        }

        // Uniformly distributed rotation (Shoemake's method).
        public static Quaternion rotation
        {
            get
            {
                double u1 = NextDouble(), u2 = NextDouble() * 2.0 * Math.PI, u3 = NextDouble() * 2.0 * Math.PI;
                double a = Math.Sqrt(1.0 - u1), b = Math.Sqrt(u1);
                return new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)), (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3)));
            }
        }

        public static Quaternion rotationUniform => rotation;
    }
}
