/*
 * Holds one value of each kind in separate fields. StringValue keeps at most 31 characters when
 * marshaled.
 */
namespace Garvaren.Ensemble.Parameters
{
    using System.Runtime.InteropServices;

    internal struct ParameterValues
    {
        public int IntValue;
        public double DoubleValue;
        public float FloatValue;
        public long LongValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x20)]
        public string StringValue;
    }
}
