/*
 * Holds an inline array of 0x65 (101) doubles, which is 808 bytes, marshalled by value with 8-byte
 * packing.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    internal struct ARC_SPLINE_BUFFER
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x65)]
        public double[] dBezierPathLength;
    }
}
