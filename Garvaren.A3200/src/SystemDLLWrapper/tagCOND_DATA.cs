/*
 * Native condition: a 16-bit type, then two 24-byte value blocks, 50 bytes in all.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCOND_DATA
    {
        
        public short wType;
        
        public tagDOUBLE_DATA Data1;
        
        public tagDOUBLE_DATA Data2;
    }
}
