/*
 * A 16-bit type tag, then 794 uninterpreted bytes: the same 796-byte shape as the axis-point data.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCSPARM_DATA
    {
        
        public short wType;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=794)]
        public byte[] Data;
    }
}
