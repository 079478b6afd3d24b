/*
 * Keeps two lists of name and byte-array pairs: program source files to include and compiled
 * libraries to import. A null argument becomes an empty list, so readers can enumerate either
 * property without a null check. The caller's list object is stored as is, not copied.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    internal sealed class CompilerIncludeAndImportCache
    {
        #region Public Constructors

        public CompilerIncludeAndImportCache(List<Tuple<string, byte[]>> programSourceFilesToInclude, List<Tuple<string, byte[]>> compiledLibrariesToImport)
        {
            ProgramSourceFilesToInclude = programSourceFilesToInclude ?? new List<Tuple<string, byte[]>>();
            CompiledLibrariesToImport = compiledLibrariesToImport ?? new List<Tuple<string, byte[]>>();
        }

        #endregion Public Constructors

        #region Public Properties

        public IReadOnlyList<Tuple<string, byte[]>> ProgramSourceFilesToInclude { get; }

        public IReadOnlyList<Tuple<string, byte[]>> CompiledLibrariesToImport { get; }

        #endregion Public Properties
    }
}
