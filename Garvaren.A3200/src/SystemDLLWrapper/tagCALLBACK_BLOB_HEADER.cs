/*
 * Four-byte native header made of two 16-bit fields, a type and a size.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCALLBACK_BLOB_HEADER
    {
        
        public short wType;
        
        public short wSize;
    }
}
