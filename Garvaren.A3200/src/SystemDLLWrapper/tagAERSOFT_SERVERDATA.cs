/*
 * Native server status snapshot, laid out in declaration order with 2-byte packing so that every
 * offset matches the unmanaged structure. It holds run, error, warning and reset state,
 * communication errors and memory counts. These are followed by a group of fixed 32-entry tables,
 * the interrupt mode, estimated processor load and a trailing embedded status block.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAERSOFT_SERVERDATA
    {
        
        /// <summary>
        /// Declared as int rather than bool, so the raw 32-bit value is kept.
        /// </summary>
        public int dwSmcIsRunning;
        
        public ErrorData dwSmcError;
        
        public ErrorData dwSmcWarning;
        
        public int dwSmcResetState;
        
        public tagAERSOFT_COMMERRORS ServerCommErrors;
        
        public int ulDynamicMemAllocatedBytes;
        
        public int ulShareMemAllocatedBytes;
        
        public int ulAddrXmitContextProgram;
        
        /// <summary>
        /// Each inline table holds exactly 32 entries in native memory. An array with fewer
        /// elements cannot be marshalled back to native.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public short[] usIDOf;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public short[] usChanOf;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public short[] usBackplaneSlot;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public short[] usNumChannels;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public int[] ulNumRecordsRcv;
        
        public int dwInterruptMode;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public int[] ulIsochRxAxisOrdering;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public int[] ulIsochRxAxisOrderingLive;
        
        public double dEstimatedProcessorUsageMin;
        
        public double dEstimatedProcessorUsageMax;
        
        public double dEstimatedProcessorUsageAvg;
        
        public tagAERSOFT_HYPERWIRE_STATUS HyperWireStatus;
    }
}
