// Stand-in for UNET's BasicResponseDelegate: a match-making answer.
namespace UnityEngine.Networking.Match
{
    public delegate void BasicResponseDelegate(bool success, string extendedInfo);
}
