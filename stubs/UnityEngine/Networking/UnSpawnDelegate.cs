// Stand-in for UNET's UnSpawnDelegate: a client-side unspawn handler.
namespace UnityEngine.Networking
{
    public delegate void UnSpawnDelegate(GameObject spawned);
}
