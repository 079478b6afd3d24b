/*
 * One native cam point with four coefficients. 2-byte packing puts dMasterPos at offset 4 rather
 * than 8, giving 52 bytes in all.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_CAM_GETPOINT
    {
        
        public int dwType;
        
        public double dMasterPos;
        
        public double dSlavePos;
        
        public double dCoeffA;
        
        public double dCoeffB;
        
        public double dCoeffC;
        
        public double dCoeffD;
    }
}
