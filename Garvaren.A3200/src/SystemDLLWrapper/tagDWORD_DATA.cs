/*
 * Same 24-byte shape as the double-value block: a 16-bit type and 22 raw data bytes.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagDWORD_DATA
    {
        
        public short wType;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=22)]
        public byte[] Data;
    }
}
