/*
 * A task-axis int followed by 32 inline doubles, 260 bytes in all, with fdValue starting at offset
 * 4.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAXISPOINT
    {
        
        public int mTaskAxis;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=32)]
        public double[] fdValue;
    }
}
