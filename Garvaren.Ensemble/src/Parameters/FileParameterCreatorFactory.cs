/*
 * Reads a whole parameter document into a string and wraps it in a FileParameterCreator, along
 * with a three-state upgradability hint. Create with a path runs PreCheckForUpgradability first,
 * while Create with a reader passes null, leaving the hint undecided.
 */
using System.IO;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Parameters
{
    static class FileParameterCreatorFactory
    {

        private const string ParameterFileExtension = ".prme";

        /// <summary>
        /// The document is not examined. A known path with an extension other than .prme, compared
        /// case-insensitively, gives false; for example "a.xml" gives false, while "b.PRME" or a
        /// null path gives null.
        /// </summary>
        public static bool? PreCheckForUpgradability(string document, string path)
        {
            // If we know the path and it isn't a .prme, don't even check if a system is upgradable.
            if ((path != null) && (Path.GetExtension(path).ToLowerInvariant() != FileParameterCreatorFactory.ParameterFileExtension))
            {
                return false;
            }
            return null;
        }

        public static IFileParameterCreator Create(string path)
        {
            string document;
            // FileShare.Read lets other readers open the file while it is being read.
            using (var reader = new StreamReader(
                    new FileStream(Path.GetFullPath(path), FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                document = reader.ReadToEnd();
            }

            bool? upgradable = FileParameterCreatorFactory.PreCheckForUpgradability(document, path);
            return new FileParameterCreator(document, upgradable);
        }

        public static IFileParameterCreator Create(TextReader reader)
        {
            string document;
            // The caller's reader is disposed here, so it cannot be reused afterwards.
            using (reader)
            {
                document = reader.ReadToEnd();
            }

            return new FileParameterCreator(document, null);
        }

        private static IFileParameterCreator create(string xmlDoc)
        {
            return new FileParameterCreator(xmlDoc, null);
        }
    }
}
