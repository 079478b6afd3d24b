/*
 * Mirrors a native compile-error record: an embedded ErrorData, four 32-bit ints and an inline
 * ANSI file name of 0x104 (260) bytes, laid out sequentially with 2-byte packing.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Ansi)]
    internal struct AER_COMPILE_ERROR_DATA
    {
        public ErrorData dwCode;
        [MarshalAs(UnmanagedType.I4)]
        public int dwSourceLine;
        [MarshalAs(UnmanagedType.I4)]
        public int dwFileLine;
        [MarshalAs(UnmanagedType.I4)]
        public int dwSpare0;
        [MarshalAs(UnmanagedType.I4)]
        public int dwSpare1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x104)]
        public string pszFile;
    }
}
