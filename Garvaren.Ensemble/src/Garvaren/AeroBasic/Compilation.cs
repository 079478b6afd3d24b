using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Garvaren.Common;
using Garvaren.Common.Collections;
using Garvaren.Ensemble;
using Garvaren.Ensemble.AeroBasic;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.Status;

namespace Garvaren.AeroBasic {
    /// <summary>
    /// Wraps the build process for programs. Supports running external compilers using dll calls.
    /// </summary>
    public static class Builder {
        #region Methods

        #region Public

        /// <summary>
        /// Compiles an AeroBasic or CyBasic (16 bit Ensemble) file and returns the Compiler Error datastructure as run
        /// using the default settings for CompilerSettings. Removes the intermediate files created at the end.
        /// </summary>
        /// <param name="fileName">The path of the file to compile.</param>
        /// <returns>An array of errors that occurred while compiling (NamedConstantCollection is empty if 0 errors detected).</returns>
        public static NamedConstantCollection<CompilerResult, string> Compile(string fileName) {
            // Default settings suppress standard output and delete the intermediate files.
            return Compile(fileName, new CompilerSettings()); ;
        }
        /// <summary>
        /// Compiles an AeroBasic or CyBasic (16 bit Ensemble) file and returns the Compiler Error datastructure as run
        /// using the settings specified. Removes the intermediate files created at the end.
        /// </summary>
        /// <param name="fileName">The path of the file to compile.</param>
        /// <param name="settings">The settings to use for compile</param>
        /// <returns>An array of errors that occurred while compiling (NamedConstantCollection is empty if 0 errors detected).</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static NamedConstantCollection<CompilerResult, string> Compile(string fileName, CompilerSettings settings) {
            int count = 0;
            IntPtr errors = IntPtr.Zero;

            // The full path is taken once so the compile call and the cleanup in the finally block
            // refer to the same directory.
            fileName = Path.GetFullPath(fileName);

            #region Compile and Error
            // Null when no axis names are set, and then no definition text is passed to the
            // compiler.
            string file = GenerateAxisDefinitionFile(settings);
            try {   // Catch compiler errors
                Wrapper.dllCompile(new StringBuilder(fileName), (int)settings.Flags, out count, out errors, (file == null ? null : new StringBuilder(file)));
            }
            catch (GarvarenException ae) {
                // Only the "errors found in the compiler" code is swallowed so the error list can
                // still be read; any other failure is rethrown.
                if (!IsCompilerError(ae)) {    // does it mean the exception is an actually compiler error (not runtime/setup)?
                    throw;
                }
            }
            finally {
                // This runs even when the compile throws, so temporary files are removed on every
                // path.
                if (settings.RemoveIntermediateFiles) {
                    // "Comp.err" is appended to the bare name, so "C:\p\main.ab" deletes
                    // "C:\p\mainComp.err" as well as "C:\p\main.bas".
                    List<string> extensions = new List<string>(new string[] { "Comp.err" });
                    // Only .ab and .abl have a known intermediate source file; for other
                    // extensions only the error file is removed.
                    if (Path.GetExtension(fileName).ToLower() == ".ab") {
                        extensions.Add(".bas");
                    }
                    else if (Path.GetExtension(fileName).ToLower() == ".abl") {
                        extensions.Add(".basl");
                    }
                    InternalUtilities.DeleteFiles(Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)), extensions.ToArray());
                }
            }
            #endregion

            //------------------------------------------------------------------------------------------------------------------------
            // Parse our errors into a managed array
            //------------------------------------------------------------------------------------------------------------------------
            CompilerResult[] ccErr = new CompilerResult[count];
            // Native errors form one contiguous array; each step advances by the marshalled size
            // of CompilerError, so count must match what the dll allocated.
            IntPtr tempPtr = errors;
            for (int i = 0; i < ccErr.Length; i++) {
                CompilerError ccErrS = (CompilerError)Marshal.PtrToStructure(tempPtr, typeof(CompilerError));
                ccErr[i] = new CompilerResult(ccErrS);
                tempPtr = InternalUtilities.IncrementPointer(tempPtr, typeof(CompilerError));
            }

            //------------------------------------------------------------------------------------------------------------------------
            // Free all references to compile errors, even on failure because the dll will check for null ptr
            //------------------------------------------------------------------------------------------------------------------------
            Wrapper.dllFreeCompileErrors(out errors);

            // With zero errors a fresh empty collection is returned, and callers test Count to
            // decide success.
            if (count == 0) {
                return new NamedConstantCollection<CompilerResult, string>();
            }
            else {
                return new NamedConstantCollection<CompilerResult, string>(ccErr);
            }
        }
        /// <summary>
        /// Validates a snippet of AeroBasic or CyBasic (16 bit Ensemble) source code as run
        /// using the default settings for CompilerSettings.
        /// </summary>
        /// <param name="sourceCode">The source code to compile.</param>
        /// <returns>An array of errors that occurred while compiling (NamedConstantCollection is empty if 0 errors detected).</returns>
        public static NamedConstantCollection<CompilerResult, string> CompileSource(string sourceCode) {
            return CompileSource(sourceCode, new CompilerSettings());
        }
        /// <summary>
        /// Validates a snippet of AeroBasic or CyBasic (16 bit Ensemble) source code as run using
        /// the settings provided.
        /// </summary>
        /// <param name="sourceCode">The source code to compile.</param>
        /// <param name="settings">The settings to use for compiling</param>
        /// <returns>An array of errors that occurred while compiling (NamedConstantCollection is empty if 0 errors detected).</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static NamedConstantCollection<CompilerResult, string> CompileSource(string sourceCode, CompilerSettings settings) {
            int count = 0;
            IntPtr errors = IntPtr.Zero;

            #region Compile and Error
            // Source text is passed directly, so there is no file name and no intermediate files
            // to clean up.
            string file = GenerateAxisDefinitionFile(settings);
            try {   // Catch compiler errors
                Wrapper.dllQuickCompile(new StringBuilder(sourceCode), out count, out errors, (file == null ? null : new StringBuilder(file)));
            }
            catch (GarvarenException ae) {
                // The compiler-error exception is swallowed so the error list below is still read
                // out; other failures are rethrown.
                if (!IsCompilerError(ae)) {    // does it mean the exception is an actually compiler error (not runtime/setup)?
                    throw;
                }
            }
            #endregion

            //------------------------------------------------------------------------------------------------------------------------
            // Parse our errors into a managed array
            // ------------------------------------------------------------------------------------------------------------------------
            CompilerResult[] ccErr = new CompilerResult[count];
            IntPtr tempPtr = errors;
            for (int i = 0; i < ccErr.Length; i++) {
                CompilerError ccErrS = (CompilerError)Marshal.PtrToStructure(tempPtr, typeof(CompilerError));
                ccErr[i] = new CompilerResult(ccErrS);
                tempPtr = InternalUtilities.IncrementPointer(tempPtr, typeof(CompilerError));
            }

            //------------------------------------------------------------------------------------------------------------------------
            // Free all references to compile errors, even on failure because the dll will check for null ptr
            //------------------------------------------------------------------------------------------------------------------------
            Wrapper.dllFreeCompileErrors(out errors);

            if (count == 0) {
                return new NamedConstantCollection<CompilerResult, string>();
            }
            else {
                return new NamedConstantCollection<CompilerResult, string>(ccErr);
            }
        }
        /// <summary>
        /// Invokes the assembler on the fileName provided using the default assembler settings
        /// </summary>
        /// <param name="fileName">The file to assemble.</param>
        /// <returns>The results of assembly, use Succeeded to tell if it was successful.</returns>
        public static AssemblerResult Assemble(string fileName) {
            return Assemble(fileName, new AssemblerSettings());
        }
        /// <summary>
        /// Invokes the assembler on the fileName provided using the specified settings
        /// </summary>
        /// <param name="fileName">The file to assemble.</param>
        /// <param name="settings">The settings to use when assembling.</param>
        /// <returns>The results of assembly, use Succeeded to tell if it was successful.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static AssemblerResult Assemble(string fileName, AssemblerSettings settings) {
            int size = 0;

            // The path is made absolute so the cleanup in the finally block targets the file that
            // was assembled.
            fileName = Path.GetFullPath(fileName);

            try {
                // The size output is not used; success is shown by a null error message.
                Wrapper.dllAssemble(new StringBuilder(fileName), (int)settings.Flags, out size);
                return new AssemblerResult(null);
            }
            catch (GarvarenException ae) {
                // Only the assembler error code becomes a failed result carrying the message;
                // other exceptions propagate.
                if (IsAssemblerError(ae))
                    return new AssemblerResult(ae.Message);
                else
                    throw;
            }
            finally {
                if (settings.RemoveIntermediateFiles) {
                    // Removes "<name>Asm.err" beside the input, whether assembly succeeded or
                    // failed.
                    InternalUtilities.DeleteFiles(Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)), new string[] { "Asm.err" });
                }
            }
        }
        /// <summary>
        /// Performs the link operation on the object file to be executed on flash.
        /// </summary>
        /// <param name="fileName">The object file (.bco) path</param>
        public static void Link(string fileName) {
            Wrapper.dllOpenImmediateApplication(new StringBuilder(Path.GetFullPath(fileName)));
        }
        /// <summary>
        /// Builds the file with default settings (for both assembler and compiler)
        /// </summary>
        /// <param name="fileName">The file to build (.ab, .abl, .bcm, .lcm, .bco, .bcx or .lco)</param>
        /// <returns>The result of the build.</returns>
        /// <exception cref="Garvaren.Common.GarvarenException"></exception>
        /// <exception cref="System.InvalidOperationException"></exception>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        public static BuildResults Build(string fileName) {
            return Build(fileName, new BuildSettings());
        }
        /// <summary>
        /// Builds the file from start to finish, compilation, assembly, and optional link.
        /// </summary>
        /// <param name="fileName">The file to build (.ab, .abl, .bcm, .lcm, .bco, .bcx or .lco)</param>
        /// <param name="settings">The settings to use for the build.</param>
        /// <returns>The result of the build.</returns>
        /// <exception cref="Garvaren.Common.GarvarenException"></exception>
        /// <exception cref="System.InvalidOperationException"></exception>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        public static BuildResults Build(string fileName, BuildSettings settings) {
            // The extension is taken before the path is expanded and compared in lower case, so
            // ".AB" is accepted.
            string extension = Path.GetExtension(fileName).ToLower();
            fileName = Path.GetFullPath(fileName);
            // The build runs through chained stages: .ab/.abl compile to .bcm/.lcm, those assemble
            // to .bco/.lco, and only .bco is linked.
            if (!(new List<string>(new string[] { ".ab", ".bcm", 
                ".bco", ".bcx",
                ".abl", ".lcm", ".lco"}).Contains(extension))) {
                throw new InvalidOperationException(String.Format(Resources.InvalidExtension, extension));
            }

            bool intermediateFile = false;
            // A compiler error stops the build before assembly, and the compiler errors are
            // returned on their own.
            if (extension.Equals(".ab") || extension.Equals(".abl")) {
                NamedConstantCollection<CompilerResult, string> err = Compile(fileName, settings.Compiler);
                if (err.Count > 0) {
                    return new BuildResults(err);
                }
                extension = extension.Equals(".ab") ? ".bcm" :
                            extension.Equals(".abl") ? ".lcm" : extension;
                fileName = Path.ChangeExtension(fileName, extension);
                // Marks the .bcm/.lcm as produced by this build, so only then may it be deleted
                // afterwards.
                intermediateFile = true;
            }

            // The finally block deletes the generated intermediate even when assembly fails or
            // throws; a .bcm/.lcm supplied by the caller is kept.
            if (extension.Equals(".bcm") || extension.Equals(".lcm")) {
                try {
                    AssemblerResult ar = Assemble(fileName, settings.Assembler);
                    if (!ar.Succeeded) {
                        return new BuildResults(ar);
                    }
                }
                finally {
                    if (intermediateFile && settings.RemoveIntermediateFiles) {
                        InternalUtilities.DeleteFile(fileName);
                    }
                }
                extension = extension.Equals(".bcm") ? ".bco" : ".lco";
                fileName = Path.ChangeExtension(fileName, extension);
            }

            // .bcx and .lco are accepted but get no further step, so building them directly
            // succeeds without doing anything.
            if (extension.Equals(".bco")) {
                Link(fileName);
            }

            // Reaching here means every stage that ran succeeded, so the results are empty and
            // report success.
            return new BuildResults();
        }

        #endregion

        #region Internal Methods
        internal static bool IsCompilerError(GarvarenException ae) {
            return (ae is EnsembleException) && ((ae as EnsembleException).ErrorCode == ErrorCode.BuildErrorsFoundInCompiler);
        }
        internal static bool IsAssemblerError(GarvarenException ae) {
            return (ae is EnsembleException) && ((ae as EnsembleException).ErrorCode == ErrorCode.AssemblerSystemErrorDetected);
        }
        internal static string GenerateAxisDefinitionFile(CompilerSettings settings) {
            // Axis indices must fall in 0 to 9; a key outside that range throws
            // IndexOutOfRangeException.
            string[] tmp = new string[10];
            foreach (KeyValuePair<int, string> kvp in settings.AxisNames) {
                tmp[kvp.Key] = kvp.Value;
            }
            return GenerateAxisDefinitionFile(tmp);
        }
        internal static string GenerateAxisDefinitionFile(string[] axesNames) {
            StringBuilder sb = new StringBuilder();
            bool defineFound = false;
            for (int i = 0; i < axesNames.Length; i++) {
                // Unnamed axes are skipped, so indices may have gaps; {0:"X",2:"Z"} gives "DEFINE
                // X 0\nDEFINE Z 2\n".
                if (axesNames[i] != null && axesNames[i] != "") {   // is the axis name defined?
                    sb.Append("DEFINE ");
                    sb.Append(axesNames[i]);
                    sb.Append(" ");
                    sb.Append(i);
                    sb.Append("\n");
                    defineFound = true;
                }
            }
            // Null instead of empty text means callers pass no definition argument to the compiler
            // at all.
            return (!defineFound ? null : sb.ToString());
        }
        #endregion
        #endregion
    }

    #region Results of Compilation and Assembly
    /// <summary>
    /// Holds the information about a compiler error
    /// </summary>
    public class CompilerResult : INamed<string> {
        private CompilerError err;

        internal CompilerResult(CompilerError err) {
            this.err = err;
        }

        /// <summary>
        /// Gets the location of the error - file and line
        /// </summary>
        public FilePoint Location {
            get {
                return new FilePoint(err.ErrorFileName, err.ErrorFileLine);
            }
        }
        /// <summary>
        /// Gets the type of error found
        /// </summary>
        public CompilerErrorType ErrorType {
            get {
                return err.ErrorType;
            }
        }
        /// <summary>
        /// Gets the error, as a formatted string
        /// </summary>
        public string Error {
            get {
                return err.ErrorString;
            }
        }

        /// <summary>
        /// The file name is used as the collection key, so several errors in one file share a name.
        /// </summary>
        string INamed<string>.Name {
            get {
                return err.ErrorFileName;
            }
        }
        
    }
    /// <summary>
    /// Holds the result from the assembly process
    /// </summary>
    public class AssemblerResult {
        #region Fields
        private readonly string errorMessage;
        #endregion

        #region Constructors

        internal AssemblerResult(string errorMessage) {
            this.errorMessage = errorMessage;
        }

        #endregion

        /// <summary>
        /// Gets the error message found during the assembly process, or empty if there was none
        /// </summary>
        public string ErrorMessage {
            get { return errorMessage; }
        }

        /// <summary>
        /// Describes wether the assembly process succeeded
        /// (that is, it returned an object file)
        /// </summary>
        public bool Succeeded {
            // A null or empty message both mean success; the build passes null for the success
            // case.
            get { return String.IsNullOrEmpty(errorMessage); }
        }
    }
    #endregion

    #region Setting Classes
    /// <summary>
    /// Holds the settings for the compiler
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(GenericPropertyExposerConverter<CompilerSettings>))]
    public class CompilerSettings {
        private IDictionary<int, string> axisNames = new AxisNamesCollection();
        /// <summary>
        /// New compiler settings start with only standard output suppressed.
        /// </summary>
        private CompilerFlagType flags = CompilerFlagType.NoStdOut;
        private bool removeIntermediates = true;

        internal CompilerFlagType Flags {
            get { return flags; }
        }

        /// <summary>
        /// Gets or sets a property describing whether or not intermediate files are to be removed.
        /// (if set, will delete <filename>Comp.err and either <filename>.bas or <filename>.basl 
        /// found in the same directory as <filename>).
        /// </summary>
        [System.ComponentModel.Description("Remove <filename>Comp.err and either <filename>.bas or <filename>.basl")]
        public bool RemoveIntermediateFiles {
            get { return removeIntermediates; }
            set { removeIntermediates = value; }
        }
        /// <summary>
        /// Gets or sets whether or not the standard output of the compiler is suppressed. (Default value is 
        /// true, that means messages are not printed).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool SuppressStandardOutput {
            get { return (flags & CompilerFlagType.NoStdOut) > 0; }
            set { flags = SetEnumHelper(value, flags, CompilerFlagType.NoStdOut); }
        }
        /// <summary>
        /// Gets or sets a value which dictates whether to generate symbol table output.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool DumpSymbols {
            get { return (flags & CompilerFlagType.SymDump) > 0; }
            set { flags = SetEnumHelper(value, flags, CompilerFlagType.SymDump); }
        }
        /// <summary>
        /// Gets or sets a value which indicates whether we should suppress debugging support
        /// i.e. not generat line info.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool SuppressDebuggingSupport {
            get { return (flags & CompilerFlagType.NoLine) > 0; }
            set { flags = SetEnumHelper(value, flags, CompilerFlagType.NoLine); }
        }
        /// <summary>
        /// Gets or sets a property describing if the assembler binary required for 
        /// generating assembly is also to be generated.  N.B. This will increase 
        /// compilation times.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AssemblyDebug {
            get { return (flags & CompilerFlagType.AsmDebug) > 0; }
            set { flags = SetEnumHelper(value, flags, CompilerFlagType.AsmDebug); }
        }
        /// <summary>
        /// Gets or sets a value which indicates whether to create a yacc debugging file.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool YaccDebug {
            get { return (flags & CompilerFlagType.YaccDebug) > 0; }
            set { flags = SetEnumHelper(value, flags, CompilerFlagType.YaccDebug); }
        }
        private static CompilerFlagType SetEnumHelper(bool value, CompilerFlagType orig, CompilerFlagType set) {
            // Sets or clears only the given bit, so the other flags are kept.
            return (value ? orig | set : orig & ~set);
        }
        /// <summary>
        /// Gets a look up to set the axis name for the ith axis. Does not work on Visual Basic or 16-bit debugging (will still 
        /// work as datacollection code).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IDictionary<int, string> AxisNames {
            get { return axisNames; }
        }
    }
    /// <summary>
    /// Holds the settings for the assembler to use for the next build
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(GenericPropertyExposerConverter<AssemblerSettings>))]
    public class AssemblerSettings {
        private AssemblerFlagType flags = AssemblerFlagType.NoStdOut;
        private bool removeIntermediates = true;

        internal AssemblerFlagType Flags {
            get { return flags; }
        }

        /// <summary>
        /// Gets or set a property describing whether or not intermediate files are to be removed.
        /// (if set, will delete <filename>Asm.err  found in the same directory as <filename>).
        /// </summary>
        [System.ComponentModel.Description("Remove <filename>Asm.err")]
        public bool RemoveIntermediateFiles {
            get { return removeIntermediates; }
            set { removeIntermediates = value; }
        }
        /// <summary>
        /// Gets and sets a property describing whether or not standard output messages are suppressed.
        /// (true by default).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool SuppressStandardOutput {
            get { return (flags & AssemblerFlagType.NoStdOut) > 0; }
            set { flags = SetEnumHelper(value, flags, AssemblerFlagType.NoStdOut); }
        }
        /// <summary>
        /// Gets and sets a property describing if the object file debugging capabilities are enabled.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ObjectDebug {
            get { return (flags & AssemblerFlagType.ObjDebug) > 0; }
            set { flags = SetEnumHelper(value, flags, AssemblerFlagType.ObjDebug); }
        }
        /// <summary>
        /// Gets and sets a property describing whether or not the symbol dump debugging capabilities are enabled.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool DumpSymbols {
            get { return (flags & AssemblerFlagType.SymDump) > 0; }
            set { flags = SetEnumHelper(value, flags, AssemblerFlagType.SymDump); }
        }
        private static AssemblerFlagType SetEnumHelper(bool value, AssemblerFlagType orig, AssemblerFlagType set) {
            return (value ? orig | set : orig & ~set);
        }
    }
    /// <summary>
    /// Holds the settings for the complete build
    /// </summary>
    [Serializable]
    public class BuildSettings {
        private CompilerSettings compiler = new CompilerSettings();
        private AssemblerSettings assembler = new AssemblerSettings();
        private bool removeIntermediates = true;

        /// <summary>
        /// The settings for the compiler
        /// </summary>
        [System.ComponentModel.Description("The settings for the Compiler")]
        public CompilerSettings Compiler {
            get { return compiler; }
            set {
                // Null is rejected because Build reads these settings without a null check.
                if (value == null) {
                    throw new ArgumentNullException("value");
                }
                compiler = value;
            }
        }
        /// <summary>
        /// The settings for the assembler
        /// </summary>
        [System.ComponentModel.Description("The settings for the Assembler")]
        public AssemblerSettings Assembler {
            get { return assembler; }
            set {
                if (value == null) {
                    throw new ArgumentNullException("value");
                }
                assembler = value;
            }
        }
        /// <summary>
        /// Wether to remove <filename>.bcm and <filename>.lcm.
        /// NOTE: Also changes the compiler and assembler settings
        /// </summary>
        [System.ComponentModel.Description("Wether to remove <filename>.bcm and <filename>.lcm.\nNOTE: Also changes the compiler and assembler settings")]
        public bool RemoveIntermediateFiles {
            get { return removeIntermediates; }
            set {
                // Overwrites the nested compiler and assembler settings too, so set this before
                // adjusting them one by one.
                removeIntermediates = value;
                compiler.RemoveIntermediateFiles = value;
                assembler.RemoveIntermediateFiles = value;
            }
        }
    }
    /// <summary>
    /// Wraps the results of building a complete project
    /// </summary>
    public class BuildResults {
        /// <summary>
        /// Defaults represent success, so a result built for one stage still reports the other
        /// stage as passed.
        /// </summary>
        private readonly AssemblerResult assemblerResult = new AssemblerResult(null);
        private NamedConstantCollection<CompilerResult, string> compilerResults = new NamedConstantCollection<CompilerResult, string>();

        internal BuildResults(NamedConstantCollection<CompilerResult, string> compilerResults) {
            this.compilerResults = compilerResults;
        }

        internal BuildResults(AssemblerResult assemblerResult) {
            this.assemblerResult = assemblerResult;
        }

        internal BuildResults() { }

        /// <summary>
        /// The results of the assembler (only applicable if build was run). Is Succeeded if no intermediate build was run
        /// </summary>
        public AssemblerResult AssemblerResult {
            get {
                return assemblerResult;
            }
        }
        /// <summary>
        /// The compiler errors (only applicable if build was run). Is empty if no intermediate build was run.
        /// </summary>
        public NamedConstantCollection<CompilerResult, string> CompilerErrors {
            get {
                return compilerResults;
            }
        }
        /// <summary>
        /// Wether we succeeded or not - that is, wether there was any assembler error and compiler error
        /// </summary>
        public bool Succeeded {
            get {
                // Success needs both an assembler success and no compiler errors.
                return assemblerResult.Succeeded && compilerResults.Count == 0;
            }
        }
    }
    #endregion
}
