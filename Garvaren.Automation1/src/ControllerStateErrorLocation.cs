/*
 * Defines five int codes, 1 through 5, for the category in the remarks; 0 matches none of them.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0112
    /// </remarks>
    public enum ControllerStateErrorLocation : int
    {
        RequiresDead = 1,
        RequiresRunning = 2,
        RequiresDeviceConfigurationMode = 3,
        DeviceConfigurationModeLocked = 4,
        ResetLocked = 5
    }
}
