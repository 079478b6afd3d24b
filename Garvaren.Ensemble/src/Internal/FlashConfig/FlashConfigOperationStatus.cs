/*
 * Outcome of a flash configuration operation. Failed is 0, so an unset or default value reads as
 * Failed.
 */
namespace Garvaren.Ensemble.Internal.FlashConfig
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum FlashConfigOperationStatus
    {
        [CustomDisplayName("Failed")]
        Failed,
        [CustomDisplayName("Successful")]
        Successful,
        [CustomDisplayName("FlashConfigNotSupported")]
        FlashConfigNotSupported
    }
}
