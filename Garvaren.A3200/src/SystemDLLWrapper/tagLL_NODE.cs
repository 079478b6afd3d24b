/*
 * Native list node of three pointer-sized fields: 12 bytes in a 32-bit process and 24 bytes in a
 * 64-bit one.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    internal struct tagLL_NODE
    {
        
        public System.IntPtr data;
        
        public System.IntPtr prev;
        
        public System.IntPtr next;
    }
}
