// Stand-in for UNET's DataResponseDelegate: a match-making answer with data.
namespace UnityEngine.Networking.Match
{
    public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);
}
