/*
 * Two-state flag with labels. NotSpecified is 0 and is the default; Specified is 1.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum BinaryCalibration1DTableNEGCOR
    {
        [CustomDisplayName("NotSpecified")]
        NotSpecified,
        [CustomDisplayName("Specified")]
        Specified
    }
}
