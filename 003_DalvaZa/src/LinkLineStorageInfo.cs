/*
 * Serializable record of one link line: its id and the storage info of its nodes.
 */
using System;

namespace DalvaZa
{
	[Serializable]
	public struct LinkLineStorageInfo
	{
		public long _linkLineId;

		public NodeInLLStorageInfo[] _nodesInfo;
	}
}
