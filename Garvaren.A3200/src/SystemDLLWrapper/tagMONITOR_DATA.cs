/*
 * Native monitor record, sequential with 2-byte packing. It holds an active flag and condition
 * words, the 50-byte condition, a destination pointer block, three 24-byte value blocks and a
 * trailing assignment code.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagMONITOR_DATA
    {
        
        public int bActive;
        
        public int dwCond;
        
        public int dwPrevCond;
        
        public tagCOND_DATA Cond;
        
        public _PTR_DATA DestPtr;
        
        public tagDOUBLE_DATA DestOnValue;
        
        public tagDOUBLE_DATA DestOffValue;
        
        public tagDOUBLE_DATA DestMode;
        
        public tagCODE_ASSIGN_DBL2 PreAssignDbl;
    }
}
