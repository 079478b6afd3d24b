using System;
using System.Text;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// A utility that compiles AeroScript source files and library files.
	/// </summary>
	public sealed class Compiler : ICompiler
	{
		private readonly ControllerFiles controllerFiles;
		private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
		/// <summary>
		/// Manages resolution of include and import file paths, with support for compile time defines.
		/// </summary>
		private readonly RefreshableLazy<CompilerIncludeAndImportCache> refreshableCompilerIncludeAndImportCache;
		internal Compiler(ControllerFiles controllerFiles, RefreshableLazy<AxisSet> refreshableAxisSet, RefreshableLazy<CompilerIncludeAndImportCache> refreshableCompilerIncludeAndImportCache)
		{
			this.controllerFiles = controllerFiles ?? throw new ArgumentNullException(nameof(controllerFiles));
			this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
			this.refreshableCompilerIncludeAndImportCache = refreshableCompilerIncludeAndImportCache ?? throw new ArgumentNullException(nameof(refreshableCompilerIncludeAndImportCache));
		}

		/// <summary>
		/// The filename extension for an AeroScript program source file.
		/// </summary>
		public static string AeroScriptProgramSourceFileExtension { get { return ".ascript"; } }

		/// <summary>
		/// The filename extension for an AeroScript library source file.
		/// </summary>
		public static string AeroScriptLibrarySourceFileExtension { get { return ".ascriptlib"; } }

		/// <summary>
		/// The filename extension for a compiled AeroScript program file.
		/// </summary>
		public static string CompiledAeroScriptProgramFileExtension { get { return ".a1exe"; } }

		/// <summary>
		/// The filename extension for a compiled AeroScript library file.
		/// </summary>
		public static string CompiledAeroScriptLibraryFileExtension { get { return ".a1lib"; } }

		/// <summary>
		/// Compiles the specified controller file into a compiled program or library.
		/// </summary>
		/// <exception cref="CompileException">Thrown if the AeroScript source file did not compile.</exception>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="controllerFileName"/> is null.</exception>
		/// <param name="controllerFileName">The controller filename to the AeroScript program or library source file.</param>
		/// <returns>The compiled AeroScript program or library.</returns>
		public CompiledAeroScript CompileControllerFile(string controllerFileName)
		{
			// Defaults to compiling with debug information, which keeps support for changing
			// programs after the compiled script starts running.
			return CompileControllerFile(controllerFileName, true);
		}

		/// <summary>
		/// Compiles the specified controller file into a compiled program or library.
		/// </summary>
		/// <exception cref="CompileException">Thrown if the AeroScript source file did not compile.</exception>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="controllerFileName"/> is null.</exception>
		/// <param name="controllerFileName">The controller filename to the AeroScript program or library source file.</param>
		/// <param name="compileWithDebugInformation">Whether to compile the script with debugging symbols. If this is false, then the compiled script will not support changing programs after it has started running (without power cycling the controller).</param>
		/// <returns>The compiled AeroScript program or library.</returns>
		public CompiledAeroScript CompileControllerFile(string controllerFileName, bool compileWithDebugInformation)
		{
			// An empty name is rejected with ArgumentNullException as well, not ArgumentException,
			// so callers catching only null checks also see the empty case.
			if (string.IsNullOrEmpty(controllerFileName))
			{
				throw new ArgumentNullException(nameof(controllerFileName));
			}

			// Only the extension is checked, ignoring case; a compiled .a1exe or .a1lib name is
			// refused here before any file read.
			if (!IsAeroScriptSourceFile(controllerFileName))
			{
				throw ExceptionResolver.OperationException_Compiler_NotAnAeroScriptSourceFile();
			}

			var controllerFileData = this.controllerFiles.ReadBytes(controllerFileName);
			// Program versus library is decided from the extension alone, so "X.ASCRIPTLIB"
			// compiles as a library.
			var isCompilingLibrary = IsAeroScriptLibraryFile(controllerFileName);

			// Compiler expects a specific path format.
			ControllerFiles.StandardizeFullFileName(ref controllerFileName);
			// The path is standardized only after the read, so the file is read by the name the
			// caller gave, while the compiler sees the standardized form. Reading .Value here
			// resolves both lazies at compile time, so each compile uses the current axis set and
			// include cache.
			return Compile(controllerFileName, controllerFileData, isCompilingLibrary, compileWithDebugInformation, this.controllerFiles, refreshableAxisSet.Value, refreshableCompilerIncludeAndImportCache.Value);
		}

		/// <summary>
		/// Compiles the specified text as an AeroScript program.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="textAeroScriptProgramSource"/> is null.</exception>
		/// <param name="textAeroScriptProgramSource">The text AeroScript source code.</param>
		/// <returns>The compiled AeroScript program.</returns>
		public CompiledAeroScript CompileTextAsProgram(string textAeroScriptProgramSource)
		{
			if (textAeroScriptProgramSource == null)
			{
				throw new ArgumentNullException(nameof(textAeroScriptProgramSource));
			}

			// Text is passed to the compiler as UTF-8 bytes, the same form as file contents read
			// from the controller.
			var stringBytes = Encoding.UTF8.GetBytes(textAeroScriptProgramSource);

			// A null file name marks source that did not come from a file; CompileException
			// reports it as a null AeroScriptSourceFileName. Text is always compiled without debug
			// information.
			return Compile(null, stringBytes, false, false, this.controllerFiles, refreshableAxisSet.Value, refreshableCompilerIncludeAndImportCache.Value);
		}

		/// <summary>
		/// Compiles the specified text as an AeroScript library.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="textAeroScriptLibrarySource"/> is null.</exception>
		/// <param name="textAeroScriptLibrarySource">The text AeroScript source code.</param>
		/// <returns>The compiled AeroScript library.</returns>
		public CompiledAeroScript CompileTextAsLibrary(string textAeroScriptLibrarySource)
		{
			if (textAeroScriptLibrarySource == null)
			{
				throw new ArgumentNullException(nameof(textAeroScriptLibrarySource));
			}

			var stringBytes = Encoding.UTF8.GetBytes(textAeroScriptLibrarySource);

			// Same as the program case but compiled as a library; debug information is never
			// included.
			return Compile(null, stringBytes, true, false, this.controllerFiles, refreshableAxisSet.Value, refreshableCompilerIncludeAndImportCache.Value);
		}

		/// <exception cref="CompileException">Thrown if the AeroScript source file did not compile.</exception>
		internal static CompiledAeroScript Compile(string aeroscriptSourceFileName, byte[] stringBytes, bool isAeroScriptLibrary, bool compileWithDebuggingSymbols, IFileResolver fileResolver, AxisSet axisSet, CompilerIncludeAndImportCache compilerIncludeAndImportCache)
		{
			// Need using statement to ensure disposal of compiler, which releases resource acquired in native code.
			using (var compiler = new InternalAeroScriptCompiler(fileResolver, axisSet, compilerIncludeAndImportCache))
			{
				return compiler.Compile(aeroscriptSourceFileName, stringBytes, isAeroScriptLibrary, compileWithDebuggingSymbols);
			}
		}

		/// <summary>
		/// Matches by suffix ignoring case, so "a.ASCRIPT" counts; a null name throws from
		/// EndsWith.
		/// </summary>
		internal static bool IsAeroScriptSourceFile(string fileName)
		{
			return fileName.EndsWith(AeroScriptProgramSourceFileExtension, StringComparison.OrdinalIgnoreCase) || fileName.EndsWith(AeroScriptLibrarySourceFileExtension, StringComparison.OrdinalIgnoreCase);
		}

		internal static bool IsCompiledAeroScriptFile(string fileName)
		{
			return fileName.EndsWith(CompiledAeroScriptProgramFileExtension, StringComparison.OrdinalIgnoreCase) || fileName.EndsWith(CompiledAeroScriptLibraryFileExtension, StringComparison.OrdinalIgnoreCase);
		}

		internal static bool IsAeroScriptProgramFile(string fileName)
		{
			return fileName.EndsWith(AeroScriptProgramSourceFileExtension, StringComparison.OrdinalIgnoreCase) || fileName.EndsWith(CompiledAeroScriptProgramFileExtension, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// True for both source and compiled libraries; ".ascriptlib" does not end with ".ascript",
		/// so the program and library checks never both match.
		/// </summary>
		internal static bool IsAeroScriptLibraryFile(string fileName)
		{
			return fileName.EndsWith(AeroScriptLibrarySourceFileExtension, StringComparison.OrdinalIgnoreCase) || fileName.EndsWith(CompiledAeroScriptLibraryFileExtension, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Swaps only the last extension, e.g. "dir/Main.ascript" becomes "dir/Main.a1exe" and
		/// "Lib.ascriptlib" becomes "Lib.a1lib". Any other name, including an already compiled one,
		/// comes back unchanged.
		/// </summary>
		internal static string GetCompiledAeroScriptFileName(string fileName)
		{
			if (fileName.EndsWith(AeroScriptProgramSourceFileExtension, StringComparison.OrdinalIgnoreCase))
			{
				// Cuts exactly the extension's length, so a differently cased suffix such as
				// ".ASCRIPT" is replaced by the lowercase compiled extension.
				return fileName.Substring(0, fileName.Length - AeroScriptProgramSourceFileExtension.Length) + CompiledAeroScriptProgramFileExtension;
			}
			else if (fileName.EndsWith(AeroScriptLibrarySourceFileExtension, StringComparison.OrdinalIgnoreCase))
			{
				return fileName.Substring(0, fileName.Length - AeroScriptLibrarySourceFileExtension.Length) + CompiledAeroScriptLibraryFileExtension;
			}
			return fileName;
		}
	}
}
