/*
 * Native drive description, laid out in declaration order with 2-byte packing. It holds identity,
 * version and axis fields, a 255-character inline type name, then slot, channel and port fields.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_DRIVE_INFO
    {
        
        public int HardwareType;
        
        public int ChannelNumber;
        
        public int NodeID;
        
        public int VersionMajor;
        
        public int VersionMinor;
        
        public int VersionPatch;
        
        public int VersionBuild;
        
        public int NumAxes;
        
        public int AxisMask;
        
        public int IOBoardPresent;
        
        /// <summary>
        /// Marshalled as a fixed 255-character buffer, so a longer name is cut to 254 characters
        /// plus the terminator.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=255)]
        public string DriveTypeName;
        
        public int BackplaneSlot;
        
        public int NumChannels;
        
        public int PortNumber;
    }
}
