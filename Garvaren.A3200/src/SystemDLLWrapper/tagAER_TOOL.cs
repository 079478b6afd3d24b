/*
 * Native tool-table entry: flag and number ints, seven doubles, then a 32-character inline name.
 * 2-byte packing puts the first double at offset 8 and the name at offset 64.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_TOOL
    {
        
        public int mFlags;
        
        public int dwToolNumber;
        
        public double dCutterRadius;
        
        public double dCutterLength;
        
        public double dCutterWear;
        
        public double dOffsetX;
        
        public double dOffsetY;
        
        public double dFWord;
        
        public double dSWord;
        
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=32)]
        public string szName;
    }
}
