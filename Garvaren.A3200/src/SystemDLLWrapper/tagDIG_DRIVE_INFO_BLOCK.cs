/*
 * Four consecutive 32-bit fields forming a 16-byte native drive information block.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    

    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 2)]
    internal struct tagDIG_DRIVE_INFO_BLOCK
    {

        public int dwOne;

        public int dwTwo;

        public int dwThree;

        public int dwFour;
    }
}
