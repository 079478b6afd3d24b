/*
 * Position feedback channel choice where Channel n has value n, so casting 3 gives Channel3.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum PositionFeedbackChannel
    {
        /// <summary>
        /// Default is -1, so default(PositionFeedbackChannel) is Channel0, not Default.
        /// </summary>
        [CustomDisplayName("Default")]
        Default = -1,
        [CustomDisplayName("Channel 0")]
        Channel0 = 0,
        [CustomDisplayName("Channel 1")]
        Channel1 = 1,
        [CustomDisplayName("Channel 2")]
        Channel2 = 2,
        [CustomDisplayName("Channel 3")]
        Channel3 = 3,
        [CustomDisplayName("Channel 4")]
        Channel4 = 4
    }
}
