/*
 * Assigns codes 0 through 6 to seven modes, from Reset to ArmPwm.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum PsoMode
    {
        Reset = 0,
        Off = 1,
        Arm = 2,
        Fire = 3,
        On = 4,
        FireContinuous = 5,
        ArmPwm = 6,
    }
}
