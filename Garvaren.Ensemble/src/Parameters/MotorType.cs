/*
 * Motor types with readable labels. The first four members take 0 to 3 in order.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum MotorType
    {
        [CustomDisplayName("AC Brushless (Hall-Effect Switches)")]
        ACBrushlessHallEffect,
        [CustomDisplayName("AC Brushless (Auto-MSET)")]
        ACBrushlessAutoMSET,
        [CustomDisplayName("DC Brush")]
        DCBrush,
        [CustomDisplayName("Stepper Motor")]
        StepperMotor,
        /// <summary>
        /// Jumps to 6, leaving 4 and 5 unassigned. The next two members follow as 7 and 8.
        /// </summary>
        [CustomDisplayName("2-Phase AC Brushless")]
        TwoPhaseACBrushless = 6,
        [CustomDisplayName("AC Brushless Commutation Search")]
        ACBrushlessCommutationSearch,
        [CustomDisplayName("Piezo Actuator")]
        PiezoActuator
    }
}
