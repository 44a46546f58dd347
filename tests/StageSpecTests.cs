/*
 * xUnit tests that pin how protobuf-net reads and writes StageSpecInfo and its member types. They
 * cover a full round trip compared through JSON dumps, the values that absent fields take, and
 * hand-built wire bytes that fix each field number. They also cover the key packing in
 * ClearCondition and the cell check in Portal.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using ProtoBuf;
using Xunit;

namespace ProtoBufClientData.Tests
{
	public class StageSpecTests
	{
		/// <summary>
		/// IncludeFields makes public fields count as well as properties, so state kept in fields
		/// is not silently left out of the comparison.
		/// </summary>
		static string Dump(object value)
		{
			return JsonSerializer.Serialize(value, new JsonSerializerOptions { IncludeFields = true });
		}

		[Fact]
		public void StageSetRoundTripsEveryValue()
		{
			// Every member gets a distinct non-default value, so a dropped or renumbered field
			// changes the dump. Each preset array has 6 bytes, which is Column 3 times Row 2.
			var full = new StageSpec
			{
				Number = 12, Column = 3, Row = 2, MoveLimit = 25, ScoreLimit = 9000, TileWidth = 80, TileHeight = 90,
				Star1Score = 1000, Star2Score = 2000, Star3Score = 3000, StarMaxScore = 4000,
				clearCondition = new ClearCondition(),
				SpawnableTileInfos = new List<TileInfo> { new TileInfo(1, 2, 3, 40), new TileInfo(4, 5, 6, 60) },
				SpawnableTileInfoIndexByColumn = new Dictionary<int, List<int>> { { 0, new List<int> { 0, 1 } }, { 2, new List<int> { 1 } } },
				SpawnTileLimits = new List<TileLimit> { new TileLimit { kind = 1, color = 2, maxInBoard = 3, maxInStage = 4 }, new TileLimit { kind = 5, color = 6, maxInBoard = 7, maxInStage = 8 } },
				MagicHatTileInfos = new List<TileInfo> { new TileInfo(7, 8, 9), new TileInfo(10, 11, 255, 5) },
				TileKindPreset = new byte[] { 1, 2, 3, 4, 5, 6 },
				TileColorPreset = new byte[] { 6, 5, 4, 3, 2, 1 },
				TileCountPreset = new byte[] { 0, 1, 0, 1, 0, 1 },
				TileWrapperPreset = new byte[] { 2, 0, 2, 0, 2, 0 },
				TileWrapperCountPreset = new byte[] { 3, 3, 0, 0, 3, 3 },
				PortalList = new List<Portal> { new Portal { PortalType = Portal.Type.In, ID = 1, Row = 0, Column = 1 }, new Portal { PortalType = Portal.Type.Out, ID = 1, Row = 1, Column = 2 } },
				MultiTiles = new List<MultiTile> { new MultiTile { ID = 1, Count = 2, TopLeftRow = 0, TopLeftColumn = 0, BottomRightRow = 1, BottomRightColumn = 1 }, new MultiTile { ID = 2, Count = 3, TopLeftRow = 0, TopLeftColumn = 1, BottomRightRow = 1, BottomRightColumn = 2 } },
				TileUnderlayPreset = new byte[] { 9, 9, 0, 0, 9, 9 },
				TileUnderlayCountPreset = new byte[] { 1, 1, 0, 0, 1, 1 },
				UnderlayObjects = new List<UnderlayObjectData> { new UnderlayObjectData { ID = 1, TopLeftRow = 0, TopLeftColumn = 0, BottomRightRow = 1, BottomRightColumn = 0, SizeID = 2, SpriteID = 3 }, new UnderlayObjectData { ID = 2, TopLeftRow = 0, TopLeftColumn = 2, BottomRightRow = 1, BottomRightColumn = 2, SizeID = 4, SpriteID = 5 } },
			};
			full.clearCondition.m_clearConditionDictionary.Add(ClearCondition.GetKey(3, 7), 20);
			full.clearCondition.m_clearConditionDictionary.Add(ClearCondition.GetKey(4, 0), 5);
			// The second stage sets only Number, Column and Row, so the round trip also covers
			// members left unset.
			var info = new StageSpecInfo { version = 5, Specs = new List<StageSpec> { full, new StageSpec { Number = 13, Column = 9, Row = 8 } } };

			var stream = new MemoryStream();
			Serializer.Serialize(stream, info);
			// The stream must be rewound here, or Deserialize would start at the end and read
			// nothing.
			stream.Position = 0;
			var loaded = Serializer.Deserialize<StageSpecInfo>(stream);

			// Comparing the JSON text checks every member's value without relying on the types'
			// Equals.
			Assert.Equal(Dump(info), Dump(loaded));
		}

		[Fact]
		public void AbsentDataTakesTheDocumentedDefaults()
		{
			// An empty stream still yields an instance, but no list is created for Specs.
			Assert.Null(Serializer.Deserialize<StageSpecInfo>(new MemoryStream()).Specs);

			// field 1 (Specs) holding one stage that carries only field 1, Number = 7
			var stage = Serializer.Deserialize<StageSpecInfo>(new MemoryStream(new byte[] { 0x0A, 0x02, 0x08, 0x07 })).Specs[0];

			Assert.Equal(7, stage.Number);
			Assert.Null(stage.clearCondition);
			// An absent TileWidth or TileHeight comes back as 100, not 0, while an absent
			// clearCondition stays null.
			Assert.Equal(100, stage.TileWidth);
			Assert.Equal(100, stage.TileHeight);
		}

		[Fact]
		public void FieldNumbersAreTheWireFormat()
		{
			// field 1 = 5, field 2 = 3
			var bytes = new byte[] { 0x08, 0x05, 0x10, 0x03 };

			// The same bytes are read as two types. 0x08 is field 1 as a varint and 0x10 is field
			// 2, so field 2 must land in Count for MultiTile but in TopLeftRow for
			// UnderlayObjectData.
			var multiTile = Serializer.Deserialize<MultiTile>(new MemoryStream(bytes));
			var underlay = Serializer.Deserialize<UnderlayObjectData>(new MemoryStream(bytes));

			Assert.Equal((5, 3, 0), (multiTile.ID, multiTile.Count, multiTile.TopLeftRow));
			Assert.Equal((5, 3, 0), (underlay.ID, underlay.TopLeftRow, underlay.TopLeftColumn));

			var stream = new MemoryStream();
			// Out is written as field 1 with value 1, and the members left at zero add no bytes,
			// so the output is exactly two bytes.
			Serializer.Serialize(stream, new Portal { PortalType = Portal.Type.Out });
			Assert.Equal(new byte[] { 0x08, 0x01 }, stream.ToArray());
		}

		[Fact]
		public void ClearConditionKeysSplitBackIntoKindAndColour()
		{
			var key = ClearCondition.GetKey(3, 7);

			Assert.Equal(3, ClearCondition.GetKind(key));
			Assert.Equal(7, ClearCondition.GetColorInfo(key));

			var condition = new ClearCondition();
			condition.m_clearConditionDictionary.Add(key, 20);
			// Clear must empty the dictionary that Add filled.
			condition.Clear();
			Assert.Empty(condition.m_clearConditionDictionary);
		}

		[Fact]
		public void PortalIsLocatedInItsOwnCellOnly()
		{
			// The swapped pair (5, 2) and the neighbouring cells one step away on each axis must
			// all fail, so row and column are checked separately.
			var portal = new Portal { Row = 2, Column = 5 };

			Assert.True(portal.IsLocatedIn(2, 5));
			Assert.False(portal.IsLocatedIn(5, 2));
			Assert.False(portal.IsLocatedIn(2, 4));
			Assert.False(portal.IsLocatedIn(1, 5));
		}
	}
}
