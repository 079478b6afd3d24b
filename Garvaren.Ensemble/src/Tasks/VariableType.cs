/*
 * Variable kinds with labels, numbered 0 to 6, with scalars first and then Struct 5 and Array 6.
 * Double is 2 here but 1 in PrimitiveType.
 */
namespace Garvaren.Ensemble.Tasks
{
    using Garvaren.Ensemble;
    using System;
    using System.Runtime.CompilerServices;

    public enum VariableType
    {
        [CustomDisplayName("Integer")]
        Integer,
        [CustomDisplayName("Long")]
        Long,
        [CustomDisplayName("Double")]
        Double,
        [CustomDisplayName("Float")]
        Float,
        [CustomDisplayName("String")]
        String,
        [CustomDisplayName("Struct")]
        Struct,
        [CustomDisplayName("Array")]
        Array
    }
}
