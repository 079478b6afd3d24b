/*
 * Parameter value kinds coded 3 to 6 and 12, the same codes VarValueType uses for these kinds. No
 * member is 0, so the default matches none.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum ParameterValueType
    {
        [CustomDisplayName("IntParm")]
        IntParm = 3,
        [CustomDisplayName("DoubleParm")]
        DoubleParm = 6,
        [CustomDisplayName("FloatParm")]
        FloatParm = 5,
        [CustomDisplayName("LongParm")]
        LongParm = 4,
        [CustomDisplayName("StringParm")]
        StringParm = 12
    }
}
