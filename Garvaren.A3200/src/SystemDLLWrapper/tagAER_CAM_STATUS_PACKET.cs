/*
 * Native cam status packet of two 32-bit fields, 8 bytes, in declaration order.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_CAM_STATUS_PACKET
    {
        
        public int dwSize;
        
        public int dwStatus;
    }
}
