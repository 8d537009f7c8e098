// Stand-in for the Unity engine's navigation agent and hit record (UnityEngine.AI): fields only, no path finding.
namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0, LowQualityObstacleAvoidance = 1, MedQualityObstacleAvoidance = 2,
        GoodQualityObstacleAvoidance = 3, HighQualityObstacleAvoidance = 4
    }

    public partial class NavMeshAgent : Behaviour
    {
        public Vector3 destination { get; set; }
        public Vector3 nextPosition { get; set; }
        public Vector3 velocity { get; set; }
        /// <summary>
        /// desiredVelocity is read-only in Unity, where the agent works it out each frame; this
        /// stub lets it be set and never changes it itself.
        /// </summary>
        public Vector3 desiredVelocity { get; set; }
        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        public int avoidancePriority { get; set; } = 50;
    }

    public partial struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }
}
