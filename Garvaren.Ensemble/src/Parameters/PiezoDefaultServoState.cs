/*
 * Piezo servo state with labels. Off is 0 and is the default.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum PiezoDefaultServoState
    {
        [CustomDisplayName("Servo Off")]
        Off,
        [CustomDisplayName("Servo On")]
        On
    }
}
