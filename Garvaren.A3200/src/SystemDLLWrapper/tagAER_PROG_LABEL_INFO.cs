/*
 * Pairs a 32-byte inline label with an int line number that sits at offset 32.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_PROG_LABEL_INFO
    {
        
        public tagAER_PROG_LABEL Label;
        
        public int dwLine960;
    }
}
