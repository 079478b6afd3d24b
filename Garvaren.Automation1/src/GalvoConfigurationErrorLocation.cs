/*
 * Defines nine int codes, 1 through 9, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x7C
    /// </remarks>
    public enum GalvoConfigurationErrorLocation : int
    {
        /// <summary>
        /// The numbering runs without gaps from here to 9, so any value below 1 or above 9 is
        /// undefined.
        /// </summary>
        GalvoNoGalvoAxis = 1,
        GalvoInvalidLaserOnDelay1K = 2,
        MarkingOnTheFlyInUse = 3,
        GalvoWobbleNotConfigured = 4,
        GalvoInvalidLaserOnDelay2K = 5,
        GalvoInvalidLaserOnDelayIFOV = 6,
        GalvoInvalidLaserOnDelayNotAutoMode = 7,
        GalvoFeatureSpecificToGL4 = 8,
        GalvoInvalidMotorType = 9
    }
}
