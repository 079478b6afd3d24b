/*
 * Variable value kinds coded 2 to 6 and 12. Apart from CharVar at 2, these match
 * ParameterValueType's codes. No member is 0, so the default matches none.
 */
namespace Garvaren.Ensemble.Tasks
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum VarValueType
    {
        [CustomDisplayName("CharVar")]
        CharVar = 2,
        [CustomDisplayName("DoubleVar")]
        DoubleVar = 6,
        [CustomDisplayName("FloatVar")]
        FloatVar = 5,
        [CustomDisplayName("IntVar")]
        IntVar = 3,
        [CustomDisplayName("LongVar")]
        LongVar = 4,
        [CustomDisplayName("StringVar")]
        StringVar = 12
    }
}
