/*
 * Native assignment code: an 8-byte code header, a destination pointer block and a 634-byte math
 * list.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCODE_ASSIGN_DBL2
    {
        
        public tagCODE_BASE Base;
        
        public _PTR_DATA DestPtr;
        
        public tagMATHDBL_LIST Stack;
    }
}
