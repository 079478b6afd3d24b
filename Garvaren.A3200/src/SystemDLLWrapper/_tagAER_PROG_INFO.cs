/*
 * Native program-information record, packed on 2-byte boundaries to match the unmanaged layout. It
 * holds program-wide status and size counts, then a fixed block of 32 per-task line positions,
 * then the program's number, handle and file details.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Each entry is three ints, 12 bytes, so the Task block takes 384 bytes inline.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_PROG_INFOTask
    {
        
        public int dwCurrentLine960;
        
        public int dwCurrentLineUser;
        
        public int dwCurrentQueueLines;
    }
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_PROG_INFO
    {
        
        public tagAER_PROG_STATUS Status;
        
        public int dwNumLines960;
        
        public int dwNumDoubles;
        
        public int dwNumTempDoubles;
        
        public int dwNumStrings;
        
        public int dwNumLabels;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public tagAER_PROG_INFOTask[] Task;
        
        public int dwProgNumber;
        
        public tagAER_PROG_HANDLE ProgHandle;
        
        public tagAER_PROG_FILE_INFO ProgFileInfo;
    }
}
