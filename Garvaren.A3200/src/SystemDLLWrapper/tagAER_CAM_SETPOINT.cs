/*
 * Native cam point without coefficients: an int then two doubles, 20 bytes, because packing leaves
 * no gap.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_CAM_SETPOINT
    {
        
        public int dwType;
        
        public double dMasterPos;
        
        public double dSlavePos;
    }
}
