/*
 * Wraps a native compiler library so managed code can call it on 32-bit Windows, 64-bit Windows or
 * 64-bit Linux, choosing the matching entry point at run time for every call. Each wrapper method
 * probes the platform in the same order and calls the one matching import. It turns a nonzero
 * native status into a CompilerPInvokeException and a platform outside those three into a
 * BadImageFormatException. Handles returned by CompilerOpen and CompilerDebugObjectOpenFromBytes
 * are passed back into the other calls and released with the matching close method. Text crossing
 * the boundary travels as UTF-8 byte arrays with explicit byte counts, and the class keeps no
 * mutable state of its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Garvaren.Automation1.DotNet;

/// <summary>
/// Stateless gateway to the native compiler: every member is static, and the only field is a
/// constant message, so calls from several threads share nothing here beyond what the native
/// handles themselves hold.
/// </summary>
internal static class CompilerPInvokeInterface
{
	/// <summary>
	/// Raised by every wrapper whose native entry point returns a status, whenever that status is
	/// not zero. No message text is passed to the base constructor, so callers must read Error to
	/// learn what the native side reported.
	/// </summary>
	internal sealed class CompilerPInvokeException : Exception
	{
		/// <summary>
		/// The raw nonzero status code exactly as the native function returned it, with no
		/// translation or mapping applied.
		/// </summary>
		internal int Error { get; }

		internal CompilerPInvokeException(int error)
		{
			Error = error;
		}
	}

	/// <summary>
	/// Native code calls this with the base and relative paths as pointers plus byte lengths. The
	/// callback reports, through the two ref parameters, the byte sizes of the resolved full path
	/// and of the file contents. Its int return value is handed straight back to the native caller.
	/// </summary>
	internal delegate int FileCallbackGetSize(IntPtr pBaseFilePath, UIntPtr baseFilePathNumBytes, IntPtr pRelativeFilePath, UIntPtr relativeFilePathNumBytes, ref int pFullPathNumBytes, ref int pFileNumBytes);

	/// <summary>
	/// Second half of the file-open pair: it receives the sizes reported by FileCallbackGetSize
	/// along with native output pointers, and is expected to write the full path and file contents
	/// into those buffers. Its int result goes back to native code.
	/// </summary>
	internal delegate int FileCallbackGetData(IntPtr pBaseFilePath, UIntPtr baseFilePathNumBytes, IntPtr pRelativeFilePath, UIntPtr relativeFilePathNumBytes, int fullPathNumBytes, IntPtr pFullPathOut, int fileNumBytes, IntPtr pFileContentOut);

	/// <summary>
	/// Shared by every wrapper as the BadImageFormatException text when the process matches none of
	/// the three supported OS and bitness combinations.
	/// </summary>
	private static readonly string compilerWrongPlatformErrorMessage = "The AeroScript compiler is not supported on this platform.";

	/// <summary>
	/// Every native entry point is declared three times, once per library file, each with the same
	/// EntryPoint and cdecl convention. A DllImport library is loaded only when one of its
	/// functions is first called, so the two libraries for other platforms never need to be
	/// present.
	/// </summary>
	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerSetAxisNames", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerSetAxisNamesWin32(IntPtr compilerHandle, [In][MarshalAs(UnmanagedType.LPArray)] string[] ppAxisNames, uint numAxes);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerSetAxisNames", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerSetAxisNamesWin64(IntPtr compilerHandle, [In][MarshalAs(UnmanagedType.LPArray)] string[] ppAxisNames, uint numAxes);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerSetAxisNames", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerSetAxisNamesLinux64(IntPtr compilerHandle, [In][MarshalAs(UnmanagedType.LPArray)] string[] ppAxisNames, uint numAxes);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerAddAutoImportFile", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerAddAutoImportFileWin32(IntPtr compilerHandle, [In] byte[] pFilePath, uint filePathNumBytes, [In] byte[] pLibraryFileBytes, uint libraryFileNumBytes);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerAddAutoImportFile", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerAddAutoImportFileWin64(IntPtr compilerHandle, [In] byte[] pFilePath, uint filePathNumBytes, [In] byte[] pLibraryFileBytes, uint libraryFileNumBytes);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerAddAutoImportFile", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerAddAutoImportFileLinux64(IntPtr compilerHandle, [In] byte[] pFilePath, uint filePathNumBytes, [In] byte[] pLibraryFileBytes, uint libraryFileNumBytes);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerOpen", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerOpenWin32(ref IntPtr pCompilerHandle);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerOpen", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerOpenWin64(ref IntPtr pCompilerHandle);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerOpen", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerOpenLinux64(ref IntPtr pCompilerHandle);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerClose", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerCloseWin32(IntPtr compilerHandle);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerClose", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerCloseWin64(IntPtr compilerHandle);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerClose", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerCloseLinux64(IntPtr compilerHandle);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerSetFileOpenCallbacks", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerSetFileOpenCallbacksWin32(IntPtr compilerHandle, FileCallbackGetSize fileCallbackGetSize, FileCallbackGetData fileCallbackGetData);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerSetFileOpenCallbacks", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerSetFileOpenCallbacksWin64(IntPtr compilerHandle, FileCallbackGetSize fileCallbackGetSize, FileCallbackGetData fileCallbackGetData);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerSetFileOpenCallbacks", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerSetFileOpenCallbacksLinux64(IntPtr compilerHandle, FileCallbackGetSize fileCallbackGetSize, FileCallbackGetData fileCallbackGetData);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerCompileString", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerCompileStringWin32(IntPtr compilerHandle, [In] byte[] pFilePath, UIntPtr filePathNumBytes, [In] byte[] pString, UIntPtr stringNumBytes, uint compilerOptions);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerCompileString", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerCompileStringWin64(IntPtr compilerHandle, [In] byte[] pFilePath, UIntPtr filePathNumBytes, [In] byte[] pString, UIntPtr stringNumBytes, uint compilerOptions);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerCompileString", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerCompileStringLinux64(IntPtr compilerHandle, [In] byte[] pFilePath, UIntPtr filePathNumBytes, [In] byte[] pString, UIntPtr stringNumBytes, uint compilerOptions);

	/// <summary>
	/// Gives back a pointer to the compiled output, its size as a pointer-sized count, and a source
	/// line count, all through ref parameters rather than a caller-supplied buffer.
	/// </summary>
	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetOutputBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetOutputBytesWin32(IntPtr compilerHandle, ref IntPtr ppOutputBytes, ref UIntPtr pNumBytes, ref uint pNumSourceLines);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetOutputBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetOutputBytesWin64(IntPtr compilerHandle, ref IntPtr ppOutputBytes, ref UIntPtr pNumBytes, ref uint pNumSourceLines);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetOutputBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetOutputBytesLinux64(IntPtr compilerHandle, ref IntPtr ppOutputBytes, ref UIntPtr pNumBytes, ref uint pNumSourceLines);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetNumBuildResults", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetNumBuildResultsWin32(IntPtr compilerHandle, ref UIntPtr pNumResults);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetNumBuildResults", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetNumBuildResultsWin64(IntPtr compilerHandle, ref UIntPtr pNumResults);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetNumBuildResults", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetNumBuildResultsLinux64(IntPtr compilerHandle, ref UIntPtr pNumResults);

	/// <summary>
	/// Accepts null for both byte buffers. The wrapper relies on this to ask first only for the
	/// message and path lengths through the ref length parameters, and then to fetch the bytes
	/// themselves.
	/// </summary>
	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetBuildResultAtIndex", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetBuildResultAtIndexWin32(IntPtr compilerHandle, UIntPtr buildResultIndex, ref bool pIsError, [MarshalAs(UnmanagedType.LPArray)] byte[] pMessage, ref UIntPtr pMessageLength, [MarshalAs(UnmanagedType.LPArray)] byte[] pFilePath, ref UIntPtr pFilePathLength, ref uint pLineNumStart, ref uint pLineNumEnd, ref uint pColumnNumStart, ref uint pColumnNumEnd);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetBuildResultAtIndex", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetBuildResultAtIndexWin64(IntPtr compilerHandle, UIntPtr buildResultIndex, ref bool pIsError, [MarshalAs(UnmanagedType.LPArray)] byte[] pMessage, ref UIntPtr pMessageLength, [MarshalAs(UnmanagedType.LPArray)] byte[] pFilePath, ref UIntPtr pFilePathLength, ref uint pLineNumStart, ref uint pLineNumEnd, ref uint pColumnNumStart, ref uint pColumnNumEnd);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetBuildResultAtIndex", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerGetBuildResultAtIndexLinux64(IntPtr compilerHandle, UIntPtr buildResultIndex, ref bool pIsError, [MarshalAs(UnmanagedType.LPArray)] byte[] pMessage, ref UIntPtr pMessageLength, [MarshalAs(UnmanagedType.LPArray)] byte[] pFilePath, ref UIntPtr pFilePathLength, ref uint pLineNumStart, ref uint pLineNumEnd, ref uint pColumnNumStart, ref uint pColumnNumEnd);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectOpenFromBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectOpenFromBytesWin32([In] byte[] objectFileBytes, uint numObjectFileBytes, ref IntPtr debugHandle);

	/// <summary>
	/// Unlike the 32-bit Windows declaration, which takes a uint, the 64-bit Windows and Linux
	/// declarations take the object byte count as a ulong.
	/// </summary>
	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectOpenFromBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectOpenFromBytesWin64([In] byte[] objectFileBytes, ulong numObjectFileBytes, ref IntPtr debugHandle);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectOpenFromBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectOpenFromBytesLinux64([In] byte[] objectFileBytes, ulong numObjectFileBytes, ref IntPtr debugHandle);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectClose", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerDebugObjectCloseWin32(IntPtr debugHandle);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectClose", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerDebugObjectCloseWin64(IntPtr debugHandle);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectClose", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerDebugObjectCloseLinux64(IntPtr debugHandle);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectGetVariableInformation", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectGetVariableInformationWin32(IntPtr debugHandle, ref IntPtr dataOut, ref uint dataOutNumBytes);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectGetVariableInformation", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectGetVariableInformationWin64(IntPtr debugHandle, ref IntPtr dataOut, ref uint dataOutNumBytes);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectGetVariableInformation", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectGetVariableInformationLinux64(IntPtr debugHandle, ref IntPtr dataOut, ref uint dataOutNumBytes);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectFileGetBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectFileGetBytesWin32(IntPtr debugHandle, ref IntPtr dataOut, ref uint dataOutNumBytes);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectFileGetBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectFileGetBytesWin64(IntPtr debugHandle, ref IntPtr dataOut, ref uint dataOutNumBytes);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectFileGetBytes", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectFileGetBytesLinux64(IntPtr debugHandle, ref IntPtr dataOut, ref uint dataOutNumBytes);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectStripDebugInformation", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectStripDebugInformationWin32(IntPtr debugHandle);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectStripDebugInformation", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectStripDebugInformationWin64(IntPtr debugHandle);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerDebugObjectStripDebugInformation", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerDebugObjectStripDebugInformationLinux64(IntPtr debugHandle);

	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerAddAutoIncludeFile", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerAddAutoIncludeFileWin32(IntPtr compilerHandle, [In] byte[] pFilePath, uint filePathNumBytes, [In] byte[] pSourceFileBytes, uint sourceFileNumBytes);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerAddAutoIncludeFile", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerAddAutoIncludeFileWin64(IntPtr compilerHandle, [In] byte[] pFilePath, uint filePathNumBytes, [In] byte[] pSourceFileBytes, uint sourceFileNumBytes);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerAddAutoIncludeFile", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int compilerAddAutoIncludeFileLinux64(IntPtr compilerHandle, [In] byte[] pFilePath, uint filePathNumBytes, [In] byte[] pSourceFileBytes, uint sourceFileNumBytes);

	/// <summary>
	/// Returns nothing, so the version wrapper has no status to check and cannot raise
	/// CompilerPInvokeException.
	/// </summary>
	[DllImport("Automation1Compiler.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetVersion", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerGetVersionWin32(ref uint productVersionMajor, ref uint productVersionMinor, ref uint productVersionPatch);

	[DllImport("Automation1Compiler64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetVersion", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerGetVersionWin64(ref uint productVersionMajor, ref uint productVersionMinor, ref uint productVersionPatch);

	[DllImport("libautomation1compiler.so", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CompilerGetVersion", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void compilerGetVersionLinux64(ref uint productVersionMajor, ref uint productVersionMinor, ref uint productVersionPatch);

	/// <summary>
	/// Sends the names to native code as an array of native strings together with a count taken
	/// from the array length. An empty array sends a count of 0, while a null array throws on
	/// .Length before any native call is made.
	/// </summary>
	internal static void CompilerSetAxisNames(IntPtr compilerHandle, string[] axisNames)
	{
		// Platform probing runs in a fixed order: 32-bit Windows first, then 64-bit Windows, then
		// 64-bit Linux, and otherwise the throw expression fires before any native call. For
		// example, a 64-bit process on Windows fails IsWin32, passes IsWin64, and so calls the
		// Win64 import; on macOS all three checks fail and BadImageFormatException is thrown.
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerSetAxisNamesLinux64(compilerHandle, axisNames, (uint)axisNames.Length)) : compilerSetAxisNamesWin64(compilerHandle, axisNames, (uint)axisNames.Length)) : compilerSetAxisNamesWin32(compilerHandle, axisNames, (uint)axisNames.Length));
		// Zero is the only status treated as success. Any other value, negative or positive,
		// aborts the call with the code carried in the exception.
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
	}

	internal static void CompilerAddAutoImportFile(IntPtr compilerHandle, string filepath, byte[] libraryFileBytes)
	{
		// The path is encoded as UTF-8 without an added terminator, and its byte count is passed
		// separately. For example, "café" is 4 characters but becomes 5 bytes, because é takes two
		// bytes, so the count passed on is 5 and not the string length.
		byte[] filePathBytes = MarshalDotNetStringToCBytes(filepath);
		// The library bytes are passed through unchanged, with their array length as the count. A
		// null filepath or libraryFileBytes throws a .NET exception during encoding or on .Length
		// before native code runs.
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerAddAutoImportFileLinux64(compilerHandle, filePathBytes, (uint)filePathBytes.Length, libraryFileBytes, (uint)libraryFileBytes.Length)) : compilerAddAutoImportFileWin64(compilerHandle, filePathBytes, (uint)filePathBytes.Length, libraryFileBytes, (uint)libraryFileBytes.Length)) : compilerAddAutoImportFileWin32(compilerHandle, filePathBytes, (uint)filePathBytes.Length, libraryFileBytes, (uint)libraryFileBytes.Length));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
	}

	internal static IntPtr CompilerOpen()
	{
		// The handle starts at IntPtr.Zero and is returned only when the status is 0. On failure
		// the exception replaces the return, so a caller never receives the handle value from a
		// failed open.
		IntPtr pCompilerHandle = IntPtr.Zero;
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerOpenLinux64(ref pCompilerHandle)) : compilerOpenWin64(ref pCompilerHandle)) : compilerOpenWin32(ref pCompilerHandle));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
		return pCompilerHandle;
	}

	/// <summary>
	/// The native close returns no status, so the only failure this wrapper can raise is the
	/// unsupported-platform exception.
	/// </summary>
	internal static void CompilerClose(IntPtr compilerHandle)
	{
		if (IsWin32())
		{
			compilerCloseWin32(compilerHandle);
		}
		else if (IsWin64())
		{
			compilerCloseWin64(compilerHandle);
		}
		else
		{
			// Reached only after both Windows checks have failed; anything other than 64-bit Linux
			// is rejected here before a native call is attempted.
			if (!IsLinux64())
			{
				throw new BadImageFormatException(compilerWrongPlatformErrorMessage);
			}
			compilerCloseLinux64(compilerHandle);
		}
	}

	/// <summary>
	/// The delegates are marshaled to native function pointers. This method does not store them, so
	/// the caller must keep both delegate objects referenced for as long as the compiler may call
	/// them, or the garbage collector can reclaim them.
	/// </summary>
	internal static void CompilerSetFileOpenCallbacks(IntPtr compilerHandle, FileCallbackGetSize getFileSize, FileCallbackGetData getFileContents)
	{
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerSetFileOpenCallbacksLinux64(compilerHandle, getFileSize, getFileContents)) : compilerSetFileOpenCallbacksWin64(compilerHandle, getFileSize, getFileContents)) : compilerSetFileOpenCallbacksWin32(compilerHandle, getFileSize, getFileContents));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
	}

	/// <summary>
	/// Unlike the auto-import and auto-include wrappers, this method takes the path and source
	/// already encoded as bytes, so the caller chooses the encoding and any terminator.
	/// </summary>
	internal static void CompilerCompileString(IntPtr compilerHandle, byte[] filePathBytes, byte[] stringBytes, bool isLibrary, bool omitDebugInformation)
	{
		// Option bits are combined with OR: isLibrary sets 1 and omitDebugInformation sets 4. Both
		// true gives 5, and both false leaves 0, which passes no options.
		uint compilerOptions = 0u;
		if (isLibrary)
		{
			compilerOptions |= 1u;
		}
		if (omitDebugInformation)
		{
			compilerOptions |= 4u;
		}
		// Both byte counts are converted to uint and then widened into pointer-sized UIntPtr
		// values, matching the native size parameters on both 32-bit and 64-bit processes.
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerCompileStringLinux64(compilerHandle, filePathBytes, new UIntPtr((uint)filePathBytes.Length), stringBytes, new UIntPtr((uint)stringBytes.Length), compilerOptions)) : compilerCompileStringWin64(compilerHandle, filePathBytes, new UIntPtr((uint)filePathBytes.Length), stringBytes, new UIntPtr((uint)stringBytes.Length), compilerOptions)) : compilerCompileStringWin32(compilerHandle, filePathBytes, new UIntPtr((uint)filePathBytes.Length), stringBytes, new UIntPtr((uint)stringBytes.Length), compilerOptions));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
	}

	internal static void CompilerGetOutputBytes(IntPtr compilerHandle, out byte[] outputBytes, out uint numberOfSourceLines)
	{
		// The pointer and the count start at zero, and numberOfSourceLines is assigned before the
		// call because an out parameter must be definitely assigned before it can be passed by
		// ref.
		IntPtr ppOutputBytes = IntPtr.Zero;
		UIntPtr pNumBytes = UIntPtr.Zero;
		numberOfSourceLines = 0u;
		// On success the native side fills the output pointer, the byte count and the source line
		// count through the three ref parameters.
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerGetOutputBytesLinux64(compilerHandle, ref ppOutputBytes, ref pNumBytes, ref numberOfSourceLines)) : compilerGetOutputBytesWin64(compilerHandle, ref ppOutputBytes, ref pNumBytes, ref numberOfSourceLines)) : compilerGetOutputBytesWin32(compilerHandle, ref ppOutputBytes, ref pNumBytes, ref numberOfSourceLines));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
		// The native buffer is copied into a fresh managed array sized from the reported count.
		// For example, a count of 256 gives a 256-byte array filled from ppOutputBytes, and the
		// returned array does not refer to native memory.
		outputBytes = new byte[(int)pNumBytes.ToUInt32()];
		Marshal.Copy(ppOutputBytes, outputBytes, 0, outputBytes.Length);
	}

	/// <summary>
	/// Returns how many build results the handle holds; valid indexes for
	/// CompilerGetBuildResultAtIndex are 0 up to one less than this value.
	/// </summary>
	internal static ulong CompilerGetNumBuildResults(IntPtr compilerHandle)
	{
		// The count arrives as a pointer-sized value and is widened to ulong, so the result has
		// the same type on 32-bit and 64-bit processes.
		UIntPtr pNumResults = UIntPtr.Zero;
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerGetNumBuildResultsLinux64(compilerHandle, ref pNumResults)) : compilerGetNumBuildResultsWin64(compilerHandle, ref pNumResults)) : compilerGetNumBuildResultsWin32(compilerHandle, ref pNumResults));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
		return pNumResults.ToUInt64();
	}

	/// <summary>
	/// Fetches one result in two native calls: the first returns only the lengths of the message
	/// and path, and the second fills buffers of exactly those sizes. The two calls must use the
	/// same index, because the second relies on the lengths the first reported.
	/// </summary>
	internal static void CompilerGetBuildResultAtIndex(IntPtr compilerHandle, ulong buildResultIndex, out string message, out string filepath, out bool isError, out uint lineNumberStart, out uint lineNumberEnd, out uint columnNumberStart, out uint columnNumberEnd)
	{
		// Every out value is set before the first call, because each one is passed by ref, and C#
		// requires ref arguments to be definitely assigned.
		UIntPtr pMessageLength = UIntPtr.Zero;
		UIntPtr pFilePathLength = UIntPtr.Zero;
		isError = false;
		lineNumberStart = 0u;
		lineNumberEnd = 0u;
		columnNumberStart = 0u;
		columnNumberEnd = 0u;
		// First pass: null buffers ask the native side only for the two lengths. The error flag
		// and the line and column positions are filled here too, and the second pass overwrites
		// them.
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerGetBuildResultAtIndexLinux64(compilerHandle, new UIntPtr(buildResultIndex), ref isError, null, ref pMessageLength, null, ref pFilePathLength, ref lineNumberStart, ref lineNumberEnd, ref columnNumberStart, ref columnNumberEnd)) : compilerGetBuildResultAtIndexWin64(compilerHandle, new UIntPtr(buildResultIndex), ref isError, null, ref pMessageLength, null, ref pFilePathLength, ref lineNumberStart, ref lineNumberEnd, ref columnNumberStart, ref columnNumberEnd)) : compilerGetBuildResultAtIndexWin32(compilerHandle, new UIntPtr(buildResultIndex), ref isError, null, ref pMessageLength, null, ref pFilePathLength, ref lineNumberStart, ref lineNumberEnd, ref columnNumberStart, ref columnNumberEnd));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
		// Each buffer is the full length the native side reported. For example, a reported message
		// length of 12 gives a 12-byte buffer, and any trailing terminator is trimmed after decoding.
		byte[] messageBytes = new byte[(int)pMessageLength.ToUInt32()];
		byte[] filePathBytes = new byte[(int)pFilePathLength.ToUInt32()];
		// Second pass, using the same index: the freshly allocated buffers are passed along with
		// their lengths in the ref length parameters, and the native side writes the message and
		// path bytes into them.
		int fillStatus = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerGetBuildResultAtIndexLinux64(compilerHandle, new UIntPtr(buildResultIndex), ref isError, messageBytes, ref pMessageLength, filePathBytes, ref pFilePathLength, ref lineNumberStart, ref lineNumberEnd, ref columnNumberStart, ref columnNumberEnd)) : compilerGetBuildResultAtIndexWin64(compilerHandle, new UIntPtr(buildResultIndex), ref isError, messageBytes, ref pMessageLength, filePathBytes, ref pFilePathLength, ref lineNumberStart, ref lineNumberEnd, ref columnNumberStart, ref columnNumberEnd)) : compilerGetBuildResultAtIndexWin32(compilerHandle, new UIntPtr(buildResultIndex), ref isError, messageBytes, ref pMessageLength, filePathBytes, ref pFilePathLength, ref lineNumberStart, ref lineNumberEnd, ref columnNumberStart, ref columnNumberEnd));
		// A failure on the second pass is reported just like one on the first, so the out strings
		// are assigned only once both calls have returned 0.
		if (fillStatus != 0)
		{
			throw new CompilerPInvokeException(fillStatus);
		}
		// Both buffers are decoded as UTF-8. A zero-length report gives an empty byte array and
		// therefore an empty string.
		message = MarshalCBytesToDotNetString(messageBytes).TrimEnd('\0');
		filepath = MarshalCBytesToDotNetString(filePathBytes).TrimEnd('\0');
	}

	/// <summary>
	/// Opens a debug handle over a compiled object image supplied as bytes. The returned handle is
	/// what the debug-object query, strip and close wrappers take.
	/// </summary>
	internal static IntPtr CompilerDebugObjectOpenFromBytes(byte[] objectFileBytes)
	{
		IntPtr debugHandle = IntPtr.Zero;
		// The byte count is passed as a uint to the 32-bit Windows import and as a ulong to the
		// other two. For example, a 1,000-byte array passes 1000 in either width.
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerDebugObjectOpenFromBytesLinux64(objectFileBytes, (ulong)objectFileBytes.Length, ref debugHandle)) : compilerDebugObjectOpenFromBytesWin64(objectFileBytes, (ulong)objectFileBytes.Length, ref debugHandle)) : compilerDebugObjectOpenFromBytesWin32(objectFileBytes, (uint)objectFileBytes.Length, ref debugHandle));
		// On a nonzero status the handle value is discarded and the exception is thrown instead,
		// so no handle escapes from a failed open.
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
		return debugHandle;
	}

	/// <summary>
	/// Releases a handle from CompilerDebugObjectOpenFromBytes. Like CompilerClose, the native call
	/// returns no status, so only an unsupported platform can make it throw.
	/// </summary>
	internal static void CompilerDebugObjectClose(IntPtr debugHandle)
	{
		if (IsWin32())
		{
			compilerDebugObjectCloseWin32(debugHandle);
		}
		else if (IsWin64())
		{
			compilerDebugObjectCloseWin64(debugHandle);
		}
		else
		{
			if (!IsLinux64())
			{
				throw new BadImageFormatException(compilerWrongPlatformErrorMessage);
			}
			compilerDebugObjectCloseLinux64(debugHandle);
		}
	}

	/// <summary>
	/// Returns the native pointer without copying from it. dataOutNumBytes is in/out: the native
	/// side writes the size of the block through it, and the caller uses that value to know how
	/// many bytes to read at the pointer.
	/// </summary>
	internal static IntPtr CompilerDebugObjectGetVariableInformation(IntPtr debugHandle, ref uint dataOutNumBytes)
	{
		IntPtr dataOut = IntPtr.Zero;
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerDebugObjectGetVariableInformationLinux64(debugHandle, ref dataOut, ref dataOutNumBytes)) : compilerDebugObjectGetVariableInformationWin64(debugHandle, ref dataOut, ref dataOutNumBytes)) : compilerDebugObjectGetVariableInformationWin32(debugHandle, ref dataOut, ref dataOutNumBytes));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
		// Returned only on status 0; the pointer starts at IntPtr.Zero and stays there unless the
		// native call sets it.
		return dataOut;
	}

	/// <summary>
	/// Same contract as the variable-information wrapper: a raw native pointer is returned, and its
	/// byte size is written through dataOutNumBytes.
	/// </summary>
	internal static IntPtr CompilerDebugObjectFileGetBytes(IntPtr debugHandle, ref uint dataOutNumBytes)
	{
		IntPtr dataOut = IntPtr.Zero;
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerDebugObjectFileGetBytesLinux64(debugHandle, ref dataOut, ref dataOutNumBytes)) : compilerDebugObjectFileGetBytesWin64(debugHandle, ref dataOut, ref dataOutNumBytes)) : compilerDebugObjectFileGetBytesWin32(debugHandle, ref dataOut, ref dataOutNumBytes));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
		return dataOut;
	}

	/// <summary>
	/// Acts on the debug handle and returns nothing. It uses if/else in place of the nested
	/// conditional but keeps the same platform order and the same nonzero-status rule.
	/// </summary>
	internal static void CompilerDebugObjectStripDebugInformation(IntPtr debugHandle)
	{
		int status;
		if (IsWin32())
		{
			status = compilerDebugObjectStripDebugInformationWin32(debugHandle);
		}
		else if (IsWin64())
		{
			status = compilerDebugObjectStripDebugInformationWin64(debugHandle);
		}
		else
		{
			if (!IsLinux64())
			{
				throw new BadImageFormatException(compilerWrongPlatformErrorMessage);
			}
			status = compilerDebugObjectStripDebugInformationLinux64(debugHandle);
		}
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
	}

	/// <summary>
	/// Mirrors CompilerAddAutoImportFile: the path string is encoded here as UTF-8, while the file
	/// contents are passed as the caller's raw bytes, each with its own byte count.
	/// </summary>
	internal static void CompilerAddAutoIncludeFile(IntPtr compilerHandle, string filePath, byte[] fileBytes)
	{
		byte[] filePathBytes = MarshalDotNetStringToCBytes(filePath);
		// Both counts come from array lengths after encoding. For example, the path "inc/é.txt"
		// encodes to 10 bytes, so 10 is passed even though the string has 9 characters.
		int status = ((!IsWin32()) ? ((!IsWin64()) ? ((!IsLinux64()) ? throw new BadImageFormatException(compilerWrongPlatformErrorMessage) : compilerAddAutoIncludeFileLinux64(compilerHandle, filePathBytes, (uint)filePathBytes.Length, fileBytes, (uint)fileBytes.Length)) : compilerAddAutoIncludeFileWin64(compilerHandle, filePathBytes, (uint)filePathBytes.Length, fileBytes, (uint)fileBytes.Length)) : compilerAddAutoIncludeFileWin32(compilerHandle, filePathBytes, (uint)filePathBytes.Length, fileBytes, (uint)fileBytes.Length));
		if (status != 0)
		{
			throw new CompilerPInvokeException(status);
		}
	}

	/// <summary>
	/// The native side writes the three version parts through the ref parameters, so the caller has
	/// to initialize them before the call. No status is returned and none is checked.
	/// </summary>
	internal static void CompilerGetVersion(ref uint productVersionMajor, ref uint productVersionMinor, ref uint productVersionPatch)
	{
		if (IsWin32())
		{
			compilerGetVersionWin32(ref productVersionMajor, ref productVersionMinor, ref productVersionPatch);
		}
		else if (IsWin64())
		{
			compilerGetVersionWin64(ref productVersionMajor, ref productVersionMinor, ref productVersionPatch);
		}
		else
		{
			if (!IsLinux64())
			{
				throw new BadImageFormatException(compilerWrongPlatformErrorMessage);
			}
			compilerGetVersionLinux64(ref productVersionMajor, ref productVersionMinor, ref productVersionPatch);
		}
	}

	/// <summary>
	/// Tests the bitness of the current process, not of the OS. IntPtr.Size is 4 in a 32-bit
	/// process, so a 32-bit process on 64-bit Windows still selects the 32-bit library.
	/// </summary>
	internal static bool IsWin32()
	{
		return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) && IntPtr.Size == 4;
	}

	/// <summary>
	/// True for a 64-bit process on Windows, where IntPtr.Size is 8.
	/// </summary>
	internal static bool IsWin64()
	{
		return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) && IntPtr.Size == 8;
	}

	/// <summary>
	/// Any Linux process with 8-byte pointers passes this check; a 32-bit process on Linux fails
	/// all three checks, and the wrappers then throw BadImageFormatException.
	/// </summary>
	internal static bool IsLinux64()
	{
		return RuntimeInformation.IsOSPlatform(OSPlatform.Linux) && IntPtr.Size == 8;
	}

	/// <summary>
	/// Produces UTF-8 bytes with no trailing null; wrappers send the array length as the count. An
	/// empty string gives a zero-length array, and null throws.
	/// </summary>
	internal static byte[] MarshalDotNetStringToCBytes(string str)
	{
		return Encoding.UTF8.GetBytes(str);
	}

	/// <summary>
	/// Decodes the whole array as UTF-8 without stopping at a null byte, so embedded or trailing
	/// nulls stay in the returned string unless the caller trims them.
	/// </summary>
	internal static string MarshalCBytesToDotNetString(byte[] bytes)
	{
		return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
	}
}
