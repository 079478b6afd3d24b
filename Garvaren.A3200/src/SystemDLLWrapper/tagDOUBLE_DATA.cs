/*
 * A 16-bit type tag followed by 22 raw bytes, 24 bytes in all. Several native records here reuse
 * it as their value block.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagDOUBLE_DATA
    {
        
        public short wType;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=22)]
        public byte[] Datad;
    }
}
