/*
 * Mirrors a native drive-description record: ten 32-bit ints followed by a 256-byte ANSI name, 40
 * + 256 = 296 bytes laid out in sequential order.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential)]
    internal struct AerDriveInfo
    {
        public int HardWareType;
        public int ChannelNumber;
        public int NodeID;
        public int VersionMajor;
        public int VersionMinor;
        public int VersionPatch;
        public int VersionBuild;
        public int NumAxes;
        public int AxisMask;
        public int IOBoardPresent;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x100)]
        public string DriveTypeName;
    }
}
