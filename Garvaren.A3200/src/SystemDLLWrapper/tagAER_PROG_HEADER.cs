/*
 * Native program header: seven int counts and sizes, 28 bytes, followed by the embedded 264-byte
 * file record. So tFileInfo begins at offset 28, and the total is 292 bytes.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_PROG_HEADER
    {
        
        public int dwNumLines960;
        
        public int dwSizeBytes;
        
        public int dwNumLabels;
        
        public int dwNumDoubles;
        
        public int dwNumTempDoubles;
        
        public int dwNumStrings;
        
        public int dwNumTempStrings;
        
        public tagAER_PROG_FILE_INFO tFileInfo;
    }
}
