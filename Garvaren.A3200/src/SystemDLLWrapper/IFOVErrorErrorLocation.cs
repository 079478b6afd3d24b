/*
 * Sixteen IFOV error locations are numbered from 1 to 16 without gaps. No member holds 0, so a
 * default IFOVErrorErrorLocation has no name and Enum.IsDefined returns false for it.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum IFOVErrorErrorLocation : int
    {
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
        IFOVGranularityTime = 16,
    }
}
