// Stand-in for the Unity engine's Rigidbody: the body's fields; forces change its velocity at once (no simulation).
namespace UnityEngine
{
    public partial class Rigidbody : Component
    {
        const float FixedStep = 0.02f;

        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }
        public Vector3 centerOfMass { get; set; }
        public Vector3 inertiaTensor { get; set; } = Vector3.one;
        public Quaternion inertiaTensorRotation { get; set; } = Quaternion.identity;
        public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

        /// <summary>Pushes the body away from the explosion point (lowered by the upwards modifier); the force
        /// falls off linearly to zero at the radius, and a radius of 0 applies it in full.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            Vector3 offset = worldCenterOfMass - from;
            float distance = offset.magnitude;
            if (explosionRadius > 0f && distance > explosionRadius) return;
            float force = explosionRadius > 0f ? explosionForce * (1f - distance / explosionRadius) : explosionForce;
            Vector3 f = (distance > 0f ? offset / distance : Vector3.up) * force;
            switch (mode)
            {
                case ForceMode.Impulse: velocity += f / mass; break;
                case ForceMode.VelocityChange: velocity += f; break;
                case ForceMode.Acceleration: velocity += f * FixedStep; break;
                default: velocity += f / mass * FixedStep; break;
            }
        }
    }
}
