// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Net (LIVE network sessions), which MonoGame does
// not have. No session is ever found or opened; packets are read and written as BinaryReader and
// BinaryWriter do.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Xna.Framework.Net
{
    public class PacketReader : BinaryReader
    {
        public PacketReader() : base(new MemoryStream())
        {
        }
    }

    public class PacketWriter : BinaryWriter
    {
        public PacketWriter() : base(new MemoryStream())
        {
        }
    }

    public class NetworkSessionProperties
    {
    }

    public class NetworkSession
    {
        public IList<LocalNetworkGamer> LocalGamers { get; } = new List<LocalNetworkGamer>();
    }

    public class NetworkGamer
    {
        public bool IsLocal { get; internal set; }
    }

    public class LocalNetworkGamer : NetworkGamer
    {
        public void EnableSendVoice(NetworkGamer remoteGamer, bool enable)
        {
        }
    }

    public class NetworkSessionEndedEventArgs : EventArgs
    {
    }

    public class GamerLeftEventArgs : EventArgs
    {
        public NetworkGamer Gamer { get; internal set; }
    }

    public class GamerJoinedEventArgs : EventArgs
    {
        public NetworkGamer Gamer { get; internal set; }
    }
}
