/*
 * Wraps native control-library entry points for .NET callers, with one public method for each
 * native function. Each method makes a 10000-character message buffer, checks IntPtr.Size to
 * choose between the 32-bit and 64-bit entry point of the same name, and calls it with the
 * method's arguments. Where a Controller is given, its Number is passed in place of the object.
 * The returned ErrorCode and the buffer text then go to ExceptionResolver.ResolveThrow, along with
 * the Controller when the method has one. Methods taking an Array pin it with a GCHandle for the
 * call and release it in a finally block, and an unexpected pointer size raises
 * BadImageFormatException before any native call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Tasks;

namespace Garvaren.Ensemble.Core
{
	internal static partial class Wrapper
	{
		/// <summary>
		/// Takes no Controller, so the result goes to the two-argument ResolveThrow overload. It
		/// makes the same 32/64-bit choice as every method below.
		/// </summary>
		public static void dllCloseAllDrives()
		{
			// Left unassigned here because each branch below either assigns it or throws, which
			// satisfies definite assignment before ResolveThrow reads it.
			ErrorCode returnCode;
			// When a StringBuilder is marshaled, its capacity sets the size of the buffer the
			// native side sees, so the entry point can write message text of up to 10000
			// characters here. The text is read back with ToString once the call returns.
			var messageBuilder = new StringBuilder(10000);
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so this check picks the
			// entry point that matches the bitness of the running process.
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllCloseAllDrivesx86(messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				// 64-bit process: the same arguments are routed to the x64 entry point.
				returnCode = dllCloseAllDrivesx64(messageBuilder);
			}
			else
			{
				// Only a pointer size other than 4 or 8 reaches here. UnknownPlatformErrorFormat
				// receives the size as its format argument, and no native call has been made yet.
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// Runs for every returned code, including success. Deciding what the code means is
			// left to ExceptionResolver, which also gets whatever text the entry point wrote into
			// the buffer.
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Only the controller's Number crosses to native code, and the full Controller goes to
		/// ResolveThrow alone. The two ints are forwarded unchanged and in order.
		/// </summary>
		public static void dllWriteDSPMemInt(Controller controller, int argument2, int argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllWriteDSPMemIntx86(controller.Number, argument2, argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllWriteDSPMemIntx64(controller.Number, argument2, argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The Controller overload of ResolveThrow is used, so the resolver sees which
			// controller the code came from.
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument3 is forwarded by ref, so whatever the native call writes into the
		/// LineNumberInfo struct is in the caller's variable after return. This holds even if
		/// ResolveThrow then throws.
		/// </summary>
		public static void dllStepApplication(Controller controller, int argument2, ref LineNumberInfo argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllStepApplicationx86(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllStepApplicationx64(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Same shape as the other controller calls: controller.Number and argument2 go to the
		/// entry point, and the controller and the result go to ResolveThrow.
		/// </summary>
		public static void dllCloseApplication(Controller controller, int argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllCloseApplicationx86(controller.Number, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllCloseApplicationx64(controller.Number, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument1 is forwarded as is, and the method never inspects it. The caller owns the byte
		/// array, and argument3 travels by ref so the native side can both read it and replace its
		/// value.
		/// </summary>
		public static void dllBinaryCalibrationFile1DConvertToBinaryAxisData(IntPtr argument1, [In, Out] byte[] argument2, ref uint argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllBinaryCalibrationFile1DConvertToBinaryAxisDatax86(argument1, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllBinaryCalibrationFile1DConvertToBinaryAxisDatax64(argument1, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Takes a plain int instead of a Controller, so there is no Number read and the
		/// two-argument ResolveThrow is used.
		/// </summary>
		public static void dllUsbToggleStop(int argument1)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllUsbToggleStopx86(argument1, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllUsbToggleStopx64(argument1, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Only the controller's Number reaches native code. A null controller fails with
		/// NullReferenceException at the Number read, before any native call.
		/// </summary>
		public static void dllSetDefaultParameters(Controller controller)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllSetDefaultParametersx86(controller.Number, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllSetDefaultParametersx64(controller.Number, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// VariableData travels by ref, so the caller must pass an assigned struct variable. Values
		/// written by the native call land directly in that variable.
		/// </summary>
		public static void dllGetVarAddress(Controller controller, int argument2, ref VariableData argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetVarAddressx86(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetVarAddressx64(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// The three ints follow the controller's Number in the order they arrive. The wrapper does
		/// no range check on any of them.
		/// </summary>
		public static void dllSetCallbackActive(Controller controller, int argument2, int argument3, int argument4)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllSetCallbackActivex86(controller.Number, argument2, argument3, argument4, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllSetCallbackActivex64(controller.Number, argument2, argument3, argument4, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Two StringBuilders cross the boundary. argument3 belongs to the caller and is marshaled
		/// with whatever capacity the caller gave it. messageBuilder is this method's own
		/// 10000-character buffer for message text.
		/// </summary>
		public static void dllUtilMachineConfProfileSet(IntPtr argument1, int argument2, StringBuilder argument3, int argument4)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllUtilMachineConfProfileSetx86(argument1, argument2, argument3, argument4, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllUtilMachineConfProfileSetx64(argument1, argument2, argument3, argument4, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// IPAddressInfo is filled through ref. The int argument is forwarded unchanged, and the
		/// outcome goes to the controller-free ResolveThrow.
		/// </summary>
		public static void dllGetUsbIPAddress(int argument1, ref IPAddressInfo argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetUsbIPAddressx86(argument1, ref argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetUsbIPAddressx64(argument1, ref argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument2 is forwarded as is. The call's outcome is judged only after it returns,
		/// through ResolveThrow with this controller.
		/// </summary>
		public static void dllAbortAllAxisMotion(Controller controller, int argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllAbortAllAxisMotionx86(controller.Number, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllAbortAllAxisMotionx64(controller.Number, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// The Array is pinned so the garbage collector cannot move it while native code holds its
		/// raw address. The entry point receives that address rather than a marshaled copy, so its
		/// writes land directly in the caller's array. Pinning needs blittable elements; otherwise
		/// GCHandle.Alloc throws ArgumentException before any native call.
		/// </summary>
		public static void dllDumpScopeDataExtFbk(Controller controller, Array argument2, ref int argument3, int argument4)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);

			// Allocated before the try, so the finally block only ever frees a handle that exists.
			// If Alloc throws, there is nothing to release.
			GCHandle gcHandle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			try
			{
				// The bitness check sits inside the try, so the pin is released even when the
				// unknown-size path throws.
				if (IntPtr.Size == 4)
				{
					// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
					returnCode = dllDumpScopeDataExtFbkx86(controller.Number, gcHandle.AddrOfPinnedObject(), ref argument3, argument4, messageBuilder);
				}
				else if (IntPtr.Size == 8)
				{
					returnCode = dllDumpScopeDataExtFbkx64(controller.Number, gcHandle.AddrOfPinnedObject(), ref argument3, argument4, messageBuilder);
				}
				else
				{
					throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				// ResolveThrow is also inside the try. An exception from it still passes through
				// finally, so the array is unpinned on every exit.
				ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
			}
			finally
			{
				// Freeing the handle ends the pin. Skipping this would keep the array fixed in
				// memory and reachable indefinitely.
				gcHandle.Free();
			}
		}

		/// <summary>
		/// argument1 is an out parameter, so the entry point assigns the caller's variable instead
		/// of reading it. The caller gets whatever pointer value the native side leaves there.
		/// </summary>
		public static void dllFreeParameterAllAxis(out IntPtr argument1)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllFreeParameterAllAxisx86(out argument1, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllFreeParameterAllAxisx64(out argument1, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument2 is a ref uint, so the caller's variable is updated in place. The method itself
		/// returns nothing to read.
		/// </summary>
		public static void dllBinaryCalibrationTable1DGetNumPoints(IntPtr argument1, ref uint argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllBinaryCalibrationTable1DGetNumPointsx86(argument1, ref argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllBinaryCalibrationTable1DGetNumPointsx64(argument1, ref argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Controller pattern with one extra int: Number and argument2 go to the entry point, and
		/// the controller goes to ResolveThrow.
		/// </summary>
		public static void dllPauseApplication(Controller controller, int argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllPauseApplicationx86(controller.Number, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllPauseApplicationx64(controller.Number, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument4 is a caller-owned StringBuilder that native code writes into, up to the
		/// capacity it was created with. The three uint values are forwarded in order with no
		/// conversion.
		/// </summary>
		public static void dllParameterFileGetValueString(IntPtr argument1, uint argument2, uint argument3, StringBuilder argument4, uint argument5)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllParameterFileGetValueStringx86(argument1, argument2, argument3, argument4, argument5, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllParameterFileGetValueStringx64(argument1, argument2, argument3, argument4, argument5, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// The two ints follow controller.Number unchanged, and the result is resolved against this
		/// controller.
		/// </summary>
		public static void dllTriggerScopeCollectTask(Controller controller, int argument2, int argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllTriggerScopeCollectTaskx86(controller.Number, argument2, argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllTriggerScopeCollectTaskx64(controller.Number, argument2, argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Uses the same argument shapes as the AxisData conversion above but calls different entry
		/// points. The byte array is the caller's, and argument3 is read and updated through ref.
		/// </summary>
		public static void dllBinaryCalibrationFile1DConvertToBinaryFileData(IntPtr argument1, [In, Out] byte[] argument2, ref uint argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllBinaryCalibrationFile1DConvertToBinaryFileDatax86(argument1, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllBinaryCalibrationFile1DConvertToBinaryFileDatax64(argument1, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Both out parameters are assigned by the entry point. argument2 is a raw pointer, and
		/// this method neither reads nor copies what it points to, so handling it is left to the
		/// caller.
		/// </summary>
		public static void dllGetArchiveDirectory(Controller controller, out IntPtr argument2, out int argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetArchiveDirectoryx86(controller.Number, out argument2, out argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetArchiveDirectoryx64(controller.Number, out argument2, out argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument1 is an ErrorCode value forwarded as input, and argument2 is the caller's
		/// buffer. The ErrorCode returned by the call is a separate value, and only that one goes
		/// to ResolveThrow.
		/// </summary>
		public static void dllGetErrorMessage(ErrorCode argument1, StringBuilder argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetErrorMessagex86(argument1, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetErrorMessagex64(argument1, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// The out int is assigned by native code, and the first int passes through unchanged. No
		/// controller is involved.
		/// </summary>
		public static void dllGetDNameLockStatus(int argument1, out int argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetDNameLockStatusx86(argument1, out argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetDNameLockStatusx64(argument1, out argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Unlike the Array methods here, the byte array is passed without a GCHandle pin, so the
		/// interop layer handles it for the length of the call.
		/// </summary>
		public static void dllWriteFlashConfigMemory(Controller controller, int argument2, [In, Out] byte[] argument3, int argument4)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllWriteFlashConfigMemoryx86(controller.Number, argument2, argument3, argument4, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllWriteFlashConfigMemoryx64(controller.Number, argument2, argument3, argument4, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// The uint is forwarded unchanged, with no shifting or range check in this method.
		/// </summary>
		public static void dllParameterFileSetAxisMask(IntPtr argument1, uint argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllParameterFileSetAxisMaskx86(argument1, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllParameterFileSetAxisMaskx64(argument1, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Only the controller's Number goes to native code, and the controller itself is used just
		/// for resolving the result.
		/// </summary>
		public static void dllOptimizeArchive(Controller controller)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllOptimizeArchivex86(controller.Number, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllOptimizeArchivex64(controller.Number, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// The count comes back through the out parameter. No controller is needed, so the
		/// two-argument ResolveThrow handles the result.
		/// </summary>
		public static void dllGetTotalNumDrives(out int argument1)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetTotalNumDrivesx86(out argument1, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetTotalNumDrivesx64(out argument1, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// ref ushort: the caller's variable is updated in place by the entry point.
		/// </summary>
		public static void dllBinaryCalibrationFile2DGetFileVersion(IntPtr argument1, ref ushort argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllBinaryCalibrationFile2DGetFileVersionx86(argument1, ref argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllBinaryCalibrationFile2DGetFileVersionx64(argument1, ref argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument2 follows the controller's Number unchanged, as in the other application-control
		/// calls here.
		/// </summary>
		public static void dllStepApplicationOverLine(Controller controller, int argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllStepApplicationOverLinex86(controller.Number, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllStepApplicationOverLinex64(controller.Number, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Pins four caller arrays, one handle each, and passes their addresses in argument order,
		/// followed by argument6. All four handles are released together in finally, whichever path
		/// leaves the try.
		/// </summary>
		public static void dllGetDriveItems(Controller controller, Array argument2, Array argument3, Array argument4, Array argument5, int argument6)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);

			// The four Alloc calls run in sequence before the try. Each array must have blittable
			// elements for pinning to succeed.
			GCHandle gcHandle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			GCHandle gcHandle1 = GCHandle.Alloc(argument3, GCHandleType.Pinned);
			GCHandle gcHandle2 = GCHandle.Alloc(argument4, GCHandleType.Pinned);
			GCHandle gcHandle3 = GCHandle.Alloc(argument5, GCHandleType.Pinned);
			try
			{
				if (IntPtr.Size == 4)
				{
					// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
					returnCode = dllGetDriveItemsx86(controller.Number, gcHandle.AddrOfPinnedObject(), gcHandle1.AddrOfPinnedObject(), gcHandle2.AddrOfPinnedObject(), gcHandle3.AddrOfPinnedObject(), argument6, messageBuilder);
				}
				else if (IntPtr.Size == 8)
				{
					returnCode = dllGetDriveItemsx64(controller.Number, gcHandle.AddrOfPinnedObject(), gcHandle1.AddrOfPinnedObject(), gcHandle2.AddrOfPinnedObject(), gcHandle3.AddrOfPinnedObject(), argument6, messageBuilder);
				}
				else
				{
					throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
			}
			finally
			{
				// Freed in allocation order, and each Free releases only its own pin.
				gcHandle.Free();
				gcHandle1.Free();
				gcHandle2.Free();
				gcHandle3.Free();
			}
		}

		/// <summary>
		/// No controller is involved. argument1 and argument4 are caller StringBuilders, and
		/// argument2 and argument3 are out values assigned by native code. argument3 is a raw
		/// pointer that this method leaves untouched.
		/// </summary>
		public static void dllQuickCompile(StringBuilder argument1, out int argument2, out IntPtr argument3, StringBuilder argument4)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllQuickCompilex86(argument1, out argument2, out argument3, argument4, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllQuickCompilex64(argument1, out argument2, out argument3, argument4, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// argument2 follows controller.Number unchanged, and the result is resolved against this
		/// controller.
		/// </summary>
		public static void dllEraseArchiveAxis(Controller controller, int argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllEraseArchiveAxisx86(controller.Number, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllEraseArchiveAxisx64(controller.Number, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// DiagPacket is passed by ref, so the caller's struct is updated in place by the native
		/// call.
		/// </summary>
		public static void dllDriveDiagPacket(Controller controller, int argument2, ref DiagPacket argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllDriveDiagPacketx86(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllDriveDiagPacketx64(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Forwards six values in this order: Number, three ints, the caller's StringBuilder, and a
		/// trailing int. None is checked here.
		/// </summary>
		public static void dllGetStringParameter(Controller controller, int argument2, int argument3, int argument4, StringBuilder argument5, int argument6)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetStringParameterx86(controller.Number, argument2, argument3, argument4, argument5, argument6, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetStringParameterx64(controller.Number, argument2, argument3, argument4, argument5, argument6, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Both IntPtr values are passed through as is, and the result goes to the controller-free
		/// ResolveThrow.
		/// </summary>
		public static void dllBinaryCalibrationFile2DRemoveTable(IntPtr argument1, IntPtr argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllBinaryCalibrationFile2DRemoveTablex86(argument1, argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllBinaryCalibrationFile2DRemoveTablex64(argument1, argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// FileInfo here resolves from the imported namespaces and is not System.IO's, since
		/// System.IO is not imported. It is filled through ref, and argument3 is a caller buffer.
		/// </summary>
		public static void dllGetArchiveFileInfoAxis(Controller controller, int argument2, StringBuilder argument3, ref FileInfo argument4)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetArchiveFileInfoAxisx86(controller.Number, argument2, argument3, ref argument4, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetArchiveFileInfoAxisx64(controller.Number, argument2, argument3, ref argument4, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// out IntPtr: the caller's variable is assigned by the entry point and is not read
		/// beforehand.
		/// </summary>
		public static void dllFreeCompileErrors(out IntPtr argument1)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllFreeCompileErrorsx86(out argument1, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllFreeCompileErrorsx64(out argument1, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Same as the Axis variant above but without the int argument. The caller's StringBuilder
		/// and the ref FileInfo are forwarded directly.
		/// </summary>
		public static void dllGetArchiveFileInfo(Controller controller, StringBuilder argument2, ref FileInfo argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetArchiveFileInfox86(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetArchiveFileInfox64(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// InterDriveStatusInfo is passed by ref and updated in place, with only Number identifying
		/// the controller to native code.
		/// </summary>
		public static void dllInterDriveGetStatus(Controller controller, ref InterDriveStatusInfo argument2)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllInterDriveGetStatusx86(controller.Number, ref argument2, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllInterDriveGetStatusx64(controller.Number, ref argument2, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// ReturnValues is passed by ref, so the native read fills the caller's struct directly.
		/// </summary>
		public static void dllReadDSPMemLng(Controller controller, int argument2, ref ReturnValues argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllReadDSPMemLngx86(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllReadDSPMemLngx64(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

		/// <summary>
		/// Pins the single Array argument4 for the call, and finally releases it whatever happens.
		/// argument2 and argument3 are forwarded unchanged ahead of the pinned address.
		/// </summary>
		public static void dllGetBulkIntegerReg(Controller controller, int argument2, int argument3, Array argument4)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);

			// Pinned before the try, so the finally block only frees a handle that was actually
			// allocated.
			GCHandle gcHandle = GCHandle.Alloc(argument4, GCHandleType.Pinned);
			try
			{
				if (IntPtr.Size == 4)
				{
					// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
					returnCode = dllGetBulkIntegerRegx86(controller.Number, argument2, argument3, gcHandle.AddrOfPinnedObject(), messageBuilder);
				}
				else if (IntPtr.Size == 8)
				{
					returnCode = dllGetBulkIntegerRegx64(controller.Number, argument2, argument3, gcHandle.AddrOfPinnedObject(), messageBuilder);
				}
				else
				{
					throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
			}
			finally
			{
				// Ends the pin on every exit path, including when ResolveThrow throws.
				gcHandle.Free();
			}
		}

		/// <summary>
		/// Same argument shapes as dllGetVarAddress, with a VariableData filled by ref, but it
		/// calls its own pair of entry points.
		/// </summary>
		public static void dllGetIntrinsicVariable(Controller controller, int argument2, ref VariableData argument3)
		{
			ErrorCode returnCode;
			var messageBuilder = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				// Calling 32 bit unmanaged code from a 32 bit process, marshal as usual
				returnCode = dllGetIntrinsicVariablex86(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else if (IntPtr.Size == 8)
			{
				returnCode = dllGetIntrinsicVariablex64(controller.Number, argument2, ref argument3, messageBuilder);
			}
			else
			{
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, returnCode, messageBuilder.ToString());
		}

	}
}
