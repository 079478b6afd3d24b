/*
 * Native memory report of six 64-bit byte counts, 48 bytes. Using long keeps each count as a full
 * 64-bit value.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_UTIL_EXTENDEDMEMINFO_PACKET
    {
        
        public long cbPoolMax;
        
        public long cbPoolMin;
        
        public long cbLargestAvailable;
        
        public long cbAllocated;
        
        public long cbAvailable;
        
        public long cbBorrowed;
    }
}
