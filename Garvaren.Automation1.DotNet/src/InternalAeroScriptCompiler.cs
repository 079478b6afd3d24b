namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text;
	using Garvaren.Automation1.Communication;
	using Resources = Garvaren.Automation1.DotNet.Properties.Resources;

	/// <summary>
	/// A type that can compile AeroScript programs and libraries into executable bytes.
	/// </summary>
	internal class InternalAeroScriptCompiler : IDisposable
	{
		private readonly IntPtr compilerHandle;
		private readonly IFileResolver fileResolver;

		/// <summary>
		/// The delegates are kept in fields so they live as long as this instance; a delegate
		/// passed to native code only as a temporary could be collected while the compiler still
		/// calls it.
		/// </summary>
		private readonly CompilerPInvokeInterface.FileCallbackGetSize fileCallbackGetSizeDelegate;
		private readonly CompilerPInvokeInterface.FileCallbackGetData fileCallbackGetDataDelegate;

		// Tracks whether the instance has been disposed.
		private bool isDisposed;

		// Prevent two calls to the same compiler. It can handle the same compiler on different code, but it can't handle two simulatenous compiles on the same compiler.
		private readonly object compilationLock = new object();

		// (Base file name, relative file name) -> (original file name, file bytes)
		private readonly Dictionary<Tuple<string, string>, Tuple<string, byte[]>> loadedIncludeFiles = new Dictionary<Tuple<string, string>, Tuple<string, byte[]>>();

		/// <summary>
		/// Creates an instance of this type.
		/// </summary>
		/// <param name="fileResolver">The file resolver for base and relative file paths.</param>
		/// <param name="axisSet">The axis set to set on this compiler.</param>
		/// <param name="compilerIncludeAndImportCache">The cache of compiled libraries and source files to include in the compilation.</param>
		internal InternalAeroScriptCompiler(IFileResolver fileResolver, AxisSet axisSet, CompilerIncludeAndImportCache compilerIncludeAndImportCache)
		{
			this.fileResolver = fileResolver;
			// Both delegates must be assigned before openAndInitializeCompilerHandle runs, because
			// it registers them with the compiler.
			this.fileCallbackGetSizeDelegate = this.getFileSize;
			this.fileCallbackGetDataDelegate = this.getFileData;
			this.compilerHandle = this.openAndInitializeCompilerHandle(axisSet, compilerIncludeAndImportCache);
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~InternalAeroScriptCompiler()
		{
			this.dispose(isDisposing: false);
		}

		/// <summary>
		/// Compiles AeroScript from the given <paramref name="stringBytes"/>.
		/// </summary>
		/// <param name="aeroscriptSourceFileName">The source file that is being compiled. Used for error reporting.</param>
		/// <param name="stringBytes">The bytes to compile. Must be a null terminated string.</param>
		/// <param name="isAeroScriptLibrary">True if <paramref name="stringBytes"/> is an AeroScript library, false for an AeroScript program.</param>
		/// <param name="compileWithDebuggingSymbols">Whether to compile with debugging symbols</param>
		/// <returns>The compiled AeroScript.</returns>
		/// <exception cref="CompileException"><paramref name="stringBytes"/> has a compile error.</exception>
		public CompiledAeroScript Compile(string aeroscriptSourceFileName, byte[] stringBytes, bool isAeroScriptLibrary, bool compileWithDebuggingSymbols)
		{
			// Compiler errors are resolved into exceptions. The whole operation runs while compilationLock is locked.
			try
			{
				lock (this.compilationLock)
				{
					// When aeroscriptSourceFileName is null/empty, we need to pass an empty byte array.
					byte[] sourceFileNameBytes = string.IsNullOrEmpty(aeroscriptSourceFileName) ?
						new byte[0] :
						Encoding.UTF8.GetBytes(aeroscriptSourceFileName);

					try
					{
						// The last argument is inverted: the compiler takes a flag to omit
						// debugging symbols rather than to include them.
						CompilerPInvokeInterface.CompilerCompileString(this.compilerHandle, sourceFileNameBytes, stringBytes, isAeroScriptLibrary, !compileWithDebuggingSymbols);
					}
					catch (CompilerPInvokeInterface.CompilerPInvokeException ex)
					{
						// Compile errors will count as build result errors, but are communicated with the 
						// return value of the compile call. We need to account for this and get the build 
						// results through a different path:
						if (ex.Error == 15002)
						{
							// Errors and warnings come from the same build result list, each read
							// in its own pass filtered by isErrorResult.
							List<CompilerResult> errors = this.getCompilerResults(aeroscriptSourceFileName, true);
							List<CompilerResult> warnings = this.getCompilerResults(aeroscriptSourceFileName, false);

							// The only exception we should be throwing is the CompileException
							throw new CompileException("Cannot compile the AeroScript program or library, it has one or more errors.", aeroscriptSourceFileName, errors, warnings);
						}
						else
						{
							// Any other native error goes to the outer catch, where
							// ExceptionResolver maps it by code.
							throw;
						}
					}

					// Compilation didn't fail, get bytes
					CompilerPInvokeInterface.CompilerGetOutputBytes(this.compilerHandle, out byte[] compiledBytes, out uint compiledNumBytes);

					// Only warnings are read on success, since a successful compile reports no
					// errors.
					List<CompilerResult> results = this.getCompilerResults(aeroscriptSourceFileName, false);

					return new CompiledAeroScript(aeroscriptSourceFileName, isAeroScriptLibrary, compiledBytes, results, (int)compiledNumBytes);
				}
			}
			catch (CompilerPInvokeInterface.CompilerPInvokeException e)
			{
				// Use ExceptionResolver to throw Garvaren exceptions if we have matching error codes
				ExceptionResolver.ResolveAndThrow(e.Error);
				// Only reached if ResolveAndThrow returns without throwing; the compiler needs a
				// return on this path.
				return null;
			}
		}

		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		public void Dispose()
		{
			this.dispose(isDisposing: true);
			GC.SuppressFinalize(this);
		}

		private void dispose(bool isDisposing)
		{
			// Only clean up once.
			if (!this.isDisposed)
			{
				// The handle is zero when opening failed, so there is nothing to close.
				if (this.compilerHandle != IntPtr.Zero)
				{
					// Close the resource.
					CompilerPInvokeInterface.CompilerClose(this.compilerHandle);
				}

				this.isDisposed = true;
			}
		}

		private IntPtr openAndInitializeCompilerHandle(AxisSet axisSet, CompilerIncludeAndImportCache compilerIncludeAndImportCache)
		{
			try
			{
				uint compilerVersionMajor = 0;
				uint compilerVersionMinor = 0;
				uint compilerVersionBuild = 0;
				CompilerPInvokeInterface.CompilerGetVersion(ref compilerVersionMajor, ref compilerVersionMinor, ref compilerVersionBuild);
				Version compilerVersion = new Version((int)compilerVersionMajor, (int)compilerVersionMinor, (int)compilerVersionBuild);
				// Only major, minor and build must match; the revision is ignored.
				if (Constants.SoftwareVersion.Major != compilerVersion.Major ||
					Constants.SoftwareVersion.Minor != compilerVersion.Minor ||
					Constants.SoftwareVersion.Build != compilerVersion.Build)
				{
					throw new CompilerVersionException("The version of Automation1Compiler does not match the version of the .NET API. The Automation1Compiler file must be the same version as the .NET API dll in order to compile AeroScript and execute commands.");
				}
			}
			catch (EntryPointNotFoundException)
			{
				// An older native library without the version entry point counts as a version
				// mismatch.
				throw new CompilerVersionException("The version of Automation1Compiler does not match the version of the .NET API. The Automation1Compiler file must be the same version as the .NET API dll in order to compile AeroScript and execute commands.");
			}

			IntPtr compilerHandle = IntPtr.Zero;
			try
			{
				// Open and init the compiler.
				compilerHandle = CompilerPInvokeInterface.CompilerOpen();
				// Axis names are set before any imports or includes are added to the compiler.
				CompilerPInvokeInterface.CompilerSetAxisNames(compilerHandle, axisSet.Axes.ToArray());
				CompilerPInvokeInterface.CompilerAddAutoImportFile(compilerHandle, "AeroScriptStandardLibrary.a1lib", Resources.Files.AeroScriptStandardLibrary);

				// Add imports for the currently compiled libraries.
				foreach (Tuple<string, byte[]> cachedLibrary in compilerIncludeAndImportCache.CompiledLibrariesToImport)
				{
					string cachedLibraryFileName = cachedLibrary.Item1;
					byte[] libraryBytes = cachedLibrary.Item2;

					// The fileName must be standardized to use with the Automation1. However, we don't want to store the standardized 
					// version for logging and temporary files because we want to try and store files in the same way they are stored on
					// the controller.
					ControllerFiles.StandardizeFullFileName(ref cachedLibraryFileName);

					CompilerPInvokeInterface.CompilerAddAutoImportFile(compilerHandle, cachedLibraryFileName, libraryBytes);
				}

				// Add includes from cache.
				foreach (Tuple<string, byte[]> loadedSourceFile in compilerIncludeAndImportCache.ProgramSourceFilesToInclude)
				{
					string loadedIncludeFileName = loadedSourceFile.Item1;
					byte[] includeFileBytes = loadedSourceFile.Item2;

					// The fileName must be standardized to use with the Automation1. However, we don't want to store the standardized 
					// version for logging and temporary files because we want to try and store files in the same way they are stored on
					// the controller.
					ControllerFiles.StandardizeFullFileName(ref loadedIncludeFileName);

					CompilerPInvokeInterface.CompilerAddAutoIncludeFile(compilerHandle, loadedIncludeFileName, includeFileBytes);
				}

				CompilerPInvokeInterface.CompilerSetFileOpenCallbacks(compilerHandle, this.fileCallbackGetSizeDelegate, this.fileCallbackGetDataDelegate);
			}
			catch (CompilerPInvokeInterface.CompilerPInvokeException e)
			{
				// Dispose runs while compilerHandle is still zero, so it only marks this instance
				// disposed and the handle opened here is not closed.
				this.Dispose();

				// Use ExceptionResolver to throw Garvaren exceptions if we have matching error codes:
				ExceptionResolver.ResolveAndThrow(e.Error);
			}

			// Returns zero if ResolveAndThrow returned without throwing.
			return compilerHandle;
		}

		private List<CompilerResult> getCompilerResults(string sourceFileName, bool errors)
		{
			var compilerResults = new List<CompilerResult>();

			// Get the number of errors/warnings:
			ulong numBuildResults = CompilerPInvokeInterface.CompilerGetNumBuildResults(this.compilerHandle);

			// Extract the build results:
			for (uint i = 0; i < numBuildResults; i++)
			{
				CompilerPInvokeInterface.CompilerGetBuildResultAtIndex(this.compilerHandle, i,
					out string stringData, out string fileName, out bool isErrorResult,
					out uint startingLine, out uint endingLine,
					out uint startingColumn, out uint endingColumn);

				// Validate file name:
				if (string.IsNullOrEmpty(fileName) || fileName == ".")
				{
					// An empty name or "." stands for the file being compiled, so the result is
					// reported against sourceFileName.
					fileName = sourceFileName;
				}

				// Filter results based on type:
				if (isErrorResult == errors)
				{
					// Create a compiler result and add it to the list:
					compilerResults.Add(new CompilerResult(stringData, fileName, (int)startingLine, (int)endingLine, (int)startingColumn, (int)endingColumn));
				}
			}

			return compilerResults;
		}

		#region File Callback(s)
		/// <summary>
		/// Native callback for the compiler's first request: sizes of the resolved path and
		/// content. Returns 1 on success, 0 on any failure, since exceptions must not cross into
		/// native code.
		/// </summary>
		private int getFileSize(IntPtr pBaseFilePath, UIntPtr baseFilePathNumBytes, IntPtr pRelativeFilePath, UIntPtr relativeFilePathNumBytes, ref int pFullPathNumBytes, ref int pFileNumBytes)
		{
			try
			{
				byte[] baseFilePathBytes = new byte[baseFilePathNumBytes.ToUInt32()];
				Marshal.Copy(pBaseFilePath, baseFilePathBytes, 0, baseFilePathBytes.Length);
				string baseFilePath = CompilerPInvokeInterface.MarshalCBytesToDotNetString(baseFilePathBytes);
				byte[] relativeFilePathBytes = new byte[relativeFilePathNumBytes.ToUInt32()];
				Marshal.Copy(pRelativeFilePath, relativeFilePathBytes, 0, relativeFilePathBytes.Length);
				string relativeFilePath = CompilerPInvokeInterface.MarshalCBytesToDotNetString(relativeFilePathBytes);

				// Get the file
				string originalFilePath = string.Empty;
				byte[] fileBytes = null;
				var key = Tuple.Create(baseFilePath, relativeFilePath);
				// Each (base, relative) pair is resolved through fileResolver only once per
				// compiler; later requests, including getFileData, reuse the cached path and
				// bytes.
				if (!this.loadedIncludeFiles.ContainsKey(key))
				{
					fileBytes = this.fileResolver.ReadBytesRelative(baseFilePath, relativeFilePath, out originalFilePath);
					this.loadedIncludeFiles.Add(key, Tuple.Create(originalFilePath, fileBytes));
				}
				else
				{
					originalFilePath = this.loadedIncludeFiles[key].Item1;
					fileBytes = this.loadedIncludeFiles[key].Item2;
				}

				// Set up the full file path
				byte[] fullFilePathBytes = CompilerPInvokeInterface.MarshalDotNetStringToCBytes(originalFilePath);

				// Set the pFullPathNumBytes and pFileNumBytes
				pFullPathNumBytes = fullFilePathBytes.Length;
				// A resolver that returns null bytes throws here, and the callback reports
				// failure.
				pFileNumBytes = fileBytes.Length;

				// Return success
				return 1;
			}
			catch (Exception)
			{
				// Return failure
				return 0;
			}
		}
		/// <summary>
		/// Native callback for the second request. It assumes getFileSize already cached this key;
		/// a missing key throws and the callback returns 0.
		/// </summary>
		private int getFileData(IntPtr pBaseFilePath, UIntPtr baseFilePathNumBytes, IntPtr pRelativeFilePath, UIntPtr relativeFilePathNumBytes, int fullPathNumBytes, IntPtr pFullPathOut, int fileNumBytes, IntPtr pFileContentOut)
		{
			try
			{
				byte[] baseFilePathBytes = new byte[baseFilePathNumBytes.ToUInt32()];
				Marshal.Copy(pBaseFilePath, baseFilePathBytes, 0, baseFilePathBytes.Length);
				string baseFilePath = CompilerPInvokeInterface.MarshalCBytesToDotNetString(baseFilePathBytes);
				byte[] relativeFilePathBytes = new byte[relativeFilePathNumBytes.ToUInt32()];
				Marshal.Copy(pRelativeFilePath, relativeFilePathBytes, 0, relativeFilePathBytes.Length);
				string relativeFilePath = CompilerPInvokeInterface.MarshalCBytesToDotNetString(relativeFilePathBytes);

				// Retrieve the cached file from the getFileSize call:
				var key = Tuple.Create(baseFilePath, relativeFilePath);
				Tuple<string, byte[]> originalFilePathAndFileBytes = this.loadedIncludeFiles[key];

				// Marshal the file name out:
				byte[] fullFilePathBytes = CompilerPInvokeInterface.MarshalDotNetStringToCBytes(originalFilePathAndFileBytes.Item1);
				// The output buffers are assumed to hold the byte counts reported by getFileSize;
				// nothing here checks fullPathNumBytes or fileNumBytes.
				Marshal.Copy(fullFilePathBytes, 0, pFullPathOut, fullFilePathBytes.Length);

				// Marshal the file content out 
				byte[] fileBytes = originalFilePathAndFileBytes.Item2;
				Marshal.Copy(fileBytes, 0, pFileContentOut, fileBytes.Length);

				// Return success
				return 1;
			}
			catch (Exception)
			{
				// We just return failure, the compiler will handle things from here
				return 0;
			}
		}
		#endregion File Callback(s)
	}
}
