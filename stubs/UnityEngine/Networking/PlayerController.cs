// Stand-in for UNET's PlayerController: one player object of a connection.
namespace UnityEngine.Networking
{
    public partial class PlayerController
    {
        public GameObject gameObject;
    }
}
