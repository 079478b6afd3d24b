/*
 * Pairs the echoed command value from a response with one 32-bit data word; both can be set only
 * inside the assembly.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class HyperWireCardResponse
	{
		internal HyperWireCardResponse() { }

		public HyperWireCardResponse(System.UInt32 commandEcho, System.UInt32 data)
		{
			CommandEcho = commandEcho;
			Data = data;
		}

		public System.UInt32 CommandEcho { get; internal set; }
		public System.UInt32 Data { get; internal set; }
	}

}
