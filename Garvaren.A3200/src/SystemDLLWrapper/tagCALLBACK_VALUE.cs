/*
 * Native callback record: a return-code pointer block, the callback type, an argument int and 1536
 * raw blob bytes. It is declared in the parent namespace.
 */
namespace Garvaren.A3200
{
    using System.Runtime.InteropServices;
    using Garvaren.A3200.SystemDLLWrapper;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCALLBACK_VALUE
    {
        
        public _PTR_DATA RetCode;
        
        public short wCallbackType;
        
        public int dwArgs;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=1536)]
        public byte[] byBlob;
    }
}
