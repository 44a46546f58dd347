/*
 * Top-level protobuf container holding the list of stage specs and a version number.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoBufClientData
{	
	[System.Serializable]
	[ProtoContract]
	public class StageSpecInfo
	{		
		[ProtoMember(1)]
		public List<StageSpec> Specs { get; set; }
		[ProtoMember(2)]
		public int version;
	}
}
