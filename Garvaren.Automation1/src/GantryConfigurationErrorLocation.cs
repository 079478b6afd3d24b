/*
 * Defines twelve int codes, 1 through 12 with no gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x1D
    /// </remarks>
    public enum GantryConfigurationErrorLocation : int
    {
        /// <summary>
        /// The lowest member is 1, so the default value of this type is an unnamed 0.
        /// </summary>
        GantrySetupM = 1,
        GantryChannels = 2,
        GantryDrives = 3,
        GantrySetupS = 4,
        GantrySetup2 = 5,
        GantryMultiSpan = 6,
        GantryUnsupportedDrive = 7,
        GantryTwoAxes = 8,
        GantryModeMix = 9,
        GantryFaultParameters = 10,
        GantryMotorType = 11,
        GantryMultiChain = 12
    }
}
