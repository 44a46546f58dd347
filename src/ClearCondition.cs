/*
 * Maps packed kind-and-color keys to integer values, serialized by protobuf, with static helpers
 * to build and split those keys.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoBufClientData
{
	[Serializable]
	[ProtoContract]
	public class ClearCondition
	{
		[ProtoMember(1)]
		public Dictionary<int, int> m_clearConditionDictionary = new Dictionary<int, int>();

		public void Clear()
		{
			m_clearConditionDictionary.Clear();
		}

		/// <summary>
		/// Kind 3 and color 5 give key 305, which splits back into 3 and 5 only while color stays
		/// within 0..99.
		/// </summary>
		public static int GetKey(int kind, int colorInfo)
		{
			return kind * 100 + colorInfo;
		}

		public static int GetKind(int key)
		{
			return key / 100;
		}

		public static int GetColorInfo(int key)
		{
			return key % 100;
		}
	}
}
