/*
 * Native file record: a 256-character inline name buffer followed by two int stamps, 264 bytes
 * under 2-byte packing.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_PROG_FILE_INFO
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=256)]
        public string szFile;
        
        public int dwDate;
        
        public int dwTime;
    }
}
