/*
 * Velocity feedback sources numbered 0 to 3 in order. Each shares its number with the same-named
 * PositionFeedbackType member.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum VelocityFeedbackType
    {
        [CustomDisplayName("None (Use Position Feedback)")]
        None,
        [CustomDisplayName("Local Encoder Counter")]
        LocalEncoderCounter,
        [CustomDisplayName("Encoder Multiplier")]
        EncoderMultiplier,
        [CustomDisplayName("Analog Input")]
        AnalogInput,
        /// <summary>
        /// Resolver is 6, as in PositionFeedbackType, and 4 and 5 are unassigned here.
        /// </summary>
        [CustomDisplayName("Resolver")]
        Resolver = 6
    }
}
