/*
 * Routes each managed call to the 32-bit or 64-bit native entry point, chosen by IntPtr.Size at
 * call time, and then passes the native status on to the library's error handling. Most wrappers
 * follow one sequence: allocate a 10000-character error buffer, call the matching x86 or x64
 * declaration with the caller's arguments, and hand the returned ErrorCode and the buffer text to
 * ExceptionResolver.ResolveThrow. Wrappers that take a Controller pass only its Number to native
 * code and use the resolver overload that also receives the controller. Arguments typed as Array
 * are pinned for the length of the native call. No state is kept between calls, because each
 * wrapper allocates its own buffer.
 */
namespace Garvaren.Ensemble.Core
{
	using System;
	using System.Text;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Diagnostics.CodeAnalysis;

	// All the wrapped native c++ calls come out a little ugly in c#. We have to localy scope their 
	// declaration by os version as there are some name collisions. This class is designed to make
	// the ugliness in the top level code as pretty as possible by doing all the ugly stuff in one place.
	internal static partial class Wrapper
	{
		#region dllSetUsbDriveName

		/// <summary>
		/// Takes a plain int instead of a Controller, so the status goes through the two-argument
		/// ResolveThrow overload with no controller attached. The StringBuilder is passed through
		/// by reference, so native code works on the caller's own instance.
		/// </summary>
		public static void dllSetUsbDriveName(int argument1, StringBuilder argument2)
		{
			// Left unassigned on purpose: each non-throwing branch below assigns it, so the
			// compiler's definite-assignment check accepts the read at the resolver call.
			ErrorCode returnValue;
			// The capacity is the room native code has for writing its error text; the
			// StringBuilder is a fresh instance on every call, so text from an earlier failure
			// never carries over into this one.
			var error = new StringBuilder(10000);
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the check picks the
			// native declaration that matches the process bitness at run time rather than at build
			// time.
			if (IntPtr.Size == 4)
			{
				returnValue = dllSetUsbDriveNamex86(argument1, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllSetUsbDriveNamex64(argument1, argument2, error);
			}
			else
			{
				// Any pointer size other than 4 or 8 has no matching declaration, so the call
				// stops here before native code is touched. The size, for example 16, is formatted
				// into the message through UnknownPlatformErrorFormat.
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			// Runs only after a native call has returned. Both the status code and whatever text
			// native code put into the buffer go to the resolver, so it sees the native
			// explanation along with the code.
			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllGetFatalError

		/// <summary>
		/// The out parameter is filled by the native call in whichever branch runs. The throw
		/// branch needs no assignment, because C# does not require out values on an exceptional
		/// exit.
		/// </summary>
		public static void dllGetFatalError(Controller controller, out int argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// controller.Number is read inside each branch, so on an unsupported pointer size
				// the BadImageFormatException is raised before the controller is dereferenced.
				returnValue = dllGetFatalErrorx86(controller.Number, out argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetFatalErrorx64(controller.Number, out argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			// This overload also receives the controller, which lets the resolver tie the failure
			// to the controller that was addressed.
			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllSaveParameters

		/// <summary>
		/// Sends only the controller number and the error buffer, so the native call gets no
		/// further input from the caller.
		/// </summary>
		public static void dllSaveParameters(Controller controller)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllSaveParametersx86(controller.Number, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllSaveParametersx64(controller.Number, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllParameterFileSetData

		/// <summary>
		/// The IntPtr is passed on unchanged as an opaque native value. This wrapper neither checks
		/// it nor takes ownership of it.
		/// </summary>
		public static void dllParameterFileSetData(System.IntPtr argument1, StringBuilder argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllParameterFileSetDatax86(argument1, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllParameterFileSetDatax64(argument1, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllPluginCommand

		/// <summary>
		/// Both enum arguments travel through to the native declaration unchanged, in the same
		/// order as in this signature, after the controller number.
		/// </summary>
		public static void dllPluginCommand(Controller controller, PluginAccessType argument2, PluginMode argument3, int argument4, StringBuilder argument5)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllPluginCommandx86(controller.Number, argument2, argument3, argument4, argument5, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllPluginCommandx64(controller.Number, argument2, argument3, argument4, argument5, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllBinaryCalibrationTable2DGetTablePrecision

		/// <summary>
		/// Passed by ref, so the caller's current value goes in and whatever native code writes
		/// comes back in the same variable once the call returns.
		/// </summary>
		public static void dllBinaryCalibrationTable2DGetTablePrecision(System.IntPtr argument1, ref uint argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllBinaryCalibrationTable2DGetTablePrecisionx86(argument1, ref argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllBinaryCalibrationTable2DGetTablePrecisionx64(argument1, ref argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllUsbToggleStart

		/// <summary>
		/// Has no controller argument, so the int is the only input besides the error buffer, and
		/// any failure is resolved without controller context.
		/// </summary>
		public static void dllUsbToggleStart(int argument1)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllUsbToggleStartx86(argument1, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllUsbToggleStartx64(argument1, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllClearBreakpoint

		/// <summary>
		/// The two ints and the StringBuilder go to native code in the order given, after the
		/// controller number.
		/// </summary>
		public static void dllClearBreakpoint(Controller controller, int argument2, int argument3, StringBuilder argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllClearBreakpointx86(controller.Number, argument2, argument3, argument4, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllClearBreakpointx64(controller.Number, argument2, argument3, argument4, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllGetNumberDrives

		/// <summary>
		/// The ref int carries the native result back to the caller's variable. The caller should
		/// not rely on its value if the resolver raises an error.
		/// </summary>
		public static void dllGetNumberDrives(Controller controller, ref int argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllGetNumberDrivesx86(controller.Number, ref argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetNumberDrivesx64(controller.Number, ref argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllDumpScopeDataDIn

		/// <summary>
		/// The Array is pinned instead of marshalled, so native code reads or writes the caller's
		/// own element storage at its raw address. The ref int and the plain int travel alongside
		/// that address.
		/// </summary>
		public static void dllDumpScopeDataDIn(Controller controller, Array argument2, ref int argument3, int argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			// Pinning stops the garbage collector from moving the array while native code holds
			// its address. GCHandle.Alloc with Pinned throws for arrays whose elements are not
			// blittable, so the caller must supply a blittable element type.
			var handleToArgument2 = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			try
			{
				if (IntPtr.Size == 4)
				{
					// AddrOfPinnedObject gives the address of the first element, and that address
					// stays valid only while the handle is allocated.
					returnValue = dllDumpScopeDataDInx86(controller.Number, handleToArgument2.AddrOfPinnedObject(), ref argument3, argument4, error);
				}
				else if (IntPtr.Size == 8)
				{
					returnValue = dllDumpScopeDataDInx64(controller.Number, handleToArgument2.AddrOfPinnedObject(), ref argument3, argument4, error);
				}
				else
				{
					throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
				}

				Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
			}
			finally
			{
				// Freeing in finally releases the pin on every exit path, including the
				// unsupported-platform throw and any exception raised by the resolver. Without it
				// the array would stay fixed in memory for good.
				handleToArgument2.Free();
			}
		}

		#endregion

		#region dllSetPassword

		/// <summary>
		/// Both StringBuilders are passed through in order, so the position of each argument
		/// decides how native code reads it.
		/// </summary>
		public static void dllSetPassword(Controller controller, StringBuilder argument2, StringBuilder argument3)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllSetPasswordx86(controller.Number, argument2, argument3, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllSetPasswordx64(controller.Number, argument2, argument3, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllReadPrintString

		/// <summary>
		/// The StringBuilder is handed to native code, which may fill it. The caller sizes it, so
		/// its capacity limits how much text can come back.
		/// </summary>
		public static void dllReadPrintString(Controller controller, StringBuilder argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllReadPrintStringx86(controller.Number, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllReadPrintStringx64(controller.Number, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllReEnumerateAxisMap

		/// <summary>
		/// Both out values are assigned by the native call, and C# requires the x86 and x64
		/// declarations to mark them as out in the same way.
		/// </summary>
		public static void dllReEnumerateAxisMap(Controller controller, out int argument2, out Communication.AxisMismatch argument3)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllReEnumerateAxisMapx86(controller.Number, out argument2, out argument3, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllReEnumerateAxisMapx64(controller.Number, out argument2, out argument3, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllRetreiveFromArchiveAxis

		/// <summary>
		/// The two StringBuilders are passed between the two int arguments, in this exact order
		/// after the controller number.
		/// </summary>
		public static void dllRetreiveFromArchiveAxis(Controller controller, int argument2, StringBuilder argument3, StringBuilder argument4, int argument5)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllRetreiveFromArchiveAxisx86(controller.Number, argument2, argument3, argument4, argument5, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllRetreiveFromArchiveAxisx64(controller.Number, argument2, argument3, argument4, argument5, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllIsLoaderRunning

		/// <summary>
		/// Takes no controller, so the out int is the only data returned and failures are resolved
		/// without controller context.
		/// </summary>
		public static void dllIsLoaderRunning(out int argument1)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllIsLoaderRunningx86(out argument1, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllIsLoaderRunningx64(out argument1, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllImmediateCommand

		/// <summary>
		/// The ReturnValues argument is passed by ref, so native code can both read the caller's
		/// value and overwrite it with results.
		/// </summary>
		public static void dllImmediateCommand(Controller controller, StringBuilder argument2, int argument3, ref Commands.ReturnValues argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllImmediateCommandx86(controller.Number, argument2, argument3, ref argument4, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllImmediateCommandx64(controller.Number, argument2, argument3, ref argument4, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllClearAllBreakpoints

		/// <summary>
		/// The single int is the only input beyond the controller number and the error buffer.
		/// </summary>
		public static void dllClearAllBreakpoints(Controller controller, int argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllClearAllBreakpointsx86(controller.Number, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllClearAllBreakpointsx64(controller.Number, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllGetDriveInfo

		/// <summary>
		/// Three ints select what is asked for, and the ref double receives the native answer in
		/// the caller's variable.
		/// </summary>
		public static void dllGetDriveInfo(Controller controller, int argument2, int argument3, int argument4, ref double argument5)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllGetDriveInfox86(controller.Number, argument2, argument3, argument4, ref argument5, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetDriveInfox64(controller.Number, argument2, argument3, argument4, ref argument5, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllParameterFileSave

		/// <summary>
		/// The IntPtr and the StringBuilder are forwarded as they are, and the status is resolved
		/// through the overload without a controller.
		/// </summary>
		public static void dllParameterFileSave(System.IntPtr argument1, StringBuilder argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllParameterFileSavex86(argument1, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllParameterFileSavex64(argument1, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllUtilMachineConfProfileGet

		/// <summary>
		/// The StringBuilder and the ref int are passed together, and native code may update both
		/// before returning.
		/// </summary>
		public static void dllUtilMachineConfProfileGet(System.IntPtr argument1, int argument2, StringBuilder argument3, ref int argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllUtilMachineConfProfileGetx86(argument1, argument2, argument3, ref argument4, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllUtilMachineConfProfileGetx64(argument1, argument2, argument3, ref argument4, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllBinaryCalibrationTable2DGetNumColumns

		/// <summary>
		/// Same ref uint pattern as the other calibration-table getters here: the IntPtr goes
		/// first, and the native result lands in argument2.
		/// </summary>
		public static void dllBinaryCalibrationTable2DGetNumColumns(System.IntPtr argument1, ref uint argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllBinaryCalibrationTable2DGetNumColumnsx86(argument1, ref argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllBinaryCalibrationTable2DGetNumColumnsx64(argument1, ref argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllBinaryCalibrationTable2DGetTableFormat

		/// <summary>
		/// Goes through its own native entry pair, yet matches the column-count getter in shape:
		/// IntPtr in, ref uint out, no controller.
		/// </summary>
		public static void dllBinaryCalibrationTable2DGetTableFormat(System.IntPtr argument1, ref uint argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllBinaryCalibrationTable2DGetTableFormatx86(argument1, ref argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllBinaryCalibrationTable2DGetTableFormatx64(argument1, ref argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllDumpScopeDataAIn

		/// <summary>
		/// Uses the same pin, call and free-in-finally sequence as the digital-input dump above,
		/// with the same blittable element requirement for the array.
		/// </summary>
		public static void dllDumpScopeDataAIn(Controller controller, Array argument2, ref int argument3, int argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			var handleToArgument2 = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			try
			{
				if (IntPtr.Size == 4)
				{
					returnValue = dllDumpScopeDataAInx86(controller.Number, handleToArgument2.AddrOfPinnedObject(), ref argument3, argument4, error);
				}
				else if (IntPtr.Size == 8)
				{
					returnValue = dllDumpScopeDataAInx64(controller.Number, handleToArgument2.AddrOfPinnedObject(), ref argument3, argument4, error);
				}
				else
				{
					throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
				}

				Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
			}
			finally
			{
				handleToArgument2.Free();
			}
		}

		#endregion

		#region dllSetDNameLock

		/// <summary>
		/// Takes a plain int and a StringBuilder, so any failure is resolved without a controller.
		/// </summary>
		public static void dllSetDNameLock(int argument1, StringBuilder argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllSetDNameLockx86(argument1, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllSetDNameLockx64(argument1, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllGetInstallDir

		/// <summary>
		/// Unlike most wrappers here, the native entry takes only the caller's StringBuilder and no
		/// error buffer, so anything native code writes arrives in argument1 alone.
		/// </summary>
		public static void dllGetInstallDirWrapper(StringBuilder argument1)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllGetInstallDirx86(argument1);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetInstallDirx64(argument1);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllBinaryCalibrationFile2DConvertToTextData

		/// <summary>
		/// The byte array goes straight to the native declaration instead of through a GCHandle, so
		/// that declaration's marshaling decides how the caller's bytes travel in and out. The ref
		/// uint is passed alongside.
		/// </summary>
		public static void dllBinaryCalibrationFile2DConvertToTextData(System.IntPtr argument1, [In, Out]  Byte[] argument2, ref uint argument3)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllBinaryCalibrationFile2DConvertToTextDatax86(argument1, argument2, ref argument3, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllBinaryCalibrationFile2DConvertToTextDatax64(argument1, argument2, ref argument3, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllBinaryCalibrationTable1DGetTableFormat

		/// <summary>
		/// The one-dimensional counterpart of the two-dimensional format getter, with the same
		/// IntPtr in and ref uint out shape.
		/// </summary>
		public static void dllBinaryCalibrationTable1DGetTableFormat(System.IntPtr argument1, ref uint argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllBinaryCalibrationTable1DGetTableFormatx86(argument1, ref argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllBinaryCalibrationTable1DGetTableFormatx64(argument1, ref argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllClearUsbDNameLock

		/// <summary>
		/// Has the same parameter shape as dllSetDNameLock but calls its own native entry pair.
		/// </summary>
		public static void dllClearUsbDNameLock(int argument1, StringBuilder argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllClearUsbDNameLockx86(argument1, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllClearUsbDNameLockx64(argument1, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllFreeTaskStateAllocation

		/// <summary>
		/// Hands the IntPtr to native code unchanged. This wrapper does not clear or otherwise
		/// change the caller's copy afterwards.
		/// </summary>
		public static void dllFreeTaskStateAllocation(System.IntPtr argument1)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllFreeTaskStateAllocationx86(argument1, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllFreeTaskStateAllocationx64(argument1, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllConfigureOptionalData

		/// <summary>
		/// The four ints are forwarded in order after the controller number, with no range checks
		/// on the managed side.
		/// </summary>
		public static void dllConfigureOptionalData(Controller controller, int argument2, int argument3, int argument4, int argument5)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllConfigureOptionalDatax86(controller.Number, argument2, argument3, argument4, argument5, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllConfigureOptionalDatax64(controller.Number, argument2, argument3, argument4, argument5, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllSetBulkIntegerReg

		/// <summary>
		/// The array is the last native argument, after the two ints, and is pinned for the call
		/// the same way as in the scope-data dumps. It is released in finally even if the call
		/// throws.
		/// </summary>
		public static void dllSetBulkIntegerReg(Controller controller, int argument2, int argument3, Array argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			var handleToArgument4 = GCHandle.Alloc(argument4, GCHandleType.Pinned);
			try
			{
				if (IntPtr.Size == 4)
				{
					returnValue = dllSetBulkIntegerRegx86(controller.Number, argument2, argument3, handleToArgument4.AddrOfPinnedObject(), error);
				}
				else if (IntPtr.Size == 8)
				{
					returnValue = dllSetBulkIntegerRegx64(controller.Number, argument2, argument3, handleToArgument4.AddrOfPinnedObject(), error);
				}
				else
				{
					throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
				}

				Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
			}
			finally
			{
				handleToArgument4.Free();
			}
		}

		#endregion

		#region dllGetTaskUsageStats

		/// <summary>
		/// The TaskUsageStatInfo value is passed by ref, so native code fills the caller's instance
		/// in place instead of returning a new copy.
		/// </summary>
		public static void dllGetTaskUsageStats(Controller controller, ref Communication.TaskUsageStatInfo argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllGetTaskUsageStatsx86(controller.Number, ref argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetTaskUsageStatsx64(controller.Number, ref argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllPluginDumpData

		/// <summary>
		/// The ref int goes in and can come back changed, while the out int is written by native
		/// code alone. Both come after the access type and the plain int.
		/// </summary>
		public static void dllPluginDumpData(Controller controller, PluginAccessType argument2, int argument3, ref int argument4, out int argument5)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllPluginDumpDatax86(controller.Number, argument2, argument3, ref argument4, out argument5, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllPluginDumpDatax64(controller.Number, argument2, argument3, ref argument4, out argument5, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllEraseArchiveFile

		/// <summary>
		/// The StringBuilder is the only data argument besides the controller number.
		/// </summary>
		public static void dllEraseArchiveFile(Controller controller, StringBuilder argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllEraseArchiveFilex86(controller.Number, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllEraseArchiveFilex64(controller.Number, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllGetArchiveStatusAxis

		/// <summary>
		/// The DirectoryStatus is passed by ref, so the caller receives the native result in the
		/// same variable it passed in.
		/// </summary>
		public static void dllGetArchiveStatusAxis(Controller controller, int argument2, ref DirectoryStatus argument3)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllGetArchiveStatusAxisx86(controller.Number, argument2, ref argument3, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetArchiveStatusAxisx64(controller.Number, argument2, ref argument3, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllGetApplicationDataDir

		/// <summary>
		/// Shares the shape of dllGetInstallDirWrapper: the native entry receives only argument1,
		/// and the status goes through the overload without a controller.
		/// </summary>
		public static void dllGetApplicationDataDirWrapper(StringBuilder argument1)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllGetApplicationDataDirx86(argument1);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetApplicationDataDirx64(argument1);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllGetArchiveDirectoryAxis

		/// <summary>
		/// Both values come back as out parameters, a native pointer and an int. This wrapper does
		/// not free, copy or otherwise manage what the pointer refers to.
		/// </summary>
		public static void dllGetArchiveDirectoryAxis(Controller controller, int argument2, out System.IntPtr argument3, out int argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllGetArchiveDirectoryAxisx86(controller.Number, argument2, out argument3, out argument4, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllGetArchiveDirectoryAxisx64(controller.Number, argument2, out argument3, out argument4, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllParameterFileGetDefault

		/// <summary>
		/// returnValue starts as NoError. Every branch either overwrites it or throws, so that
		/// initial value never reaches the resolver.
		/// </summary>
		public static void dllParameterFileGetDefault(ref System.IntPtr argument1)
		{
			var returnValue = ErrorCode.NoError;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllParameterFileGetDefaultx86(ref argument1, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllParameterFileGetDefaultx64(ref argument1, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllBinaryCalibrationTable1DGetTableAxes

		/// <summary>
		/// The two ref uint values are both passed to native code in order, so each can carry a
		/// separate result back.
		/// </summary>
		public static void dllBinaryCalibrationTable1DGetTableAxes(System.IntPtr argument1, ref uint argument2, ref uint argument3)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllBinaryCalibrationTable1DGetTableAxesx86(argument1, ref argument2, ref argument3, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllBinaryCalibrationTable1DGetTableAxesx64(argument1, ref argument2, ref argument3, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllParameterFileGetData

		/// <summary>
		/// The uint is passed by value after the two StringBuilders, so native code cannot change
		/// it for the caller.
		/// </summary>
		public static void dllParameterFileGetData(System.IntPtr argument1, StringBuilder argument2, StringBuilder argument3, uint argument4)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllParameterFileGetDatax86(argument1, argument2, argument3, argument4, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllParameterFileGetDatax64(argument1, argument2, argument3, argument4, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(returnValue, error.ToString());
		}

		#endregion

		#region dllWriteDSPMemLng

		/// <summary>
		/// C# long is 64 bits in both 32-bit and 64-bit processes, so the same value width reaches
		/// either native entry.
		/// </summary>
		public static void dllWriteDSPMemLng(Controller controller, int argument2, long argument3)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllWriteDSPMemLngx86(controller.Number, argument2, argument3, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllWriteDSPMemLngx64(controller.Number, argument2, argument3, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

		#region dllStartTaskWithNoProgram

		/// <summary>
		/// Only the controller number and one int are sent, and any failure is resolved with the
		/// controller attached, like the other controller-based wrappers.
		/// </summary>
		public static void dllStartTaskWithNoProgram(Controller controller, int argument2)
		{
			ErrorCode returnValue;
			var error = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				returnValue = dllStartTaskWithNoProgramx86(controller.Number, argument2, error);
			}
			else if (IntPtr.Size == 8)
			{
				returnValue = dllStartTaskWithNoProgramx64(controller.Number, argument2, error);
			}
			else
			{
				throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, System.IntPtr.Size));
			}

			Exceptions.ExceptionResolver.ResolveThrow(controller, returnValue, error.ToString());
		}

		#endregion

	}

}
