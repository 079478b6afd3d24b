/*
 * Position feedback device types with readable labels, numbered 0 to 5 in order.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum PositionFeedbackType
    {
        [CustomDisplayName("None (Open-Loop)")]
        None,
        [CustomDisplayName("Local Encoder Counter")]
        LocalEncoderCounter,
        [CustomDisplayName("Encoder Multiplier")]
        EncoderMultiplier,
        [CustomDisplayName("Analog Input")]
        AnalogInput,
        [CustomDisplayName("EnDat Absolute Encoder")]
        EnDatAbsoluteEncoder,
        [CustomDisplayName("Hall-Effect Switches")]
        HallEffectSwitches,
        /// <summary>
        /// From here the values are explicit: 6, then 9, then 11, leaving 7, 8 and 10 unassigned.
        /// The members that VelocityFeedbackType shares with this enum use the same numbers.
        /// </summary>
        [CustomDisplayName("Resolver")]
        Resolver = 6,
        [CustomDisplayName("Resolute Absolute Encoder")]
        ResoluteAbsoluteEncoder = 9,
        [CustomDisplayName("Capacitance Sensor")]
        CapacitanceSensor = 11
    }
}
