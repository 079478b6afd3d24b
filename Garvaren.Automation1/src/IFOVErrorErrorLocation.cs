/*
 * Defines sixteen int codes, 1 through 16 without gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xE5
    /// </remarks>
    public enum IFOVErrorErrorLocation : int
    {
        /// <summary>
        /// Because numbering starts at 1, the enum's default value 0 has no member, and ToString on
        /// it returns the text "0".
        /// </summary>
        IFOVInternalConfiguration = 1,
        IFOVInvalidGalvoAxis = 2,
        IFOVInvalidServoAxis = 3,
        IFOVInvalidAxisPairCombination = 4,
        IFOVTooManyAxes = 5,
        IFOVFovSize = 6,
        IFOVSearchTime = 7,
        IFOVAlreadyActive = 8,
        IFOVNoBuffers = 9,
        IFOVTrackingSpeed = 10,
        IFOVTrackingAccel = 11,
        IFOVInvalidAxisPairNumber = 12,
        IFOVMovingTooFast = 13,
        IFOVEncoderScaleFactor = 14,
        IFOVProgrammedAxesNotConfigured = 15,
        /// <summary>
        /// This is the highest defined value, 16; larger ints cast to this type carry no name.
        /// </summary>
        IFOVGranularityTime = 16
    }
}
