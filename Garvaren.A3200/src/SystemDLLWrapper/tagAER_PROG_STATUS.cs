/*
 * Native program status: two int task fields, then four raw bytes kept undecoded, 12 bytes in all.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_PROG_STATUS
    {
        
        public int TasksAssociated;
        
        public int TasksActive;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] Field3;
    }
}
