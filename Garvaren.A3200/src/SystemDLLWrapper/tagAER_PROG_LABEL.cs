/*
 * Native label name: a single 32-character inline buffer with byte packing. Longer names are cut
 * to 31 characters.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=1)]
    internal struct tagAER_PROG_LABEL
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=32)]
        public string szName;
    }
}
