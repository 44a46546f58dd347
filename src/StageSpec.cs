/*
 * Defines one stage for protobuf serialization: board size, move and score limits, star score
 * thresholds, clear conditions, spawn rules and preset layers for the board. The ProtoMember
 * numbers fix the wire format, so changing or reusing them breaks data that was serialized
 * earlier.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoBufClientData
{
	[System.Serializable]
	[ProtoContract]
	public class StageSpec
	{
		[ProtoMember(1)]
		public int Number;
		[ProtoMember(2)]
		public int Column;
		[ProtoMember(3)]
		public int Row;
		[ProtoMember(4)]
		public int MoveLimit;
		[ProtoMember(5)]
		public int ScoreLimit;
		[ProtoMember(6)]
		public int TileWidth = 100;
		[ProtoMember(7)]
		public int TileHeight = 100;
		[ProtoMember(8)]
		public int Star1Score;
		[ProtoMember(9)]
		public int Star2Score;
		[ProtoMember(10)]
		public int Star3Score;
		[ProtoMember(11)]
		public int StarMaxScore;

		/// <summary>
		/// This field and the collection fields below have no initializer, so they stay null unless
		/// they are assigned or present in the data.
		/// </summary>
		[ProtoMember(12)]
		public ClearCondition clearCondition;

		[ProtoMember(13)]
		public List<TileInfo> SpawnableTileInfos;
		[ProtoMember(14)]
		public Dictionary<int, List<int>> SpawnableTileInfoIndexByColumn;
		[ProtoMember(15)]
		public List<TileLimit> SpawnTileLimits;

		[ProtoMember(16)]
		public List<TileInfo> MagicHatTileInfos;


		/// <summary>
		/// Each preset holds one byte per entry, so every stored value is limited to 0..255.
		/// </summary>
		[ProtoMember(17)]
		public byte[] TileKindPreset;
		[ProtoMember(18)]
		public byte[] TileColorPreset;
		[ProtoMember(19)]
		public byte[] TileCountPreset;

		[ProtoMember(20)]
		public byte[] TileWrapperPreset;
		[ProtoMember(21)]
		public byte[] TileWrapperCountPreset;

		[ProtoMember(22)]
		public List<Portal> PortalList;

		[ProtoMember(23)]
		public List<MultiTile> MultiTiles;

		[ProtoMember(24)]
		public byte[] TileUnderlayPreset;
		[ProtoMember(25)]
		public byte[] TileUnderlayCountPreset;
		[ProtoMember(26)]
		public List<UnderlayObjectData> UnderlayObjects;
	}
}
