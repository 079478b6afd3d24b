/*
 * Holds one 256-character inline buffer for a product key, packed on single-byte boundaries.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=1)]
    internal struct tagAER_REG_DEVICE_INFO
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=256)]
        public string szProductKey;
    }
}
