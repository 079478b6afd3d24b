/*
 * Defines four int codes, 1 through 4, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xA8
    /// </remarks>
    public enum MasterSlaveConfigurationErrorLocation : int
    {
        DriveMotionUpdateRateMismatch = 1,
        MasterOrSlaveCannotbeGantrySlave = 2,
        GearInvalidMasterAxis = 3,
        GearCircularReference = 4
    }
}
