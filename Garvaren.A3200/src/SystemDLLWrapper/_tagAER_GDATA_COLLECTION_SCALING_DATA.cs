/*
 * Mirrors a native scaling record byte for byte: one system scale factor, then a fixed block of 32
 * per-axis entries, all packed on 2-byte boundaries.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_GDATA_COLLECTION_SCALING_DATASystem
    {
        
        public double dSecondaryUnitsScaleFactor;
    }
    
    /// <summary>
    /// Each entry is 44 bytes (an 8-byte double, a 4-byte int and 32 one-byte characters), so the
    /// Axis block fills 1408 bytes after the 8-byte System part.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_GDATA_COLLECTION_SCALING_DATAAxis
    {
        
        public double dCountsPerUnit;
        
        public int dwAxisType;
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=32)]
        public string szAxisName;
    }
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_GDATA_COLLECTION_SCALING_DATA
    {
        
        public tagAER_GDATA_COLLECTION_SCALING_DATASystem System;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public tagAER_GDATA_COLLECTION_SCALING_DATAAxis[] Axis;
    }
}
