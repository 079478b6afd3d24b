/*
 * Native circular-move data, 106 bytes in all. Three flag bytes are followed by one padding byte,
 * so the short index pair starts at offset 4. Then come an offset short and two pairs of 24-byte
 * value blocks.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCIRCULAR_DATA
    {
        
        public byte byRotation;
        
        public byte byEllipse;
        
        public byte byisCCWCW;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=2)]
        public short[] mTargetIndx;
        
        public short mOffset;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=2)]
        public tagDOUBLE_DATA[] Target;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=2)]
        public tagDOUBLE_DATA[] Offset;
    }
}
