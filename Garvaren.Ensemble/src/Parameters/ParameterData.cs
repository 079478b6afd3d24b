/*
 * Holds one parameter's value, bounds, type, format and name in a marshaled layout.
 */
namespace Garvaren.Ensemble.Parameters
{
    using System;
    using System.Runtime.InteropServices;

    internal struct ParameterData
    {
        public ParameterValues Value;
        public ParameterValues Minimum;
        public ParameterValues Maximum;
        public int HasBounds;
        public ParameterValueType ValueType;
        public ParameterFormat ReturnType;
        /// <summary>
        /// At most 127 characters fit in the 128-character buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public string Name;
    }
}
