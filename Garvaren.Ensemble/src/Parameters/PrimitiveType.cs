/*
 * Primitive value kinds numbered 0 to 4, in a different order from VariableType.
 */
namespace Garvaren.Ensemble.Parameters
{
    using System;

    public enum PrimitiveType
    {
        Integer,
        Double,
        Single,
        Long,
        String
    }
}
