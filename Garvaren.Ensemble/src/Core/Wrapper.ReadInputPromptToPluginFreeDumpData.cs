/*
 * Each method here wraps one native library function so that managed callers get exceptions rather
 * than raw status codes. Every method follows the same steps: it allocates a fresh 10000-character
 * error buffer, checks IntPtr.Size to choose between the x86 and x64 entry points with identical
 * argument lists, and hands the returned ErrorCode and the buffer's text to
 * ExceptionResolver.ResolveThrow. Methods tied to a controller pass controller.Number to the
 * native side and the Controller to ResolveThrow; methods that work on files or on nint handles
 * use the ResolveThrow overload without a controller. The three scope-dump methods also pin the
 * caller's arrays for the length of the call and unpin them in a finally block. Apart from the
 * UnknownPlatformErrorFormat format string, no state is shared between calls.
 */
using System;
using Garvaren.Ensemble.Information;
using System.Text;
using Garvaren.Ensemble.DataCollection;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Core;
using System.Runtime.InteropServices;
using Garvaren.Ensemble.Commands;
namespace Garvaren.Ensemble.Core
{
	internal static partial class Wrapper
	{
		/// <summary>
		/// Read the input prompt from the controller and return the prompt in argument2.
		/// </summary>
		public static void dllReadInputPrompt(Controller controller, System.Text.StringBuilder argument2)
		{
			// Declared without a value; every branch below either assigns it or throws, so the
			// compiler accepts its use in the ResolveThrow call.
			ErrorCode returnValue;
			// P/Invoke passes a StringBuilder as a writable character buffer sized by its
			// capacity, so 10000 is the most error text the native side can return; building a new
			// one per call keeps an earlier call's message out of this one.
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one; the check is repeated on
			// every call rather than cached.
			if (IntPtr.Size is 4)
			{
				// argument2 is the caller's StringBuilder, which the native side writes the prompt
				// into; its capacity, not its current length, sets how much text can come back, so
				// the caller must size it before calling.
				returnValue = dllReadInputPromptx86(controller.Number, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				// Same arguments in the same order as the 32-bit branch; only the entry point
				// differs, so any signature change must be made to both.
				returnValue = dllReadInputPromptx64(controller.Number, argument2, errorMessageBuilder);
			}
			else
			{
				// Any other pointer size, for example 16, is formatted into
				// UnknownPlatformErrorFormat and thrown before a native call is made, so
				// ResolveThrow is never reached on this path.
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The ErrorCode is not examined in this method; ResolveThrow receives it with the
			// controller and the buffer's text, which is an empty string if the native side wrote
			// nothing.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Return information about the drive at the given index.
		/// </summary>
		public static void dllGetDriveIndexInfo(Controller controller, int argument2, ref int argument3, ref Garvaren.Ensemble.Information.ControllerInfo argument4)
		{
			ErrorCode returnValue;
			// Each wrapper allocates its own error buffer, so concurrent calls on different
			// threads never share one.
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument3 and argument4 are passed by reference, so the native call can write
				// back into the caller's int and ControllerInfo; argument2 goes by value. Because
				// the struct is marshaled directly, its declared field layout must match what the
				// native side expects.
				returnValue = dllGetDriveIndexInfox86(controller.Number, argument2, ref argument3, ref argument4, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				// The ref arguments keep their incoming values if the native call leaves them
				// untouched, so callers should not treat them as cleared.
				returnValue = dllGetDriveIndexInfox64(controller.Number, argument2, ref argument3, ref argument4, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Any values already written into argument3 or argument4 remain in the caller's
			// variables even if ResolveThrow then raises an error.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Run a downloaded program.
		/// </summary>
		public static void dllRunDownloadedProgram(Controller controller, int argument2, System.Text.StringBuilder argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument3 is handed over as a character buffer like the error buffer, so its
				// capacity bounds what the native side may write into it; argument2 is passed by
				// value.
				returnValue = dllRunDownloadedProgramx86(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllRunDownloadedProgramx64(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The overload that takes a Controller is used wherever the call targets a controller
			// number; the file- and handle-level wrappers further down use the overload without
			// it.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Erase a file from the archive.  Multi-axis version.
		/// </summary>
		public static void dllEraseArchiveFileAxis(Controller controller, int argument2, System.Text.StringBuilder argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Takes the same argument pattern as dllRunDownloadedProgram (an int and then a
				// StringBuilder) but calls a different entry point.
				returnValue = dllEraseArchiveFileAxisx86(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllEraseArchiveFileAxisx64(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Whatever the native side wrote into argument3 stays in the caller's builder,
			// whatever the result.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Read a 2D ASCII (.cal) file and retrieve its data.
		///             
		/// </summary>
		public static void dllProcessAxisCalFile2D(System.Text.StringBuilder argument1)
		{
			// No controller is involved: the native call works only from argument1, so there is no
			// controller.Number to pass.
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument1 is sent as a StringBuilder, so the native side receives a character
				// buffer and can also write into it.
				returnValue = dllProcessAxisCalFile2Dx86(argument1, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllProcessAxisCalFile2Dx64(argument1, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The two-argument ResolveThrow is used because no Controller exists for this call.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
        ///     Set a string parameter on the controller.
        ///     
		/// </summary>
		public static void dllSetStringParameter(Controller controller, int argument2, int argument3, int argument4, System.Text.StringBuilder argument5)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Three ints by value followed by the StringBuilder; their order must match the
				// native declaration exactly, because a swap still compiles and only misbehaves at
				// run time.
				returnValue = dllSetStringParameterx86(controller.Number, argument2, argument3, argument4, argument5, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllSetStringParameterx64(controller.Number, argument2, argument3, argument4, argument5, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Uses the same controller-aware error handling as the other controller calls.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
        ///     Remove a table from the binary calibration file.
        ///     
		/// </summary>
		public static void dllBinaryCalibrationFile1DRemoveTable(nint argument1, nint argument2)
		{
			// Both arguments are raw nint handles that this wrapper passes through unchanged, with
			// no check for zero.
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// The handles come from other calls in this class that fill a ref nint, such as
				// dllBinaryCalibrationFile1DGetAxisFile; the wrapper itself does not tie the two
				// together.
				returnValue = dllBinaryCalibrationFile1DRemoveTablex86(argument1, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllBinaryCalibrationFile1DRemoveTablex64(argument1, argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// File-level calls have no controller context, so errors are resolved from the code
			// and the message alone.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Get a pointer to the task states of the controller.
		///             
		/// </summary>
		public static void dllGetTaskStates(Controller controller, out nint argument2)
		{
			// argument2 is an out parameter, so the caller's variable is overwritten only by the
			// native call.
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// What comes back is a raw native address as nint; this wrapper neither reads nor
				// frees the memory it points to.
				returnValue = dllGetTaskStatesx86(controller.Number, out argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllGetTaskStatesx64(controller.Number, out argument2, errorMessageBuilder);
			}
			else
			{
				// Throwing here leaves argument2 unassigned, which C# allows because the method
				// exits through an exception.
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Read back the position feedback scope data from the drive.
		/// </summary>
		public static void dllDumpScopeDataPosFbk(Controller controller, System.Array argument2, System.Array argument3, ref int argument4, int argument5)
		{
			// Pinning keeps the array at a fixed address so the garbage collector cannot move it
			// while the native side writes through that address. Typing the parameter as
			// System.Array accepts any array at compile time, but Alloc throws ArgumentException
			// for arrays whose elements are not blittable.
			var argument2Handle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			// The second array is pinned separately and released separately in the finally block.
			var argument3Handle = GCHandle.Alloc(argument3, GCHandleType.Pinned);
			// The try begins only after both handles exist, so the finally block always frees two
			// allocated handles.
			try
			{
				ErrorCode returnValue;
				// The error buffer is created inside the try, so it is allocated only after both
				// arrays have been pinned.
				StringBuilder errorMessageBuilder = new StringBuilder(10000);
				if (IntPtr.Size is 4)
				{
					// AddrOfPinnedObject gives the address of element zero. The array's length
					// does not travel with that address, so the native side cannot learn the size
					// of either array from it.
					returnValue = dllDumpScopeDataPosFbkx86(controller.Number, argument2Handle.AddrOfPinnedObject(), argument3Handle.AddrOfPinnedObject(), ref argument4, argument5, errorMessageBuilder);
				}
				else if (IntPtr.Size is 8)
				{
					// argument4 is passed by reference and argument5 by value, in the same
					// positions as in the 32-bit call.
					returnValue = dllDumpScopeDataPosFbkx64(controller.Number, argument2Handle.AddrOfPinnedObject(), argument3Handle.AddrOfPinnedObject(), ref argument4, argument5, errorMessageBuilder);
				}
				else
				{
					throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				// ResolveThrow runs while the arrays are still pinned; they are released only in
				// the finally block.
				ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
			}
			finally
			{
				// Freeing in finally unpins the arrays even when BadImageFormatException or
				// ResolveThrow throws; a pinned handle that is never freed keeps its array fixed
				// in place and uncollectable.
				argument2Handle.Free();
				argument3Handle.Free();
			}
		}
		
		/// <summary>
		/// Retrieve a parameter file from the controller.
		/// </summary>
		public static void dllParameterRetrieveFromController(Controller controller, nint argument2, int argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument2 is a nint handle passed by value alongside the controller number, and
				// argument3 is a plain int.
				returnValue = dllParameterRetrieveFromControllerx86(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllParameterRetrieveFromControllerx64(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Controller-aware resolution is used because the call goes through controller.Number.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Create a 2D binary calibration file from an array of flash configuration data.
		///             
		/// </summary>
		public static void dllCreateBinaryCalibrationFile2DFromFlashConfigData(ref nint argument1, [In, Out] byte[] argument2, uint argument3, uint argument4, uint argument5)
		{
			// The [In, Out] attributes on this managed wrapper's parameter have no effect on how
			// it is passed here; the array goes unchanged to the native call.
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// ref argument1 lets the native side write a new handle into the caller's
				// variable, and the byte array is passed together with three uint values by value.
				returnValue = dllCreateBinaryCalibrationFile2DFromFlashConfigDatax86(ref argument1, argument2, argument3, argument4, argument5, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllCreateBinaryCalibrationFile2DFromFlashConfigDatax64(ref argument1, argument2, argument3, argument4, argument5, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Only the status and the message decide the outcome; the contents of argument1 are
			// not examined after the call.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Read captured position data from the controller.
		/// </summary>
		public static void dllGetPoscap(Controller controller, int argument2, int argument3, ref double argument4, ref int argument5)
		{
			// Like every wrapper here, this one creates a new error buffer, so nothing is reused
			// between calls.
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument4 (double) and argument5 (int) are written back by reference, while
				// argument2 and argument3 are inputs.
				returnValue = dllGetPoscapx86(controller.Number, argument2, argument3, ref argument4, ref argument5, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllGetPoscapx64(controller.Number, argument2, argument3, ref argument4, ref argument5, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Values the native side wrote into the ref arguments before reporting a failure stay
			// in the caller's variables.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             This function gets a uint32 that describes which axes have settings.
		///             
		/// </summary>
		public static void dllParameterFileGetAxisMask(nint argument1, ref uint argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument2 is a ref uint that the native side writes the result into; argument1
				// is the handle it is read from.
				returnValue = dllParameterFileGetAxisMaskx86(argument1, ref argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllParameterFileGetAxisMaskx64(argument1, ref argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// No controller is passed, matching the other handle-based calls.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Read back the scope data from the drive.
		/// </summary>
		public static void dllDumpScopeData(Controller controller, System.Array argument2, System.Array argument3, System.Array argument4, System.Array argument5, ref int argument6, int argument7)
		{
			// Four arrays are pinned one after another, and all four must stay fixed until the
			// native call returns.
			var argument2Handle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			var argument3Handle = GCHandle.Alloc(argument3, GCHandleType.Pinned);
			var argument4Handle = GCHandle.Alloc(argument4, GCHandleType.Pinned);
			var argument5Handle = GCHandle.Alloc(argument5, GCHandleType.Pinned);
			// As in the two-array version, the try covers only the work done after all four pins
			// succeed.
			try
			{
				ErrorCode returnValue;
				StringBuilder errorMessageBuilder = new StringBuilder(10000);
				if (IntPtr.Size is 4)
				{
					// The four addresses are passed in the same order the arrays were given; ref
					// argument6 can be updated by the native side, and argument7 is passed by
					// value.
					returnValue = dllDumpScopeDatax86(controller.Number, argument2Handle.AddrOfPinnedObject(), argument3Handle.AddrOfPinnedObject(), argument4Handle.AddrOfPinnedObject(), argument5Handle.AddrOfPinnedObject(), ref argument6, argument7, errorMessageBuilder);
				}
				else if (IntPtr.Size is 8)
				{
					// The 64-bit call takes the identical argument list, so both branches must
					// change together.
					returnValue = dllDumpScopeDatax64(controller.Number, argument2Handle.AddrOfPinnedObject(), argument3Handle.AddrOfPinnedObject(), argument4Handle.AddrOfPinnedObject(), argument5Handle.AddrOfPinnedObject(), ref argument6, argument7, errorMessageBuilder);
				}
				else
				{
					throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				// This runs before any array is unpinned, matching the order used in
				// dllDumpScopeDataPosFbk.
				ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
			}
			finally
			{
				// All four handles are freed in the finally block so that none stays pinned after
				// an exception.
				argument2Handle.Free();
				argument3Handle.Free();
				argument4Handle.Free();
				argument5Handle.Free();
			}
		}
		
		/// <summary>
		/// Read back the drive status scope data from the drive.
		/// </summary>
		public static void dllDumpScopeDataDrvStat(Controller controller, System.Array argument2, ref int argument3, int argument4)
		{
			// The single-array variant follows the same pin, call, resolve and free order as the
			// others.
			var argument2Handle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			try
			{
				ErrorCode returnValue;
				StringBuilder errorMessageBuilder = new StringBuilder(10000);
				if (IntPtr.Size is 4)
				{
					// argument3 is passed by reference and argument4 by value, following the one
					// array address.
					returnValue = dllDumpScopeDataDrvStatx86(controller.Number, argument2Handle.AddrOfPinnedObject(), ref argument3, argument4, errorMessageBuilder);
				}
				else if (IntPtr.Size is 8)
				{
					returnValue = dllDumpScopeDataDrvStatx64(controller.Number, argument2Handle.AddrOfPinnedObject(), ref argument3, argument4, errorMessageBuilder);
				}
				else
				{
					throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				// Resolution happens inside the try, so the finally block still unpins the array
				// if this throws.
				ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
			}
			finally
			{
				// Unpinning here is what lets the garbage collector move or collect the array
				// again.
				argument2Handle.Free();
			}
		}
		
		/// <summary>
		/// Set a parameter in the parameter file.
		/// </summary>
		public static void dllParameterFileSetValue(nint argument1, uint argument2, uint argument3, double argument4)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument4 is a double passed by value, alongside two uint values and the handle
				// in argument1.
				returnValue = dllParameterFileSetValuex86(argument1, argument2, argument3, argument4, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllParameterFileSetValuex64(argument1, argument2, argument3, argument4, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Without a controller, failures are reported from the code and the message only.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             The dllSetLoaderRunning function sets the Loader Task to a running state.
		///             
		/// </summary>
		public static void dllSetLoaderRunning(int argument1, uint argument2)
		{
			// argument1 is a plain int rather than a Controller, so the two-argument ResolveThrow
			// is used below.
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Both arguments go by value and nothing is written back to the caller.
				returnValue = dllSetLoaderRunningx86(argument1, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllSetLoaderRunningx64(argument1, argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Because argument1 is a plain int rather than a Controller, the controller-free
			// overload is the only one available here.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Check a calibration file and return its type.
		/// </summary>
		public static void dllCheckCalFile(System.Text.StringBuilder argument1, out AxisCalFileType argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// The native side writes argument2 directly as the enum's underlying integer
				// value, so a value it returns that matches no named member still reaches the
				// caller unchanged.
				returnValue = dllCheckCalFilex86(argument1, out argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllCheckCalFilex64(argument1, out argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// argument2 has already been set by the time ResolveThrow runs, whatever it decides.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Open an existing parameter file.
		/// </summary>
		public static void dllParameterFileOpen(System.Text.StringBuilder argument1, ref nint argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// ref argument2 receives the handle, and the handle-taking calls in this class
				// accept a nint like it as their first argument; as a ref parameter, its incoming
				// value is also visible to the native side.
				returnValue = dllParameterFileOpenx86(argument1, ref argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllParameterFileOpenx64(argument1, ref argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// If an error is raised, argument2 still holds whatever the native side left in it.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Create a 1D binary calibration file from an array of flash configuration data.
		///             
		/// </summary>
		public static void dllCreateBinaryCalibrationFile1DFromFlashConfigData(ref nint argument1, [In, Out] byte[] argument2, uint argument3, uint argument4, uint argument5)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Same argument shape as the 2D variant: ref handle out, byte array in, then three
				// uint values.
				returnValue = dllCreateBinaryCalibrationFile1DFromFlashConfigDatax86(ref argument1, argument2, argument3, argument4, argument5, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllCreateBinaryCalibrationFile1DFromFlashConfigDatax64(ref argument1, argument2, argument3, argument4, argument5, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The caller owns the handle written into argument1; the 1D close wrapper in this
			// class takes such a handle.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Allocates memory on the controller for data collection.
		/// </summary>
		public static void dllAllocateCollectMemory(Controller controller, int argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument2 is passed by value next to the controller number.
				returnValue = dllAllocateCollectMemoryx86(controller.Number, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllAllocateCollectMemoryx64(controller.Number, argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Resolved through the controller overload, as for every call that passes
			// controller.Number.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             This function returns a handle to the 1D table of a binary calibration file for
		///             the specified axis.
		///             
		/// </summary>
		public static void dllBinaryCalibrationFile1DGetAxisFile(nint argument1, uint argument2, ref nint argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument1 and argument2 are inputs; the native side writes a separate handle
				// into ref argument3.
				returnValue = dllBinaryCalibrationFile1DGetAxisFilex86(argument1, argument2, ref argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllBinaryCalibrationFile1DGetAxisFilex64(argument1, argument2, ref argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The new handle in argument3 is not checked here, so a zero value is returned to the
			// caller unchanged.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             The dllBinaryCalibrationTable1DGetTablePrecision function gets the precision for the specified binary calibration table.
		///             
		/// </summary>
		public static void dllBinaryCalibrationTable1DGetTablePrecision(nint argument1, ref uint argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument2 is overwritten through the reference with the native result.
				returnValue = dllBinaryCalibrationTable1DGetTablePrecisionx86(argument1, ref argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllBinaryCalibrationTable1DGetTablePrecisionx64(argument1, ref argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Handle-based call, so the controller-free overload is used.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             This function returns a handle to the 2D table of a binary calibration file for
		///             the specified plane.
		///             
		/// </summary>
		public static void dllBinaryCalibrationFile2DGetTable(nint argument1, uint argument2, ref nint argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Like the 1D axis lookup, a uint selector and a ref nint that receives the
				// handle.
				returnValue = dllBinaryCalibrationFile2DGetTablex86(argument1, argument2, ref argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllBinaryCalibrationFile2DGetTablex64(argument1, argument2, ref argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// No check is made on argument3 before returning.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Read a floating-point value from the DSP memory of the controller.
		/// </summary>
		public static void dllReadDSPMemFlt(Controller controller, int argument2, ref Garvaren.Ensemble.Commands.ReturnValues argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// ReturnValues is marshaled by reference, so the native side writes straight into
				// the caller's struct.
				returnValue = dllReadDSPMemFltx86(controller.Number, argument2, ref argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllReadDSPMemFltx64(controller.Number, argument2, ref argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Any failure is resolved in the context of the controller that was read.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Get the status of data collection.
		/// </summary>
		public static void dllGetCollectStatus(Controller controller, ref Garvaren.Ensemble.DataCollection.CollectionStatus argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// CollectionStatus is passed by reference and filled in place by the native call.
				returnValue = dllGetCollectStatusx86(controller.Number, ref argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllGetCollectStatusx64(controller.Number, ref argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Errors are resolved with the controller passed in.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Return a list of the drives attached to the system.
		/// </summary>
		public static void dllGetDriveList(Controller controller, ref Garvaren.Ensemble.Communication.ConnectionInfo argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// ConnectionInfo is filled by reference; its layout must match the native
				// structure because it is passed as is.
				returnValue = dllGetDriveListx86(controller.Number, ref argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllGetDriveListx64(controller.Number, ref argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The struct already holds the native side's output when ResolveThrow is reached.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Close a 1D binary calibration file.
		/// </summary>
		public static void dllCloseBinaryCalibrationFile1D(nint argument1)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Closing takes only the handle; the caller's nint variable is not cleared, so it
				// should not be reused afterwards.
				returnValue = dllCloseBinaryCalibrationFile1Dx86(argument1, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllCloseBinaryCalibrationFile1Dx64(argument1, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// A failure to close is resolved without controller context.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Close a 2D binary calibration file.
		///             
		/// </summary>
		public static void dllCloseBinaryCalibrationFile2D(nint argument1)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// The 2D counterpart takes a single handle by value in the same way.
				returnValue = dllCloseBinaryCalibrationFile2Dx86(argument1, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllCloseBinaryCalibrationFile2Dx64(argument1, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// As with the 1D close, the caller's handle value is left unchanged.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Reboot a specified drive.
		///             
		/// </summary>
		public static void dllRebootDriveNum(Controller controller, int argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument2 is passed by value to the native call together with the controller
				// number.
				returnValue = dllRebootDriveNumx86(controller.Number, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllRebootDriveNumx64(controller.Number, argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Errors are resolved against the controller that was addressed.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             The dllBinaryCalibrationTable2DGetNumRows function returns
		///             the number of rows in a calibration table.
		///             
		/// </summary>
		public static void dllBinaryCalibrationTable2DGetNumRows(nint argument1, ref uint argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// The count comes back through ref argument2 as a uint, so it can never be
				// negative.
				returnValue = dllBinaryCalibrationTable2DGetNumRowsx86(argument1, ref argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllBinaryCalibrationTable2DGetNumRowsx64(argument1, ref argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Handle-based, with no controller context.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Send a parameter file to the controller.
		/// </summary>
		public static void dllParameterSendToController(Controller controller, nint argument2, int argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Mirrors dllParameterRetrieveFromController: controller number, nint handle and
				// int, all by value.
				returnValue = dllParameterSendToControllerx86(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllParameterSendToControllerx64(controller.Number, argument2, argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Resolved with the controller, like its retrieve counterpart.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Create a 1D binary calibration file from an array of binary file data.
		///             
		/// </summary>
		public static void dllCreateBinaryCalibrationFile1DFromBinaryFileData(ref nint argument1, [In, Out] byte[] argument2, uint argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Here only one uint follows the byte array, unlike the flash-configuration
				// variants, which take three.
				returnValue = dllCreateBinaryCalibrationFile1DFromBinaryFileDatax86(ref argument1, argument2, argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllCreateBinaryCalibrationFile1DFromBinaryFileDatax64(ref argument1, argument2, argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The caller owns the handle written into argument1 once the call returns.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             This function outputs the 1D binary file as text data.
		///             
		/// </summary>
		public static void dllBinaryCalibrationFile1DConvertToTextData(nint argument1, [In, Out] byte[] argument2, ref uint argument3)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// The byte array is the output buffer, and ref argument3 is both sent to and
				// returned from the native side.
				returnValue = dllBinaryCalibrationFile1DConvertToTextDatax86(argument1, argument2, ref argument3, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllBinaryCalibrationFile1DConvertToTextDatax64(argument1, argument2, ref argument3, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// If the native side reports a failure, any bytes it had already written remain in
			// argument2.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Read the default response from the controller. 
		/// </summary>
		public static void dllReadInputDefault(Controller controller, System.Text.StringBuilder argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Same shape as dllReadInputPrompt: the caller's StringBuilder capacity bounds the
				// returned text.
				returnValue = dllReadInputDefaultx86(controller.Number, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllReadInputDefaultx64(controller.Number, argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Errors are resolved against the controller.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Erase the entire archive.
		/// </summary>
		public static void dllEraseArchive(Controller controller)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// The only input is the controller number; the error buffer is the only other
				// argument.
				returnValue = dllEraseArchivex86(controller.Number, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllEraseArchivex64(controller.Number, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Nothing is returned except through ResolveThrow's handling of the code.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Retrieve a file from the archive.
		///             
		/// </summary>
		public static void dllRetreiveFromArchive(Controller controller, System.Text.StringBuilder argument2, System.Text.StringBuilder argument3, int argument4)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Two StringBuilder buffers and an int are passed after the controller number;
				// each builder's capacity bounds what the native side may write into it.
				returnValue = dllRetreiveFromArchivex86(controller.Number, argument2, argument3, argument4, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllRetreiveFromArchivex64(controller.Number, argument2, argument3, argument4, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Resolution uses the controller, as for the other controller calls.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Adds a table to the binary calibration file.
		///             
		/// </summary>
		public static void dllBinaryCalibrationFile2DAddTable(nint argument1, nint argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// Counterpart of dllBinaryCalibrationFile1DRemoveTable: two handles passed by
				// value and not checked.
				returnValue = dllBinaryCalibrationFile2DAddTablex86(argument1, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllBinaryCalibrationFile2DAddTablex64(argument1, argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Errors are resolved without controller context.
			ExceptionResolver.ResolveThrow(returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// Load an application on the controller.
		/// </summary>
		public static void dllLoadApplication(Controller controller, int argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument2 is passed by value to the native call with the controller number.
				returnValue = dllLoadApplicationx86(controller.Number, argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllLoadApplicationx64(controller.Number, argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Controller-aware resolution, as for the other controller calls.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
		
		/// <summary>
		/// 
		///             Free the data of a plugin dump.
		///             
		/// </summary>
		public static void dllPluginFreeDumpData(Controller controller, ref int argument2)
		{
			ErrorCode returnValue;
			StringBuilder errorMessageBuilder = new StringBuilder(10000);
			if (IntPtr.Size is 4)
			{
				// argument2 is passed by reference, so the native side can change the caller's int
				// during the call.
				returnValue = dllPluginFreeDumpDatax86(controller.Number, ref argument2, errorMessageBuilder);
			}
			else if (IntPtr.Size is 8)
			{
				returnValue = dllPluginFreeDumpDatax64(controller.Number, ref argument2, errorMessageBuilder);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Any change the native side made to argument2 has already reached the caller before
			// this runs.
			ExceptionResolver.ResolveThrow(controller, returnValue, errorMessageBuilder.ToString());
		}
	}
}
