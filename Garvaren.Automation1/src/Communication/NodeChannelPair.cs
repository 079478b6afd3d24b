/*
 * Associates a node number with a starting channel number. Both are unsigned and can be set only
 * by the constructor or internal code.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class NodeChannelPair
	{
		internal NodeChannelPair() { }

		public NodeChannelPair(System.UInt32 nodeNumber, System.UInt32 startingChannelNumber)
		{
			NodeNumber = nodeNumber;
			StartingChannelNumber = startingChannelNumber;
		}

		public System.UInt32 NodeNumber { get; internal set; }
		public System.UInt32 StartingChannelNumber { get; internal set; }
	}

}
