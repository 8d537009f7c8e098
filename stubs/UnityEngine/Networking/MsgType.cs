// Stand-in for UNET's MsgType: the built-in message type ids.
namespace UnityEngine.Networking
{
    public partial class MsgType
    {
        public const short ObjectDestroy = 1, Rpc = 2, ObjectSpawn = 3, Owner = 4, Command = 5, LocalPlayerTransform = 6,
            SyncEvent = 7, UpdateVars = 8, SyncList = 9, ObjectSpawnScene = 10, NetworkInfo = 11, SpawnFinished = 12,
            ObjectHide = 13, CRC = 14, LocalClientAuthority = 15, LocalChildTransform = 16, Fragment = 17,
            PeerClientAuthority = 18, InternalHighest = 31, Connect = 32, Disconnect = 33, Error = 34, Ready = 35,
            NotReady = 36, AddPlayer = 37, RemovePlayer = 38, Scene = 39, Animation = 40, AnimationParameters = 41,
            AnimationTrigger = 42, LobbyReadyToBegin = 43, LobbySceneLoaded = 44, LobbyAddPlayerFailed = 45,
            LobbyReturnToLobby = 46, ReconnectPlayer = 47, Highest = 47;
    }
}
