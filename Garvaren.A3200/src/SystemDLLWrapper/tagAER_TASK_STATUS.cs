/*
 * Native task status kept as three raw four-byte blocks, 12 bytes in all. Each array must hold
 * four bytes to marshal back to native memory.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_TASK_STATUS
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] DW0;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] DW1;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] DW2;
    }
}
