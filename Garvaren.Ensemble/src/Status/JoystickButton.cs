/*
 * Joystick buttons A to C have values 1 to 3, and None is 0.
 */
namespace Garvaren.Ensemble.Status
{
    public enum JoystickButton
    {
        None = 0,
        ButtonA = 1,
        ButtonB = 2,
        ButtonC = 3
    }
}
