/*
 * Native math list: one type byte and one size byte, then 632 raw bytes, 634 bytes in all.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagMATHDBL_LIST
    {
        
        public byte csType;
        
        public byte csSize;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=632)]
        public byte[] Data;
    }
}
