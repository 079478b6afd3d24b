/*
 * Native ellipse motion code, sequential with 2-byte packing. It holds the 8-byte header, one
 * inline 106-byte circular block, three 24-byte value blocks and the linear motion data.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCODE_MOTIONELLIPSE
    {
        
        public tagCODE_BASE Base;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=1)]
        public tagCIRCULAR_DATA[] Circular;
        
        public tagDOUBLE_DATA EllipseP;
        
        public tagDOUBLE_DATA EllipseQ;
        
        public tagDOUBLE_DATA EllipseR;
        
        public tagLINEAR_DATA Linear;
    }
}
