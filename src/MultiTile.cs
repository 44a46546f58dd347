/*
 * Describes a protobuf-serialized tile spanning a rectangle of cells from its top-left to its
 * bottom-right row and column, along with an ID and a count.
 */
using System;
using ProtoBuf;

namespace ProtoBufClientData
{
    [Serializable]
    [ProtoContract]
    public class MultiTile
    {
        [ProtoMember(1)]
        public int ID;
        [ProtoMember(2)]
        public int Count;
        [ProtoMember(3)]
        public int TopLeftRow;
        [ProtoMember(4)]
        public int TopLeftColumn;
        [ProtoMember(5)]
        public int BottomRightRow;
        [ProtoMember(6)]
        public int BottomRightColumn;
    }
}
