/*
 * Builds a file parameter creator from the full text of a parameter document. The path overload
 * reads the file with shared read access and flags possible upgradability from the extension. The
 * TextReader overload disposes the given reader and passes null, meaning the upgrade state is
 * unknown.
 */
using System;
using System.IO;

namespace Garvaren.A3200.Parameters
{
    using Garvaren.A3200.Exceptions;

    internal static class FileParameterCreatorFactory
    {
		private const string OldExtension = ".prm";

        public static IFileParameterCreator Create(string path)
        {
            string doc;
			using (StreamReader reader = new StreamReader(new FileStream(Path.GetFullPath(path), FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                doc = reader.ReadToEnd();
            }
			bool? preCheckIsUpgradable = PreCheckForUpgradability(doc, path);

			return new FileParameterCreator(doc, preCheckIsUpgradable);
        }
		public static IFileParameterCreator Create(TextReader reader)
		{
			string doc;
			using (reader)
			{
				doc = reader.ReadToEnd();
			}
			return new FileParameterCreator(doc, null);
		}
        private static IFileParameterCreator create(string xmlDoc)
        {
            return new FileParameterCreator(xmlDoc, null);
        }

		public static bool? PreCheckForUpgradability(string document, string path)
		{
			// "A.PRM" lowercases to ".prm" and gives true, while "a.xml" or a null path gives
			// false. The result is never null and does not depend on the document text.
			return (path != null && Path.GetExtension(path).ToLowerInvariant() == OldExtension);
		}
    }
}
