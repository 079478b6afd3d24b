/*
 * A 16-bit type tag followed by 24 raw bytes, 26 bytes in all under 2-byte packing.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagMASK_DATA64
    {
        
        public short wType;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=24)]
        public byte[] Field2;
    }
}
