/*
 * Protobuf-serialized limits for one tile kind and color: a maximum on the board and a maximum in
 * the stage.
 */
using System;
using ProtoBuf;

namespace ProtoBufClientData
{
	[System.Serializable]
	[ProtoContract]
	public struct TileLimit
	{
		[ProtoMember(1)]
		public int kind;
		[ProtoMember(2)]
		public int color;
		[ProtoMember(3)]
		public int maxInBoard;
		[ProtoMember(4)]
		public int maxInStage;
	}

}
