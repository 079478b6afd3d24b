/*
 * Wraps a command as an array of 32-bit words. Data_Length gives the word count, which is 0 by
 * default.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class HyperWireCardCommand
	{
		public System.UInt32[] Data { get; internal set; } = Array.Empty<System.UInt32>();

		internal HyperWireCardCommand() { }

		public HyperWireCardCommand(System.UInt32[] data)
		{
			Data = data;
		}

		internal System.Int32 Data_Length { get { return Data.Length; } }
	}

}
