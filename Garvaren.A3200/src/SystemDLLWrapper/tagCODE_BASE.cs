/*
 * Common 8-byte header of native code records: type and attribute bytes, a 16-bit size and an int
 * line number.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCODE_BASE
    {
        
        public byte bType;
        
        public byte bAttr;
        
        public short wSize;
        
        public int dwLineUser;
    }
}
