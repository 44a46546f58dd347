/*
 * Value type describing a tile by kind, color, count and probability, serialized by protobuf.
 */
using System;
using ProtoBuf;

namespace ProtoBufClientData
{
	[System.Serializable]
	[ProtoContract]
	public struct TileInfo
	{
		[ProtoMember(1)]
		public int kind;

		[ProtoMember(2)]
		public int color;

		[ProtoMember(3)]
		public byte count;

		[ProtoMember(4)]
		public int probability;

		/// <summary>
		/// Probability defaults to 0 when omitted.
		/// </summary>
		public TileInfo(int kind, int color, byte count, int probability = 0)
		{
			this.kind = kind;
			this.color = color;
			this.count = count;
			this.probability = probability;
		}
	}
}
