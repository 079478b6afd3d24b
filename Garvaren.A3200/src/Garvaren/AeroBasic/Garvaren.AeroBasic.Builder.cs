using System;
using System.IO;
using System.Text;
using Garvaren.A3200;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Exceptions;
using System.Collections.ObjectModel;
using System.Linq;
using Garvaren.Common;

namespace Garvaren.AeroBasic
{
    #region Public Classes

    /// <summary>
    /// AeroBasic Program compiler.
    /// </summary>
    public static class Builder
    {
        /// <summary>
        /// Build a program.
        /// </summary>
        /// <param name="fileName">Path to program file.</param>
        /// <returns>Build results.</returns>
        public static BuildResults Build(string fileName)
        {
            return Build(fileName, new BuildSettings());
        }

        /// <summary>
        /// Build a program.
        /// </summary>
        /// <param name="fileName">Path to program file.</param>
        /// <param name="settings">Build settings.</param>
        /// <returns>Result containing compiler errors and build code.</returns>
        public static BuildResults Build(string fileName, BuildSettings settings)
        {
            // The path is made absolute before it reaches the native compiler, so a relative name
            // resolves against this process's current directory at build time, not wherever the
            // compiler might resolve it.
            Converter<CompilerHandle, ErrorData> compilationCode = (CompilerHandle compilerHandle) => Wrapper.AerCompilerCompileFile(compilerHandle.Value, Path.GetFullPath(fileName), (int)AerCompilerFlags.Default);
            return Helper(compilationCode, settings);
        }

        /// <summary>
        /// Build a program.
        /// </summary>
        /// <param name="sourceCode">AeroBasic source code to compile.</param>
        /// <returns>Result containing compiler errors and build code.</returns>
        public static BuildResults BuildSource(string sourceCode)
        {
            return BuildSource(sourceCode, new BuildSettings());
        }

        /// <summary>
        /// Build a program.
        /// </summary>
        /// <param name="sourceCode">AeroBasic source code to compile.</param>
        /// <param name="settings">Build settings.</param>
        /// <returns>Result containing compiler errors and build code.</returns>
        public static BuildResults BuildSource(string sourceCode, BuildSettings settings)
        {
            // The source text is compiled as given, with no file path, so reported locations come
            // from the compiler's own naming.
            Converter<CompilerHandle, ErrorData> compilationCode = (CompilerHandle compilerHandle) => Wrapper.AerCompilerCompileString(compilerHandle.Value, sourceCode, (int)AerCompilerFlags.Default, null);
            return Helper(compilationCode, settings);
        }

        /// <summary>
        /// Build a program.
        /// </summary>
        static BuildResults Helper(Converter<CompilerHandle, ErrorData> compilationCode, BuildSettings settings)
        {
            CompilerHandle compilerHandle = null;
            IntPtr ptrHandle = IntPtr.Zero;
            // The native handle is opened before the using block; if the open call throws, no
            // CompilerHandle exists yet and nothing needs disposing.
            Wrapper.AerCompilerOpen(ref ptrHandle).ResolveThrow();
            // Everything that reads errors and the output path must run inside this block, because
            // the handle is released when it ends.
            using (compilerHandle = new CompilerHandle(ptrHandle))
            {
                bool succeeded = true;
                ErrorData rc = compilationCode(compilerHandle);
                // Return code 129 is treated as a failed build rather than an exception, so
                // compiler errors in the program are still collected and reported below; any other
                // nonzero code throws.
                if (rc.Code == 129)
                {
                    succeeded = false;
                }
                else
                {
                    rc.ResolveThrow();
                }

                // Handle errors.
                int numErrors = 0;
                // Errors are read after both a successful and a failed compile; a count of zero
                // yields an empty, not null, result list.
                Wrapper.AerCompilerErrsGetNumOf(compilerHandle.Value, (int)CompilerErrorType.Information, ref numErrors).ResolveThrow();

                CompilerResult[] compilerResults = new CompilerResult[numErrors];
                for (int i = 0; i < numErrors; ++i)
                {
                    // Each result is read by its zero-based index from the compiler's error
                    // buffer, so results keep the compiler's order.
                    compilerResults[i] = new CompilerResult(compilerHandle, i);
                }

                // The output path is read into a 1024-character buffer and the buffer's capacity
                // is passed as the limit.
                StringBuilder outputFile = new StringBuilder(1024);
                Wrapper.AerCompilerGetOgmPath(compilerHandle.Value, outputFile, outputFile.Capacity).ResolveThrow();

                BuildResults results = new BuildResults(succeeded, outputFile.ToString(), compilerResults);
                return results;
            }
        }
    }

    /// <summary>
    /// AeroBasic Program builder settings.
    /// </summary>
    [Serializable]
    public class BuildSettings
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BuildSettings()
            : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// The results of a program compilation.
    /// </summary>
    public class BuildResults
    {
        private readonly bool succeeded;
        private readonly ReadOnlyCollection<CompilerResult> compilerErrors;
        private readonly string outputFile;

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="succeeded">Whether or not the build succeeded.</param>
        /// <param name="compilerResults">The list of compiler results (errors and warnings).</param>
        internal BuildResults(bool succeeded, string outputFile, CompilerResult[] compilerResults)
        {
            this.succeeded = succeeded;
            this.outputFile = outputFile;
            // The array is wrapped, not copied, so the collection reflects the array it was given;
            // Helper creates a fresh array for each build.
            this.compilerErrors = new ReadOnlyCollection<CompilerResult>(compilerResults);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Whether or not program build succeeded.
        /// </summary>
        public bool Succeeded
        {
            get
            {
                return succeeded;
            }
        }

        /// <summary>
        /// Compiler errors and messages.
        /// </summary>
        public ReadOnlyCollection<CompilerResult> CompilerErrors
        {
            get
            {
                return compilerErrors;
            }
        }
        
        /// <summary>
        /// Generated output file.
        /// </summary>
        public string OutputFile
        {
            get
            {
                return outputFile;
            }
        }

        #endregion
    }

    /// <summary>
    /// A compiler result from a build operation.
    /// </summary>
    public class CompilerResult
    {
        private readonly CompilerErrorType errorType;
        private readonly string error;
        private readonly FilePoint location;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="compilerHandle">Compiler handle with the last built program.</param>
        /// <param name="errorNumber">Zero based error number to return information for in the error buffer.</param>
        internal CompilerResult(CompilerHandle compilerHandle, int errorNumber)
        {
            // Severity comes from the numeric code, the message comes from the resolver, and the
            // location comes from the file and line in the same record.
            AER_COMPILE_ERROR_DATA errorData = new AER_COMPILE_ERROR_DATA();
            Wrapper.AerCompilerErrGetData(compilerHandle.Value,
                errorNumber,
                ref errorData).ResolveThrow();
            errorType = ExceptionResolver.GetErrorKind(errorData.dwCode);
            error = ExceptionResolver.GetCompilerErrorMessage(compilerHandle, errorNumber);
            location = new FilePoint(errorData.pszFile, errorData.dwFileLine);
        }

        /// <summary>
        /// Severity level ID.
        /// </summary>
        public CompilerErrorType ErrorType
        {
            get
            {
                return errorType;
            }
        }

        /// <summary>
        /// Detailed error information.
        /// </summary>
        public string Error
        {
            get
            {
                return error;
            }
        }

        /// <summary>
        /// File and zero-based line number where error was found.
        /// </summary>
        public FilePoint Location
        {
            get
            {
                return location;
            }
        }
    }
    
    #endregion
}
