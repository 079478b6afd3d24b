/*
 * Native signal-log setup: record count, point count and sample time, then 1024 inline records.
 * The array cannot marshal to native memory with fewer than 1024 entries.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    internal struct tagSIGNALLOG_CONFIGURATION
    {
        
        public int NumberOfRecords;
        
        public int NumberOfPoints;
        
        public int SampleTimeMilliseconds;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=1024)]
        public DATACOLLECTION_RECORD[] Records;
    }
}
