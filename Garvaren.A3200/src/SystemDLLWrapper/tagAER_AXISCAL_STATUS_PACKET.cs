/*
 * Four consecutive 32-bit fields, 16 bytes in all, matching a native packet that names a master
 * axis and a corrected axis.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_AXISCAL_STATUS_PACKET
    {
        
        public int dwSize;
        
        public int dwStatus;
        
        public int iMasterAxis;
        
        public int iCorrectedAxis;
    }
}
