// Stand-in for the Unity engine's ParticleSystem: a list of live particles, its main module and play state
// (no simulation: particles stay until cleared or replaced).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class ParticleSystem : Component
    {
        List<Particle> live = new List<Particle>();
        MinMaxCurve startSpeedCurve = new MinMaxCurve(5f);
        int maxParticleCount = 1000;
        bool playing;

        public MainModule main { get { return new MainModule(this); } }
        public int particleCount { get { return live.Count; } }
        public bool isPlaying { get { return playing; } }

        ParticleSystem[] Systems(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }

        public void Play(bool withChildren = true) { foreach (ParticleSystem ps in Systems(withChildren)) ps.playing = true; }
        public void Stop(bool withChildren = true) { foreach (ParticleSystem ps in Systems(withChildren)) ps.playing = false; }
        public void Clear(bool withChildren = true) { foreach (ParticleSystem ps in Systems(withChildren)) ps.live.Clear(); }

        /// <summary>True while the system (or a child) plays or still has particles.</summary>
        public bool IsAlive(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (ps.playing || ps.live.Count > 0) return true;
            }
            return false;
        }

        /// <summary>Adds particles at the system's position, up to maxParticles.</summary>
        public void Emit(int count)
        {
            for (int i = 0; i < count && live.Count < maxParticleCount; i++) live.Add(new Particle { position = transform.position });
        }

        /// <summary>Copies the live particles, oldest first, into the array; returns how many were copied.</summary>
        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, live.Count);
            live.CopyTo(0, particles, 0, n);
            return n;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            live.Clear();
            for (int i = 0; i < size && i < particles.Length && i < maxParticleCount; i++) live.Add(particles[i]);
        }

        internal override Component CloneComponent()
        {
            ParticleSystem copy = (ParticleSystem)base.CloneComponent();
            copy.live = new List<Particle>(live);
            return copy;
        }

        public partial struct Particle
        {
            public Vector3 position { get; set; }
            /// <summary>The rotation in degrees about each axis.</summary>
            public Vector3 rotation3D { get; set; }
        }

        public partial struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) { this.system = system; }

            public MinMaxCurve startSpeed { get { return system.startSpeedCurve; } set { system.startSpeedCurve = value; } }
            public int maxParticles { get { return system.maxParticleCount; } set { system.maxParticleCount = value; } }
        }

        public partial struct MinMaxCurve
        {
            public MinMaxCurve(float constant) : this() { mode = ParticleSystemCurveMode.Constant; constantMax = constant; }

            public MinMaxCurve(float min, float max) : this() { mode = ParticleSystemCurveMode.TwoConstants; constantMin = min; constantMax = max; }

            public MinMaxCurve(float multiplier, AnimationCurve curve) : this() { mode = ParticleSystemCurveMode.Curve; curveMultiplier = multiplier; curveMax = curve; }

            public ParticleSystemCurveMode mode { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public float curveMultiplier { get; set; }
            public AnimationCurve curveMax { get; set; }

            /// <summary>The value at the time (0..1 of the system's duration); the lerp factor goes from the lower to the upper constant.</summary>
            public float Evaluate(float time, float lerpFactor)
            {
                if (mode == ParticleSystemCurveMode.TwoConstants) return Mathf.Lerp(constantMin, constantMax, lerpFactor);
                return mode == ParticleSystemCurveMode.Constant ? constantMax : curveMax.Evaluate(time) * curveMultiplier;
            }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }
    }
}
