/*
 * Records a protobuf-serialized portal cell, with its In or Out type, an ID, and its row and
 * column.
 */
using System;
using ProtoBuf;

namespace ProtoBufClientData
{
    [Serializable]
    [ProtoContract]
	public class Portal
	{
		public enum Type
        {
            In,
            Out,
        }
        [ProtoMember(1)]
		public Portal.Type PortalType;
        [ProtoMember(2)]
		public int ID;
        [ProtoMember(3)]
		public int Row;
        [ProtoMember(4)]
		public int Column;

		/// <summary>
		/// Returns true only when both row and column match exactly.
		/// </summary>
		public bool IsLocatedIn(int row, int column)
		{
			if (Row == row && Column == column)
				return true;
			return false;
		}
	}
}
