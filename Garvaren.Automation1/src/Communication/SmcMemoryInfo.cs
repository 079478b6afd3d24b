/*
 * Reports three unsigned memory counts together with an array of StringValue items.
 * MemoryItems_Length gives the item count, which is 0 until an array is supplied because the
 * default array is empty.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class SmcMemoryInfo
	{
		public Garvaren.Automation1.Communication.StringValue[] MemoryItems { get; internal set; } = Array.Empty<Garvaren.Automation1.Communication.StringValue>();

		internal SmcMemoryInfo() { }

		public SmcMemoryInfo(System.UInt32 freeLargestPage, System.UInt32 allocatedDynamic, System.UInt32 allocatedShared, Garvaren.Automation1.Communication.StringValue[] memoryItems)
		{
			FreeLargestPage = freeLargestPage;
			AllocatedDynamic = allocatedDynamic;
			AllocatedShared = allocatedShared;
			MemoryItems = memoryItems;
		}

		public System.UInt32 FreeLargestPage { get; internal set; }
		public System.UInt32 AllocatedDynamic { get; internal set; }
		public System.UInt32 AllocatedShared { get; internal set; }
		internal System.Int32 MemoryItems_Length { get { return MemoryItems.Length; } }
	}

}
