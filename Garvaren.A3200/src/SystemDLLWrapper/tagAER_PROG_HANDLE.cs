/*
 * Native program handle holding only a 260-character inline name buffer, packed on single-byte
 * boundaries.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=1)]
    internal struct tagAER_PROG_HANDLE
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=260)]
        public string szName;
    }
}
