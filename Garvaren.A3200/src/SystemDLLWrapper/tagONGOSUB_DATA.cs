/*
 * Native on-gosub record: active flag, condition and priority, then a 260-byte byte-packed program
 * handle and a 32-byte label, ending with the assignment code.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagONGOSUB_DATA
    {
        
        public int bActive;
        
        public int dwCond;
        
        public tagCOND_DATA Cond;
        
        public int dwPriorityLevel;
        
        public tagAER_PROG_HANDLE Handle;
        
        public tagAER_PROG_LABEL Label;
        
        public tagCODE_ASSIGN_DBL2 PreAssignDbl;
    }
}
