/*
 * Two inline tables of ten ints each, client numbers then event numbers, so dwEventNum starts at
 * offset 40.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCOMMSERVICE_REGISTERED_INTERRUPT_INFO
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=10)]
        public int[] dwClientNum;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=10)]
        public int[] dwEventNum;
    }
}
