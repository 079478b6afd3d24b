/*
 * Wraps one inline table of 256 packet counts, each an int, 1024 bytes in all.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_CODETYPE_COUNT
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=256)]
        public int[] ulNumPacketsPerCodeType;
    }
}
