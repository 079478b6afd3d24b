/*
 * Mirrors a native block of per-task state so that it can be marshalled in one call. In exactly
 * this order, it holds nine 32-bit ints, a double, two embedded ErrorData records and four
 * fixed-size ANSI text buffers. With sequential layout and Pack=2, field order and types define
 * the native byte offsets, so reordering, adding or retyping any field shifts every later offset.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Ansi)]
    internal struct AER_ALL_TASK_DATA
    {
        [MarshalAs(UnmanagedType.I4)]
        public int dwTaskState;
        [MarshalAs(UnmanagedType.I4)]
        public int dwTaskMode;
        [MarshalAs(UnmanagedType.I4)]
        public int dwTaskStatus0;
        [MarshalAs(UnmanagedType.I4)]
        public int dwTaskStatus1;
        [MarshalAs(UnmanagedType.I4)]
        public int dwTaskStatus2;
        [MarshalAs(UnmanagedType.I4)]
        public int dwQueueStatus;
        [MarshalAs(UnmanagedType.I4)]
        public int dwExecutionMode;
        [MarshalAs(UnmanagedType.I4)]
        public int dwProgramLineNumber;
        [MarshalAs(UnmanagedType.I4)]
        public int dwMotionLineNumber;
        /// <summary>
        /// With Pack=2 the double sits right after the nine ints, at offset 9 × 4 = 36. Default
        /// packing would pad it to offset 40.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public double dMFO;
        public ErrorData TaskError;
        public ErrorData TaskWarning;
        /// <summary>
        /// Each ByValTStr field is an inline ANSI buffer, 0x100 (256) bytes for the paths and 260
        /// bytes for the handles. When read back, the text stops at the first null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x100)]
        public string szCurrentPgmPathProgram;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x100)]
        public string szCurrentPgmPathMotion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
        public string szCurrentPgmHandleProgram;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
        public string szCurrentPgmHandleMotion;
    }
}
