/*
 * Twelve gantry configuration error locations run from 1 to 12 without gaps. Zero and any value
 * above 12 have no name.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum GantryConfigurationErrorLocation : int
    {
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
        GantryMultiChain = 12,
    }
}
