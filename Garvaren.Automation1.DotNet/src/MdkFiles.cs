/*
 * Resolves and reads file references from the local disk, relative to the folder of one chosen
 * file, through the same `IFileResolver` contract the controller's file store uses.
 */
namespace Garvaren.Automation1.DotNet
{
    using System.IO;

    internal class MdkFiles : IFileResolver
    {
        private readonly string rootDirectory;

        public MdkFiles(string fileThatDefinesRootDir)
        {
            // A relative path given here is made absolute against the process's current directory
            // before its folder is taken.
            this.rootDirectory = Path.GetDirectoryName(Path.GetFullPath(fileThatDefinesRootDir));
        }

        public byte[] ReadBytesRelative(string baseFileName, string relativeFileName, out string fullFileName)
        {
            // baseFileName names a file, so its directory is used. With an empty base the root
            // directory itself is used.
            var baseDirectory = string.IsNullOrEmpty(baseFileName)
                ? this.rootDirectory
                : Path.GetDirectoryName(Path.Combine(this.rootDirectory, baseFileName));
            // A rooted `relativeFileName` replaces `baseDirectory` in `Path.Combine`, and
            // `GetFullPath` collapses `..`. For example, root `C:\proj`, base `sub\a.ascript` and
            // relative `..\b.ascript` give `C:\proj\b.ascript`.
            fullFileName = Path.GetFullPath(Path.Combine(baseDirectory, relativeFileName));
            return File.ReadAllBytes(fullFileName);
        }

        /// <summary>
        /// This resolves against the current directory, not `rootDirectory`.
        /// </summary>
        public static void StandardizeFullFileName(ref string mdkFileName)
        {
            mdkFileName = Path.GetFullPath(mdkFileName);
        }
    }
}
