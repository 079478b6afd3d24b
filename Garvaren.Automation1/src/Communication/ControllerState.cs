/*
 * States numbered 1 to 6; a default ControllerState is 0 and matches none.
 */
namespace Garvaren.Automation1.Communication
{
    public enum ControllerState : int
    {
        Dead = 1,
        EnteringDeviceConfigurationMode = 2,
        DeviceConfigurationMode = 3,
        EnteringFullRunningMode = 4,
        FullRunningMode = 5,
        Resetting = 6,
    }
}
