/*
 * Calibration file types are numbered 0 to 6 without gaps, and each display string matches its
 * member name. Because 0 is FILETYPE_UNKNOWN, a default-initialized value reads as unknown.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum AxisCalibration
    {
        [CustomDisplayName("FILETYPE_UNKNOWN")]
        FILETYPE_UNKNOWN = 0,
        [CustomDisplayName("FILETYPE_1D")]
        FILETYPE_1D = 1,
        [CustomDisplayName("FILETYPE_2D")]
        FILETYPE_2D = 2,
        [CustomDisplayName("FILETYPE_GALVO_2D")]
        FILETYPE_GALVO_2D = 3,
        [CustomDisplayName("FILETYPE_GALVO_POWERCORRECTION")]
        FILETYPE_GALVO_POWERCORRECTION = 4,
        [CustomDisplayName("FILETYPE_BINARY")]
        FILETYPE_BINARY = 5,
        [CustomDisplayName("FILETYPE_BINARY_2D")]
        FILETYPE_BINARY_2D = 6
    }
}
