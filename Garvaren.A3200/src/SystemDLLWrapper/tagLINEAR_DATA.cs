/*
 * Native linear move data: a 16-bit type, an int mode at offset 2, two 24-byte speed blocks and a
 * 796-byte target block.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagLINEAR_DATA
    {
        
        public short wMType;
        
        public int dwMode;
        
        public tagDOUBLE_DATA FSpeed;
        
        public tagDOUBLE_DATA ESpeed;
        
        public tagAXISPOINT_DATA Target;
    }
}
