using Garvaren.A3200;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.Common
{
    /// <summary>
    /// Axis calibration data functionality.
    /// </summary>
    public static class Calibration
    {
        /// <summary>
        /// Infers the format of a calibration data file.
        /// </summary>
        /// <param name="path">The path to the calibration data file.</param>
        /// <returns>The data file's format.</returns>
        public static CalibrationFileFormat GetFormat(string path)
        {
            // Determine file type
            int value = 0;
            // Any native error throws here, so an unrecognised or missing file never returns a
            // default format.
            Wrapper.AerAxisCalGetFileType(path, ref value).ResolveThrow();
            // The native integer is cast directly, so a value with no matching enum member is
            // still returned unchanged.
            return (CalibrationFileFormat)value;
        }
    }
}
