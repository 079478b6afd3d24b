/*
 * Each wrapper here forwards one call to a native library function, choosing its x86 or x64 entry
 * point from IntPtr.Size: 4 means a 32-bit process and 8 a 64-bit one. Any other size throws
 * BadImageFormatException with the UnknownPlatform resource text before any native call is made.
 * Every wrapper gives the native call a StringBuilder of capacity 10000 for extended error text.
 * It then passes the returned ErrorCode and that text to ExceptionResolver.ResolveThrow, using the
 * overload that also takes the Controller when one was supplied. The two wrappers that take arrays
 * pin them with GCHandle for the duration of the call and free the handles in a finally block.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Properties;
using Microsoft.Win32;
using System.Globalization;
using Garvaren.Ensemble.Commands;
using System.Runtime.InteropServices;
using Garvaren.Ensemble.Status;
using Garvaren.Ensemble.Parameters;

#endregion

namespace Garvaren.Ensemble.Core
{
	internal static partial class Wrapper
	{
		#region Methods

		#region DLLCalFile

		/// <summary>
		/// argument1 is passed through unchanged. argument2 is passed by ref, so the value the
		/// caller holds afterwards is whatever the native call left in it, even when ResolveThrow
		/// goes on to raise an exception.
		/// </summary>
		public static void dllBinaryCalibrationFile2DGetNumTables(IntPtr argument1, ref UInt16 argument2)
		{
			ErrorCode error;
			// A StringBuilder passed to native code is marshaled as a writable character buffer
			// whose size is set by its capacity, so 10000 is the most error text the native side
			// can return.
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			// The branch has to match the process bitness, because the entry point for the other
			// bitness cannot be used in this process.
			if (IntPtr.Size == 4)
			{
				error = dllBinaryCalibrationFile2DGetNumTablesx86(
					argument1,
					ref argument2,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllBinaryCalibrationFile2DGetNumTablesx64(
					argument1,
					ref argument2,
					extendedErrorInformation);
			}
			else
			{
				// Reached only when IntPtr.Size is neither 4 nor 8; the message is formatted with
				// CurrentCulture and includes the size that was found.
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			// ResolveThrow runs last, after any ref or out values have already been written by the
			// native call; this wrapper has no Controller, so the overload without one is used.
			ExceptionResolver.ResolveThrow(
				error,
				extendedErrorInformation.ToString());
		}

		#endregion DLLCalFile

		#region dllCloseNetwork

		/// <summary>
		/// The native call takes only the error buffer, so the returned ErrorCode and its text are
		/// the only results.
		/// </summary>
		public static void dllCloseNetwork()
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllCloseNetworkx86(
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllCloseNetworkx64(
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllCloseNetwork

		#region dllReadDSPMemInt

		/// <summary>
		/// The native side receives controller.Number, while the Controller object itself goes to
		/// ResolveThrow. argument3 is a ReturnValues passed by ref and filled in place.
		/// </summary>
		public static void dllReadDSPMemInt(Controller controller, int argument2, ref ReturnValues argument3)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllReadDSPMemIntx86(
					controller.Number,
					argument2,
					ref argument3,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllReadDSPMemIntx64(
					controller.Number,
					argument2,
					ref argument3,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				controller,
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllReadDSPMemInt

		#region dllPluginCheckStarted

		/// <summary>
		/// C# requires an out parameter to be assigned on every normal return; both native branches
		/// assign argument2, and the third branch throws instead of returning.
		/// </summary>
		public static void dllPluginCheckStarted(Controller controller, out int argument2)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllPluginCheckStartedx86(
					controller.Number,
					out argument2,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllPluginCheckStartedx64(
					controller.Number,
					out argument2,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				controller,
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllPluginCheckStarted

		#region dllValidateSymbols

		/// <summary>
		/// The pattern is the same as the other controller wrappers, with a single int argument
		/// passed by value.
		/// </summary>
		public static void dllValidateSymbols(Controller controller, int argument2)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllValidateSymbolsx86(
					controller.Number,
					argument2,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllValidateSymbolsx64(
					controller.Number,
					argument2,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				controller,
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllValidateSymbols

		#region dllOpenNetwork

		/// <summary>
		/// Both results come back through out parameters. No Controller is involved, so errors are
		/// resolved without one.
		/// </summary>
		public static void dllOpenNetwork(out IntPtr argument1, out int argument2)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllOpenNetworkx86(
					out argument1,
					out argument2,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllOpenNetworkx64(
					out argument1,
					out argument2,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllOpenNetwork

		#region dllGetLineNumberFile

		/// <summary>
		/// argument2 and argument3 are passed by value, and argument4, a LineNumberInfo, is passed
		/// by ref to be filled by the native call.
		/// </summary>
		public static void dllGetLineNumberFile(Controller controller, int argument2, int argument3, ref LineNumberInfo argument4)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllGetLineNumberFilex86(
					controller.Number,
					argument2,
					argument3,
					ref argument4,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllGetLineNumberFilex64(
					controller.Number,
					argument2,
					argument3,
					ref argument4,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				controller,
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllGetLineNumberFile

		#region dllFlashCommand

		/// <summary>
		/// argument5 is passed by value and argument6 by ref, so of the two FlashValue arguments
		/// only argument6 can come back changed.
		/// </summary>
		public static void dllFlashCommand(Controller controller, FlashMode argument2, FlashType argument3, int argument4, FlashValue argument5, ref FlashValue argument6)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllFlashCommandx86(
					controller.Number,
					argument2,
					argument3,
					argument4,
					argument5,
					ref argument6,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllFlashCommandx64(
					controller.Number,
					argument2,
					argument3,
					argument4,
					argument5,
					ref argument6,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				controller,
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllFlashCommand

		#region dllResetAllTasks

		/// <summary>
		/// Only the controller number and the error buffer are passed to the native call.
		/// </summary>
		public static void dllResetAllTasks(Controller controller)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllResetAllTasksx86(
					controller.Number,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllResetAllTasksx64(
					controller.Number,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				controller,
				error,
				extendedErrorInformation.ToString());
		}

		#endregion dllResetAllTasks

		#region dllGetStatusItems

		/// <summary>
		/// The first two arguments are plain ints rather than a Controller, so errors are resolved
		/// with the ResolveThrow overload that takes no Controller.
		/// </summary>
		public static void dllGetStatusItems(int argument1, int argument2, Array argument3, Array argument4, int argument5)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			GCHandle argument3Pin;
			GCHandle argument4Pin;
			// Pinning stops the garbage collector from moving the arrays while native code reads
			// or writes through their raw addresses; AddrOfPinnedObject is valid only while the
			// handle is allocated.
			argument3Pin = GCHandle.Alloc(
						argument3,
						GCHandleType.Pinned);
			argument4Pin = GCHandle.Alloc(
				argument4,
					GCHandleType.Pinned);
			// The try block begins after both pins, so the finally block can free both handles
			// however the call ends.
			try
			{
				if (IntPtr.Size == 4)
				{
					error = dllGetStatusItemsx86(
						argument1,
						argument2,
						argument3Pin.AddrOfPinnedObject(),
						argument4Pin.AddrOfPinnedObject(),
						argument5,
						extendedErrorInformation);
				}
				else if (IntPtr.Size == 8)
				{
					error = dllGetStatusItemsx64(
						argument1,
						argument2,
						argument3Pin.AddrOfPinnedObject(),
						argument4Pin.AddrOfPinnedObject(),
						argument5,
						extendedErrorInformation);
				}
				else
				{
					throw new BadImageFormatException(string.Format(
						CultureInfo.CurrentCulture,
						UnknownPlatformErrorFormat,
						IntPtr.Size));
				}
				
				ExceptionResolver.ResolveThrow(
					error,
					extendedErrorInformation.ToString());
			}
			finally
			{
				// This runs on success, on an exception from ResolveThrow and on
				// BadImageFormatException, so the pinned arrays are always released; each handle
				// must be freed exactly once.
				argument3Pin.Free();
				argument4Pin.Free();
			}	
		}

		#endregion dllGetStatusItems

		/// <summary>
		/// argument2 is pinned for the native call, argument3 is passed by ref, and argument4 is
		/// passed by value. Errors are resolved with the controller, inside the same try so the pin
		/// is freed afterwards.
		/// </summary>
		public static void dllDumpScopeDataCurFbk(Controller controller, Array argument2, ref int argument3, int argument4)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			GCHandle argument2Pin;
			argument2Pin = GCHandle.Alloc(
						argument2,
						GCHandleType.Pinned);
			try
			{
				if (IntPtr.Size == 4)
				{
					error = dllDumpScopeDataCurFbkx86(
						controller.Number,
						argument2Pin.AddrOfPinnedObject(),
						ref argument3,
						argument4,
						extendedErrorInformation);
				}
				else if (IntPtr.Size == 8)
				{
					error = dllDumpScopeDataCurFbkx64(
						controller.Number,
						argument2Pin.AddrOfPinnedObject(),
						ref argument3,
						argument4,
						extendedErrorInformation);
				}
				else
				{
					throw new BadImageFormatException(string.Format(
						CultureInfo.CurrentCulture,
						UnknownPlatformErrorFormat,
						IntPtr.Size));
				}
				
				ExceptionResolver.ResolveThrow(
					controller,
					error,
					extendedErrorInformation.ToString());
			}
			finally
			{
				argument2Pin.Free();
			}
		}

		#region dllRebootInDemoMode
		/// <summary>
		/// Only the controller number and one Int32 are forwarded to the native call.
		/// </summary>
		public static void dllRebootInDemoMode(Controller controller, Int32 argument2)
		{
			ErrorCode error;
			var extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllRebootInDemoModex86(
					controller.Number,
					argument2,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllRebootInDemoModex64(
					controller.Number,
					argument2,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(
				controller,
				error,
				extendedErrorInformation.ToString());
		}
		#endregion dllRebootInDemoMode

		#region dllCompile
		/// <summary>
		/// argument1 and argument5 are StringBuilders handed straight to native code. argument3 and
		/// argument4 are out values, and argument4 is a raw IntPtr returned to the caller.
		/// </summary>
		public static void dllCompile(StringBuilder argument1, Int32 argument2, out Int32 argument3, out IntPtr argument4, StringBuilder argument5)
		{
			ErrorCode error;
			var extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllCompilex86(
					argument1,
					argument2,
					out argument3,
					out argument4,
					argument5,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllCompilex64(
					argument1,
					argument2,
					out argument3,
					out argument4,
					argument5,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				error,
				extendedErrorInformation.ToString());
		}
		#endregion dllCompile

		/// <summary>
		/// argument1 is declared out, so whatever value the caller had in the variable beforehand
		/// is not sent to the native call.
		/// </summary>
		public static void dllFreeReferecesXmlString(out IntPtr argument1)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllFreeReferecesXmlStringx86(
					out argument1,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllFreeReferecesXmlStringx64(
					out argument1,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				error,
				extendedErrorInformation.ToString());
		}

		/// <summary>
		/// argument1 is passed by ref, so the caller's current IntPtr goes in and may be replaced
		/// by the native call.
		/// </summary>
		public static void dllCreateBinaryCalibrationFile2DEmpty(ref IntPtr argument1)
		{
			ErrorCode error;
			StringBuilder extendedErrorInformation = new StringBuilder(10000);
			if (IntPtr.Size == 4)
			{
				error = dllCreateBinaryCalibrationFile2DEmptyx86(
					ref argument1,
					extendedErrorInformation);
			}
			else if (IntPtr.Size == 8)
			{
				error = dllCreateBinaryCalibrationFile2DEmptyx64(
					ref argument1,
					extendedErrorInformation);
			}
			else
			{
				throw new BadImageFormatException(string.Format(
					CultureInfo.CurrentCulture,
					UnknownPlatformErrorFormat,
					IntPtr.Size));
			}

			ExceptionResolver.ResolveThrow(
				error,
				extendedErrorInformation.ToString());
		}
		#endregion Methods

		#region Properties
		/// <summary>
		/// Unknown platform error format
		/// </summary>
		public static string UnknownPlatformErrorFormat { get { return Resources.UnknownPlatform; } }
		#endregion Properties
	}
}
