/*
 * Wraps the native AeroScript compiler entry points so managed code can call them the same way in
 * 32-bit and 64-bit processes. Each internal method checks IntPtr.Size and forwards to a private
 * extern bound to Automation1Compiler.dll (4-byte pointers) or Automation1Compiler64.dll (8-byte
 * pointers), then hands back the ErrorData the native function returns. The handle that
 * CompilerOpen writes through its ref parameter is the one CompilerSetAxisNames,
 * CompilerAddAutomaticIncludeFile, CompilerGetFrontEndDataLocal and CompilerClose take.
 * CompilerGetFrontEndDataGlobal takes no handle. Symbol-table pointers are passed out raw, and
 * this class does not read them.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Schema;
using System.Reflection.Emit;
using Garvaren.Automation1.DotNetInternal;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Static and stateless, so it holds no handle between calls; callers keep the compiler handle
	/// themselves.
	/// </summary>
	internal static class AeroScriptSymbolsWrapper
	{
		/// <summary>
		/// Every extern here is Cdecl with ExactSpelling, so the loader looks for the export under
		/// exactly the EntryPoint name, with no A or W suffix. SuppressUnmanagedCodeSecurity skips
		/// the runtime's unmanaged-code permission stack walk on each call.
		/// </summary>
		[DllImport("Automation1Compiler.dll", EntryPoint = "CompilerOpen", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerOpenx86(ref IntPtr pCompilerHandle);
		/// <summary>
		/// Instantiates the AeroScript compiler handle.
		/// </summary>
		///
		/// <param name="compilerHandle">The compiler handle</param>
		/// <returns>The error data, if any</returns>
		internal static ErrorData CompilerOpen(ref IntPtr compilerHandle)
		{
			ErrorData errorData = default(ErrorData);

			// The pointer size of the running process decides which DLL is loaded, so only the
			// matching library has to be present. For example, a 64-bit process never touches
			// Automation1Compiler.dll.
			if (IntPtr.Size == 4)
			{
				errorData = CompilerOpenx86(ref compilerHandle);
			}
			else if (IntPtr.Size == 8)
			{
				errorData = CompilerOpenx64(ref compilerHandle);
			}
			else
			{
				// No native call is made for a pointer size other than 4 or 8; the exception
				// leaves compilerHandle unchanged.
				throw new System.BadImageFormatException(string.Format("UnknownPlatform", IntPtr.Size));
			}

			return errorData;
		}


		/// <summary>
		/// Same export name as the x86 declaration; only the library name differs, so both bindings
		/// must keep identical signatures.
		/// </summary>
		[DllImport("Automation1Compiler64.dll", EntryPoint = "CompilerOpen", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerOpenx64(ref IntPtr pCompilerHandle);

		

		[DllImport("Automation1Compiler.dll", EntryPoint = "CompilerClose", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerClosex86(IntPtr compilerHandle);
		/// <summary>
		/// Cleans up used resources in the AeroScript compiler.
		/// </summary>
		///
		/// <param name="compilerHandle">The compiler handle</param>
		/// <returns>The error data, if any</returns>
		internal static ErrorData CompilerClose(IntPtr compilerHandle)
		{
			// The handle is passed by value, so this wrapper cannot clear the caller's copy after
			// closing; the caller must stop using it.
			ErrorData errorData = default(ErrorData);

			if (IntPtr.Size == 4)
			{
				errorData = CompilerClosex86(compilerHandle);
			}
			else if (IntPtr.Size == 8)
			{
				errorData = CompilerClosex64(compilerHandle);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format("UnknownPlatform", IntPtr.Size));
			}

			return errorData;
		}


		[DllImport("Automation1Compiler64.dll", EntryPoint = "CompilerClose", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerClosex64(IntPtr compilerHandle);



		/// <summary>
		/// The string array is marshalled as a native array of string pointers, copied in only. The
		/// separate count tells the native side how many entries to read.
		/// </summary>
		[DllImport("Automation1Compiler.dll", EntryPoint = "CompilerSetAxisNames", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerSetAxisNamesx86(IntPtr compilerHandle, [MarshalAs(UnmanagedType.LPArray), In()] string[] ppAxisNames, uint numAxes);
		/// <summary>
		/// Sets the axis names for the AeroScript compiler.
		/// </summary>
		///
		/// <param name="compilerHandle">The compiler handle</param>
		/// <param name="axisNames">The axis names</param>
		/// <returns>The error data, if any</returns>
		internal static ErrorData CompilerSetAxisNames(IntPtr compilerHandle, string[] axisNames)
		{
			ErrorData errorData = default(ErrorData);

			if (IntPtr.Size == 4)
			{
				// The count is the managed array length, so {"X","Y","Z"} gives numAxes 3. A null
				// array throws NullReferenceException here, before any native call.
				errorData = CompilerSetAxisNamesx86(compilerHandle, axisNames, (uint)axisNames.Length);
			}
			else if (IntPtr.Size == 8)
			{
				errorData = CompilerSetAxisNamesx64(compilerHandle, axisNames, (uint)axisNames.Length);
			}
			else
			{
				throw new System.BadImageFormatException();
			}

			return errorData;
		}


		[DllImport("Automation1Compiler64.dll", EntryPoint = "CompilerSetAxisNames", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerSetAxisNamesx64(IntPtr compilerHandle, [MarshalAs(UnmanagedType.LPArray), In()] string[] ppAxisNames, uint numAxes);



		/// <summary>
		/// The path is taken as raw bytes plus a byte count, so the caller chooses the text
		/// encoding and any terminator; nothing is converted here.
		/// </summary>
		[DllImport("Automation1Compiler.dll", EntryPoint = "CompilerAddAutomaticIncludeFile", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerAddAutomaticIncludeFilex86(IntPtr compilerHandle, [In()] byte[] pFilePath, UIntPtr filePathNumBytes);
		/// <summary>
		/// Adds an absolute path to an AeroScript file to include in each frontend.
		/// </summary>
		///
		/// <param name="compilerHandle">The compiler handle</param>
		/// <param name="pFilePath">The path to the file</param>
		/// <returns>The error data, if any</returns>
		internal static ErrorData CompilerAddAutomaticIncludeFile(IntPtr compilerHandle, [In()] byte[] pFilePath)
		{
			ErrorData errorData = default(ErrorData);

			if (IntPtr.Size == 4)
			{
				// The length goes int to uint to UIntPtr, matching a native size type of either
				// width. A 12-byte path becomes a filePathNumBytes of 12.
				errorData = CompilerAddAutomaticIncludeFilex86(compilerHandle, pFilePath, (UIntPtr)(uint)pFilePath.Length);
			}
			else if (IntPtr.Size == 8)
			{
				errorData = CompilerAddAutomaticIncludeFilex64(compilerHandle, pFilePath, (UIntPtr)(uint)pFilePath.Length);
			}
			else
			{
				throw new System.BadImageFormatException();
			}

			return errorData;
		}


		[DllImport("Automation1Compiler64.dll", EntryPoint = "CompilerAddAutomaticIncludeFile", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerAddAutomaticIncludeFilex64(IntPtr compilerHandle, [In()] byte[] pFilePath, UIntPtr filePathNumBytes);

	

		/// <summary>
		/// Global data is requested without a compiler handle; the result arrives only as an
		/// unmanaged pointer in symbolTablePtr.
		/// </summary>
		[DllImport("Automation1Compiler.dll", EntryPoint = "CompilerGetFrontEndDataGlobal", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerGetFrontEndDataGlobalx86(out IntPtr symbolTablePtr);
		/// <summary>
		/// Gets the full global symbol tables.
		/// </summary>
		///
		/// <param name="symbolTablePtr">The symbol tables pointer</param>
		/// <returns>The error data, if any</returns>
		internal static ErrorData CompilerGetFrontEndDataGlobal(out IntPtr symbolTablePtr)
		{
			ErrorData errorData = default(ErrorData);

			if (IntPtr.Size == 4)
			{
				errorData = CompilerGetFrontEndDataGlobalx86(out symbolTablePtr);
			}
			else if (IntPtr.Size == 8)
			{
				errorData = CompilerGetFrontEndDataGlobalx64(out symbolTablePtr);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format("UnknownPlatform", IntPtr.Size));
			}

			return errorData;
		}


		[DllImport("Automation1Compiler64.dll", EntryPoint = "CompilerGetFrontEndDataGlobal", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerGetFrontEndDataGlobalx64(out IntPtr symbolTablePtr);



		/// <summary>
		/// Both the path and the file text cross as byte buffers with their own byte counts, and
		/// compileMode is forwarded unchanged as a uint.
		/// </summary>
		[DllImport("Automation1Compiler.dll", EntryPoint = "CompilerGetFrontEndDataLocal", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerGetFrontEndDataLocalx86(IntPtr compilerHandle, [In()] byte[] pFilePath, UIntPtr filePathNumBytes, [In()] byte[] pFileText, UIntPtr fileTextNumBytes, uint compileMode, out IntPtr symbolTablePtr);
		/// <summary>
		/// Gets the symbol information local to the file within the file text.
		/// </summary>
		///
		/// <param name="compilerHandle">The compiler handle</param>
		/// <param name="pFilePath">The path to the file</param>
		/// <param name="pFileText">The text to parse</param>
		/// <param name="compileMode">The mode to use</param>
		/// <param name="symbolTablePtr">The symbol tables pointer</param>
		/// <returns>The error data, if any</returns>
		internal static ErrorData CompilerGetFrontEndDataLocal(IntPtr compilerHandle, [In()] byte[] pFilePath, [In()] byte[] pFileText, uint compileMode, out IntPtr symbolTablePtr)
		{
			ErrorData errorData = default(ErrorData);

			if (IntPtr.Size == 4)
			{
				// Each count comes from its own array, so the path and the text may differ in
				// length; a null path or text throws before the native call.
				errorData = CompilerGetFrontEndDataLocalx86(compilerHandle, pFilePath, (UIntPtr)(uint)pFilePath.Length, pFileText, (UIntPtr)(uint)pFileText.Length, compileMode, out symbolTablePtr);
			}
			else if (IntPtr.Size == 8)
			{
				errorData = CompilerGetFrontEndDataLocalx64(compilerHandle, pFilePath, (UIntPtr)(uint)pFilePath.Length, pFileText, (UIntPtr)(uint)pFileText.Length, compileMode, out symbolTablePtr);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format("UnknownPlatform", IntPtr.Size));
			}

			return errorData;
		}


		/// <summary>
		/// The out pointer is returned to the caller untouched; turning it into symbol objects and
		/// releasing it happen outside this class.
		/// </summary>
		[DllImport("Automation1Compiler64.dll", EntryPoint = "CompilerGetFrontEndDataLocal", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern ErrorData CompilerGetFrontEndDataLocalx64(IntPtr compilerHandle, [In()] byte[] pFilePath, UIntPtr filePathNumBytes, [In()] byte[] pFileText, UIntPtr fileTextNumBytes, uint compileMode, out IntPtr symbolTablePtr);
	}
}
