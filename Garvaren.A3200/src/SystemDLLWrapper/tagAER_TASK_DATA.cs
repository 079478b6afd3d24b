/*
 * Native per-task record with 2-byte packing. It holds status and mode byte blocks, state,
 * call-depth and line counters, error and warning data, a persistence flag and the task's embedded
 * program-information record.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_TASK_DATA
    {
        
        public tagAER_TASK_STATUS Status;
        
        public tagAER_TASK_MODE Mode;
        
        public int dwTaskState;
        
        public int dwCallStackDepth;
        
        public int dwCurrentProgNumber;
        
        public int dwCurrentLine960;
        
        public int dwCurrentLineUser;
        
        public int dwCurrentPriorityLevel;
        
        public ErrorData TaskError;
        
        public ErrorData TaskWarning;
        
        public bool bProgramPersistent;
        
        public tagAER_PROG_INFO ProgInfo;
    }
}
