// Stand-in for UNET's PlayerController: one player object of a connection.
namespace UnityEngine.Networking
{
    public partial class PlayerController
    {
        public short playerControllerId = -1;
        public GameObject gameObject;

        public PlayerController() { }

        internal PlayerController(GameObject go, short playerControllerId)
        {
            gameObject = go;
            this.playerControllerId = playerControllerId;
        }
    }
}
