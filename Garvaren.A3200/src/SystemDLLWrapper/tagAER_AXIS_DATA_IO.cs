/*
 * Inline I/O block of four analog doubles followed by four 16-bit binary words, 40 bytes under
 * 2-byte packing.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_AXIS_DATA_IO
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=4)]
        public double[] AnalogIn;
        
        public short BinaryIn;
        
        public short BinaryOut;
        
        public short ExpBinaryIn;
        
        public short ExpBinaryOut;
    }
}
