using System.Text;
using System.IO;
using System.Diagnostics.CodeAnalysis;

using Garvaren.Ensemble;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Common {
    /// <summary>
    /// Processes calibration files
    /// </summary>
    public static class Calibration {
        #region Methods
        /// <summary>
        /// Processes the given calibration file, returns the path of the processed output file
        /// </summary>
        /// <param name="fileName">The file path to a .cal, .in, .out, .co1 or .co2</param>
        /// <returns>The output path</returns>
        public static string Process(string fileName) {
            // Invalid is the fallback if the native check leaves the type unset; it falls through
            // to the throwing branch below.
            AxisCalFileType calFileType = AxisCalFileType.Invalid;
            StringBuilder calFileNameSB = new StringBuilder(Path.GetFullPath(fileName));

            // The native check needs the absolute path, so relative names are resolved against the
            // current directory before the call.
            Wrapper.dllCheckCalFile(calFileNameSB, out calFileType);

            switch (calFileType) {
                case AxisCalFileType.OneDimensional:
                    Wrapper.dllProcessAxisCalFile(calFileNameSB);
                    // The processed file sits beside the input with only its extension swapped,
                    // e.g. "axis.cal" gives "axis.cx1".
                    return Path.ChangeExtension(fileName, ".cx1");
                case AxisCalFileType.TwoDimensional:
                    Wrapper.dllProcessAxisCalFile2D(calFileNameSB);
                    return Path.ChangeExtension(fileName, ".cx2");
                case AxisCalFileType.Invalid:
                default:
                    // ResolveThrow is expected to throw; the null return after it only satisfies
                    // the compiler.
                    ExceptionResolver.ResolveThrow(ErrorCode.CorruptFileFound, Resources.InvalidFileFormat);
                    return null;
            }
        }
        /// <summary>
        /// Gets the type of calibration file from the specified path
        /// </summary>
        /// <param name="path">The full path to the file</param>
        /// <returns>The format</returns>
        public static CalibrationFileFormat GetFormat(string path) {
            AxisCalFileType calFileType;
            Wrapper.dllCheckCalFile(new StringBuilder(Path.GetFullPath(path)), out calFileType);

            // This cast relies on CalibrationFileFormat sharing its numeric values with
            // AxisCalFileType.
            return (CalibrationFileFormat)calFileType;
        }
        #endregion
    }
}
