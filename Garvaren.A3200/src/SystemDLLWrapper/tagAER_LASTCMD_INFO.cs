/*
 * Native record of the most recent command exchange: index, axis, lengths, op and sub codes,
 * result and flags, packed on 2-byte boundaries.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_LASTCMD_INFO
    {
        
        public int dwIndex;
        
        public int iAxis;
        
        public int dwTranLen;
        
        public int dwRecvLen;
        
        public short wOpCode;
        
        public short wSubCode;
        
        public int dwCmdType;
        
        public ErrorData eRc;
        
        public int dwActualRecvLen;
        
        /// <summary>
        /// Default bool marshalling maps this to a 4-byte value, which keeps the following ints at
        /// their native offsets.
        /// </summary>
        public bool bWasResetting;
        
        public int dwSpare1;
        
        public int dwSpare2;
        
        public int dwSpare3;
    }
}
