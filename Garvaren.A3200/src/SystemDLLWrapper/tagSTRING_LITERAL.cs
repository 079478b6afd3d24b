/*
 * One 188-character inline buffer with byte packing. Longer strings are cut to 187 characters.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=1)]
    internal struct tagSTRING_LITERAL
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=188)]
        public string sz;
    }
}
