/*
 * Mirrors a native compile-progress record in this exact sequential, 2-byte-packed order. It holds
 * a state code and state text, line positions, error and warning counts, the current file name and
 * timing ints.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Ansi)]
    internal struct AER_COMPILE_STATUS_DATA
    {
        [MarshalAs(UnmanagedType.I4)]
        public int dwState;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=30)]
        public string pszState;
        [MarshalAs(UnmanagedType.I4)]
        public int dwSourceLine;
        [MarshalAs(UnmanagedType.I4)]
        public int dwFileLine;
        [MarshalAs(UnmanagedType.I4)]
        public int dwNErrs;
        [MarshalAs(UnmanagedType.I4)]
        public int dwNWarns;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
        public string pszFile;
        [MarshalAs(UnmanagedType.I4)]
        public int ttime;
        /// <summary>
        /// An inline block of six 32-bit ints. When read from native memory, the array always has
        /// six elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
        public int[] times;
    }
}
