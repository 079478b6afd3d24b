/*
 * Native parameter description: a 60-character inline name, then min, max and default doubles and
 * attribute words. With 2-byte packing, fdMin sits at offset 60 directly after the name.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_PARM_INFO
    {
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=60)]
        public string szName;
        
        public double fdMin;
        
        public double fdMax;
        
        public int dwAttr;
        
        public int dwDisplayAttr;
        
        public double fdDefault;
        
        public int dwDisplaySubGroup;
    }
}
