/*
 * Describes an underlay object covering a rectangle of cells from its top-left to its bottom-right
 * row and column, with an ID, a size ID and a sprite ID, serialized by protobuf.
 */
using System;
using ProtoBuf;

namespace ProtoBufClientData
{
    [System.Serializable]
    [ProtoContract]
    public class UnderlayObjectData
    {
        [ProtoMember(1)]
        public int ID;
        [ProtoMember(2)]
        public int TopLeftRow;
        [ProtoMember(3)]
        public int TopLeftColumn;
        [ProtoMember(4)]
        public int BottomRightRow;
        [ProtoMember(5)]
        public int BottomRightColumn;
        [ProtoMember(6)]
        public int SizeID;
        [ProtoMember(7)]
        public int SpriteID;
    }
}
