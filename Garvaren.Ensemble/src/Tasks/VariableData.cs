/*
 * Holds one task variable's value, type, address, memory kind and name for marshaling.
 */
namespace Garvaren.Ensemble.Tasks
{
    using System;
    using System.Runtime.InteropServices;

    internal struct VariableData
    {
        public IntrinsicVal Value;
        public VarValueType Type;
        public int Address;
        public VarMemType MemType;
        /// <summary>
        /// Name keeps at most 127 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
        public string Name;
    }
}
