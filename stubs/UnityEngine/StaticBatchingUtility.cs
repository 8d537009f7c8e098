// Stand-in for the Unity engine's StaticBatchingUtility: marks the mesh renderers it would batch.
namespace UnityEngine
{
    public partial class StaticBatchingUtility
    {
        /// <summary>Batches the mesh renderers under the root, or every one in the scene when the root is null.</summary>
        public static void Combine(GameObject staticBatchRoot)
        {
            MeshRenderer[] renderers = staticBatchRoot != null ? staticBatchRoot.GetComponentsInChildren<MeshRenderer>() : Object.FindObjectsOfType<MeshRenderer>();
            foreach (MeshRenderer r in renderers)
            {
                if (r.GetComponent<MeshFilter>() != null && r.GetComponent<MeshFilter>().sharedMesh != null) r.isPartOfStaticBatch = true;
            }
        }
    }
}
