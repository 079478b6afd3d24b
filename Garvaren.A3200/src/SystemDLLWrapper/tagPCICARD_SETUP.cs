/*
 * Five ints describing a PCI card's bus, device and function numbers and its identifiers, 20 bytes
 * with 4-byte packing.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    internal struct tagPCICARD_SETUP
    {
        
        public int dwPCIBusNumber;
        
        public int dwPCIDeviceNumber;
        
        public int dwPCIFunctionNumber;
        
        public int dwPCIDeviceID;
        
        public int dwPCIVendorID;
    }
}
