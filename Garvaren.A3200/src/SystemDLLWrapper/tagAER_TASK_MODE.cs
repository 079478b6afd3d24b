/*
 * Native task mode held as four raw bytes, left undecoded here.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_TASK_MODE
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] DW1;
    }
}
