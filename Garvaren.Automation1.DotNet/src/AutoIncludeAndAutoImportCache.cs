/*
 * Holds the source-file names to include and the compiled library bytes to import, keyed by
 * string. Both are exposed through read-only interfaces, and a null argument is replaced by an
 * empty collection so readers never need a null check.
 */
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    #region Nested Type: AutoIncludeAndAutoImportCache
    internal sealed class AutoIncludeAndAutoImportCache
    {
        #region Construction
        public AutoIncludeAndAutoImportCache(List<string> programSourceFilesToInclude,
            Dictionary<string, byte[]> compiledLibrariesToImport)
        {
            // AsReadOnly wraps the caller's list rather than copying it, and the dictionary is
            // stored as passed, so later changes by the caller stay visible here.
            ProgramSourceFilesToInclude =
                programSourceFilesToInclude?.AsReadOnly() ?? new List<string>().AsReadOnly();
            CompiledLibrariesToImport = compiledLibrariesToImport ?? new Dictionary<string, byte[]>();
        }
        #endregion Construction

        #region Exterior Interface
        #region Properties
        public IReadOnlyList<string> ProgramSourceFilesToInclude { get; }
        public IReadOnlyDictionary<string, byte[]> CompiledLibrariesToImport { get; }
        #endregion Properties
        #endregion Exterior Interface
    }
    #endregion Nested Type: AutoIncludeAndAutoImportCache
}
