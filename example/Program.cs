/*
 * Builds one 7x9 stage with three spawnable tile entries, an In/Out portal pair sharing ID 1 and a
 * single clear condition, then writes it with protobuf-net to the path in args[0]. It reads that
 * same file back and prints the version, board size, move limit, each clear condition and each
 * portal. The program needs at least one argument, because args[0] is used as the file path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using ProtoBufClientData;

// Saves a one-stage StageSpecInfo to the file named by the first argument, loads it back and prints it.
var stage = new StageSpec
{
	Number = 1, Column = 7, Row = 9, MoveLimit = 30,
	clearCondition = new ClearCondition(),
	SpawnableTileInfos = new List<TileInfo> { new TileInfo(1, 0, 1, 50), new TileInfo(1, 1, 1, 30), new TileInfo(1, 2, 1, 20) },
	PortalList = new List<Portal>
	{
		new Portal { PortalType = Portal.Type.In, ID = 1, Row = 0, Column = 3 },
		new Portal { PortalType = Portal.Type.Out, ID = 1, Row = 8, Column = 3 },
	},
};
// The dictionary key packs kind 2 and colour 5 into one value via GetKey, and 40 is the count
// printed later.
stage.clearCondition.m_clearConditionDictionary[ClearCondition.GetKey(2, 5)] = 40;

// File.Create overwrites any existing file, and the using block closes it before the same path is
// reopened for reading.
using (var file = File.Create(args[0]))
	Serializer.Serialize(file, new StageSpecInfo { version = 1, Specs = new List<StageSpec> { stage } });

StageSpecInfo loaded;
using (var file = File.OpenRead(args[0]))
	loaded = Serializer.Deserialize<StageSpecInfo>(file);

Console.WriteLine($"version {loaded.version}");
foreach (var spec in loaded.Specs)
{
	Console.WriteLine($"stage {spec.Number}: {spec.Column}x{spec.Row}, {spec.MoveLimit} moves");
	// GetKind and GetColorInfo split the key built by GetKey back into the two parts that were
	// passed in.
	foreach (var condition in spec.clearCondition.m_clearConditionDictionary)
		Console.WriteLine($"  clear: kind {ClearCondition.GetKind(condition.Key)}, colour {ClearCondition.GetColorInfo(condition.Key)}, count {condition.Value}");
	// PortalType is an enum, so interpolation prints its member name, such as In or Out.
	foreach (var portal in spec.PortalList)
		Console.WriteLine($"  portal {portal.PortalType} {portal.ID} at row {portal.Row}, column {portal.Column}");
}
