/*
 * Number format for display. Hex is 0 and is the default; Dec is 1.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum ParameterFormat
    {
        [CustomDisplayName("Hex")]
        Hex,
        [CustomDisplayName("Dec")]
        Dec
    }
}
