// Stand-in for UNET's ConnectionConfig: the channel list of a connection (channel id = index).
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public partial class ConnectionConfig
    {
        readonly List<QosType> channels = new List<QosType>();

        public byte AddChannel(QosType value)
        {
            channels.Add(value);
            return (byte)(channels.Count - 1);
        }

        public int ChannelCount { get { return channels.Count; } }
    }
}
