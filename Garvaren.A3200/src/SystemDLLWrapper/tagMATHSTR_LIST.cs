/*
 * Same shape as the double math list but with 1536 raw bytes, 1538 bytes in all.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagMATHSTR_LIST
    {
        
        public byte csType;
        
        public byte csSize;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=1536)]
        public byte[] Data;
    }
}
