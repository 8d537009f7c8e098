// Stand-in for UNET's SpawnDelegate: a client-side spawn handler.
namespace UnityEngine.Networking
{
    public delegate GameObject SpawnDelegate(Vector3 position, NetworkHash128 assetId);
}
