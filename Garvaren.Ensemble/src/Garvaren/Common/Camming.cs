using Garvaren.Ensemble.Core;
using System.Text;
using System.IO;

namespace Garvaren.Common {
    /// <summary>
    /// Methods related to camming
    /// </summary>
    public static class Camming {
        /// <summary>
        /// Processes the given cam file, returns the path of the processed output file
        /// </summary>
        /// <param name="fileName">The path of the cam file (.cam)</param>
        /// <returns>The resultant file path</returns>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="Garvaren.Common.GarvarenException"></exception>
        public static string Process(string fileName) {
            // The output path is derived by name only, e.g. "profile.cam" gives "profile.cmx"; it
            // is not checked that the file was written.
            Wrapper.dllProcessCamFile(new StringBuilder(Path.GetFullPath(fileName)));
            return Path.ChangeExtension(fileName, ".cmx");
        }
    }
}
