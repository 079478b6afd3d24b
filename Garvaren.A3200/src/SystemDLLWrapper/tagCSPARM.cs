/*
 * Two int parameters followed by 52 inline doubles, 424 bytes in all, with the values starting at
 * offset 8.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCSPARM
    {
        
        public int mCSParm1;
        
        public int mCSParm2;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=52)]
        public double[] fdValue;
    }
}
