namespace Garvaren.Ensemble.Core {
	using System;
	using System.Runtime.ConstrainedExecution;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Text;
	using Garvaren.Ensemble.Commands;
	using Garvaren.Ensemble.Communication;
	using Garvaren.Ensemble.Exceptions;
	using Garvaren.Ensemble.Information;

	/// <summary>
	/// Wrapper for the Ensemble API
	/// </summary>
	internal static partial class Wrapper {
		/// <summary>
		/// Sets the value and state of a parameter file loaded in controller memory. A value of -1 is special and can be interpreted
		/// as [self]. Please see the software reference manual for more information. This function requires special upgrade pack HR4_PR26.
		/// </summary>
		/// <param name="argument1">Pointer to the parameter file handle. A parameter file may be created via the DLLParameterFileLoad function.</param>
		/// <param name="argument2">Parameter index to set the value of. A value of 0 will set the value for all parameters in the parameter file.</param>
		/// <param name="argument3">State to set the parameter to.</param>
		/// <param name="argument4">Value to set the parameter to.</param>
		public static void dllParameterFileSetValueString(IntPtr argument1, UInt32 argument2, UInt32 argument3, [MarshalAs(UnmanagedType.LPArray)] StringBuilder argument4) {
			ErrorCode result;
			// The native side writes its error text into this buffer, so its capacity of 10000
			// characters bounds the message length passed to ResolveThrow.
			StringBuilder errorString = new StringBuilder(10000);
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one; each size selects the
			// entry point built for that bitness, because calling the other one would fail to
			// load.
			if (IntPtr.Size == 4) {
				result = Wrapper.dllParameterFileSetValueStringx86(argument1, argument2, argument3, argument4, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllParameterFileSetValueStringx64(argument1, argument2, argument3, argument4, errorString);
			}
			else {
				// Any other pointer size has no matching native entry point, so the call fails
				// here before anything is sent to the driver.
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// The overload without a controller is used because this call works on a file handle
			// and is not tied to a controller number.
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Queries a parameter integer value stored in DSP memory for a specified controller. Must adhere to access level set with controller.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Parameter value to query for.</param>
		/// <param name="argument3">Task index.</param>
		/// <param name="argument4">Axis or zero based task profile index (0-3). The special axis value of 15 queries the total number of points in a task stream.</param>
		/// <param name="argument5">Queried parameter value.</param>
		public static void dllGetParameterByNumber(Controller controller, Int32 argument2, Int32 argument3, Int32 argument4, ref Double argument5) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				// Only the controller's number crosses into native code; the Controller object
				// itself is used again only to give context to the exception.
				result = Wrapper.dllGetParameterByNumberx86(controller.Number, argument2, argument3, argument4, ref argument5, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllGetParameterByNumberx64(controller.Number, argument2, argument3, argument4, ref argument5, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			// argument5 keeps the value the native call wrote even if ResolveThrow then throws, so
			// callers should not read it after an exception.
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Sets up data.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2"></param>
		/// <param name="argument3"></param>
		/// <param name="argument4"></param>
		/// <param name="argument5"></param>
		public static void dllSetupMemoryData(Controller controller, Int32 argument2, Int32 argument3, Int32 argument4, Int32 argument5) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllSetupMemoryDatax86(controller.Number, argument2, argument3, argument4, argument5, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllSetupMemoryDatax64(controller.Number, argument2, argument3, argument4, argument5, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Frees the allocation for the error buffer returned by the dllGetTaskErrors function.
		/// </summary>
		/// <param name="argument1">Pointer to the allocated error buffer returned by the DLLGetTaskErrors function.</param>
		public static void dllFreeTaskErrorAllocation(IntPtr argument1) {
			// The pointer must come from dllGetTaskErrors and must be passed here only once; this
			// wrapper does not track whether it has already been freed.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllFreeTaskErrorAllocationx86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllFreeTaskErrorAllocationx64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Executes val consecutive steps of an application motion profile without waiting for the axis on target.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Number of steps to execute.</param>
		public static void dllStepApplicationNoWait(Controller controller, Int32 argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllStepApplicationNoWaitx86(controller.Number, argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllStepApplicationNoWaitx64(controller.Number, argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Upgrades axis cal files to use absolute paths for the binary  cal file directory entry.
		/// </summary>
		/// <param name="argument1">Directory where axis.cal  files are stored (c:\calfiles).</param>
		public static void dllUpgradeAxisCalFile([MarshalAs(UnmanagedType.LPArray)] StringBuilder argument1) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllUpgradeAxisCalFilex86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllUpgradeAxisCalFilex64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Implements a dump a output data in the format specified by the $OPT_DATA system parameter.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Array of data pointers to be dumped.</param>
		/// <param name="argument3">Array of data array lengths.</param>
		/// <param name="argument4">Array index to start retrieving data in each of the pointed to arrays.</param>
		public static void dllDumpScopeDataAOut(Controller controller, Array argument2, ref Int32 argument3, Int32 argument4) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			// Pin the array so the garbage collector cannot move it while the native side reads or
			// writes through the raw address; the address is only valid until the handle is freed.
			GCHandle gchandle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
			try { 
				if (IntPtr.Size == 4) {
					result = Wrapper.dllDumpScopeDataAOutx86(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, errorString);
				}
				else if (IntPtr.Size == 8) {
					result = Wrapper.dllDumpScopeDataAOutx64(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, errorString);
				}
				else {
					throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				// The result is checked inside the try so the finally block frees the pin whether
				// the native call fails, an exception is thrown, or the call succeeds.
				ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
			} finally { gchandle.Free(); }
		}

		/// <summary>
		/// This can either be called after a symbol file load or after logging in. Dumps the entire controller reference history out to file. This reference history contains all the dll actions since the last controller connection and reset.
		/// </summary>
		public static void dllDumpAllReferences() {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllDumpAllReferencesx86(errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllDumpAllReferencesx64(errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Halts a data collection if it is in progress.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		public static void dllHaltDataCollect(Controller controller) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllHaltDataCollectx86(controller.Number, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllHaltDataCollectx64(controller.Number, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Sets the USB device name.
		/// </summary>
		/// <param name="argument1">Controller drive number.</param>
		/// <param name="argument2">Drive name to set in the device.</param>
		public static void dllSetDriveName(Int32 argument1, [MarshalAs(UnmanagedType.LPArray)] StringBuilder argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllSetDriveNamex86(argument1, argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllSetDriveNamex64(argument1, argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Retrieves drive controller info.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Drive reference number 0 based (0,1,2,...).</param>
		/// <param name="argument3"></param>
		public static void dllDriveInfo(Controller controller, Int32 argument2, ref ControllerInfo argument3) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllDriveInfox86(controller.Number, argument2, ref argument3, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllDriveInfox64(controller.Number, argument2, ref argument3, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Frees all the memory allocated for all data buffers in the controller memory.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		public static void dllFreeCollectMemory(Controller controller) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllFreeCollectMemoryx86(controller.Number, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllFreeCollectMemoryx64(controller.Number, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Sets the Ethernet timeout
		/// </summary>
		/// <param name="argument1">Timeout in milliseconds.</param>
		public static void dllSetEthernetTimeout(Int32 argument1) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllSetEthernetTimeoutx86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllSetEthernetTimeoutx64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// StopTask, but no errors will be returned. The task is never acknowledged.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">0 based task number 0,1,2 or 3 to stop. 0 based task number -1 to stop all.</param>
		public static void dllStopTask(Controller controller, Int32 argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllStopTaskx86(controller.Number, argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllStopTaskx64(controller.Number, argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Sets the driver to lock the USB interface.
		/// </summary>
		/// <param name="argument1">0 based device index to lock.</param>
		/// <param name="argument2">USB drive name to target for the lock.</param>
		public static void dllSetUsbDNameLock(Int32 argument1, [MarshalAs(UnmanagedType.LPArray)] StringBuilder argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllSetUsbDNameLockx86(argument1, argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllSetUsbDNameLockx64(argument1, argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Closes the system configuration.
		/// </summary>
		/// <param name="argument1">Pointer to the machine configuration handle.</param>
		public static void dllUtilMachineConfClose(IntPtr argument1) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllUtilMachineConfClosex86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllUtilMachineConfClosex64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Call to create an empty  binary axis cal file.  File must not exist.  This is to programmatically create binary axis cal files.
		/// </summary>
		/// <param name="argument1">Pointer to the calibration file handle.  The handle points to the binary data stored in memory.</param>
		public static void dllCreateBinaryCalibrationFile1DEmpty(ref IntPtr argument1) {
			// On success argument1 receives a new calibration handle, which the caller then owns.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllCreateBinaryCalibrationFile1DEmptyx86(ref argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllCreateBinaryCalibrationFile1DEmptyx64(ref argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Creates a binary axis cal file in memory from text data.
		/// </summary>
		/// <param name="argument1">Pointer to the calibration file handle.  The handle points to the binary data stored in memory.</param>
		/// <param name="argument2">Pointer to the text data that is used to create the binary file data. The maximum size is 20MB.</param>
		/// <param name="argument3">Size of the text data.</param>
		public static void dllCreateBinaryCalibrationFile1DFromTextData(ref IntPtr argument1, [In, Out] byte[] argument2, UInt32 argument3) {
			// The size passed in argument3 is given separately from the array, so it must not
			// exceed argument2's length; the native side reads that many bytes from the array.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllCreateBinaryCalibrationFile1DFromTextDatax86(ref argument1, argument2, argument3, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllCreateBinaryCalibrationFile1DFromTextDatax64(ref argument1, argument2, argument3, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Open the system configurations based on the ini file provied.
		/// </summary>
		/// <param name="argument1">Ini file that stores the machine configuration.</param>
		public static void dllUtilMachineConfOpen(IntPtr argument1) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllUtilMachineConfOpenx86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllUtilMachineConfOpenx64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Implements a dump a output data in the format specified by the <paramref name="argument4"/> argument.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Scope ID. This argument is deprecated and is required only for backwards compatibility.</param>
		/// <param name="argument3">Array of data pointers to be dumped.</param>
		/// <param name="argument4">Array of data array lengths.</param>
		/// <param name="argument5">Array index to start retrieving data in each of the pointed to arrays.</param>
		public static void dllDumpScopeDataOpt(Controller controller, Int32 argument2, Array argument3, ref Int32 argument4, Int32 argument5) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			// Pinning is required because only the address of the array's first element is passed;
			// an unpinned array could be relocated during the call and the native writes would
			// land in freed or reused memory.
			GCHandle gchandle = GCHandle.Alloc(argument3, GCHandleType.Pinned);
			try { 
				if (IntPtr.Size == 4) {
					result = Wrapper.dllDumpScopeDataOptx86(controller.Number, argument2, gchandle.AddrOfPinnedObject(), ref argument4, argument5, errorString);
				}
				else if (IntPtr.Size == 8) {
					result = Wrapper.dllDumpScopeDataOptx64(controller.Number, argument2, gchandle.AddrOfPinnedObject(), ref argument4, argument5, errorString);
				}
				else {
					throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				// Resolving the error before the finally block runs means the pinned handle is
				// always released, even when ResolveThrow raises an exception.
				ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
			} finally { gchandle.Free(); }
		}

		/// <summary>
		/// Reads a 32-bit integer from DSP memory. Treated as a single precision floating point value.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Variable name or hex formatted address.</param>
		/// <param name="argument3">Read value.</param>
		public static void dllReadDSPMemDbl(Controller controller, Int32 argument2, ref ReturnValues argument3) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllReadDSPMemDblx86(controller.Number, argument2, ref argument3, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllReadDSPMemDblx64(controller.Number, argument2, ref argument3, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Pings a specified axis or drive to see if the device responds.
		/// </summary>
		/// <param name="argument1">Ethernet name (or IP address or MAC address) and port (protocol://ip:port).</param>
		public static void dllPing([MarshalAs(UnmanagedType.LPArray)] StringBuilder argument1) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllPingx86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllPingx64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Gets the lock status of the driver based on the target device name in lock call.
		/// </summary>
		/// <param name="argument1">0 based device index to query for status.</param>
		/// <param name="argument2">Lock status, 1 for locked and 0 for unlocked.</param>
		public static void dllGetUsbDNameLockStatus(Int32 argument1, out Int32 argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				// argument2 is an out parameter, so it is always assigned by the native call
				// before ResolveThrow, even when that call fails.
				result = Wrapper.dllGetUsbDNameLockStatusx86(argument1, out argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllGetUsbDNameLockStatusx64(argument1, out argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Gets file version for a y vertical axis error map. 
		/// </summary>
		/// <param name="argument1">Pointer to the binary calibration handle.</param>
		/// <param name="argument2">File version.</param>
		public static void dllBinaryCalibrationFile1DGetFileVersion(IntPtr argument1, ref UInt16 argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllBinaryCalibrationFile1DGetFileVersionx86(argument1, ref argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllBinaryCalibrationFile1DGetFileVersionx64(argument1, ref argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Implements a controller Save variables to drive function, optionally with a specified directory location.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Communications string.</param>
		/// <param name="argument3">Save variables.</param>
		/// <param name="argument4">Target directory name.</param>
		public static void dllSaveToArchive(Controller controller, [MarshalAs(UnmanagedType.LPArray)] StringBuilder argument2, Int32 argument3, Int32 argument4) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllSaveToArchivex86(controller.Number, argument2, argument3, argument4, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllSaveToArchivex64(controller.Number, argument2, argument3, argument4, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Converts binary calibration file from version 6.0 to version 7.2.
		/// </summary>
		/// <param name="argument1">Full path of a v6.0 binary calibration file.</param>
		public static void dllProcessAxisCalFile([MarshalAs(UnmanagedType.LPArray)] StringBuilder argument1) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllProcessAxisCalFilex86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllProcessAxisCalFilex64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Frees the allocation of the directory list created by the dllGetMachineDirectoryEntries or the dllGetSoftwareDirectoryEntries functions.
		/// </summary>
		/// <param name="argument1">Address of the directory structures returned to the user. (pDirStruct)</param>
		/// <param name="argument2">Number of directory entries in the directory list returned to the user. (pDirStruct → u32_NumberOfEntries)</param>
		public static void dllFreeArchiveDirectoryAllocation(IntPtr argument1, Int32 argument2) {
			// The entry count must match the list that was returned, since the native side uses it
			// to release each entry.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllFreeArchiveDirectoryAllocationx86(argument1, argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllFreeArchiveDirectoryAllocationx64(argument1, argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Converts text data to the calibration and stores the data in the memory for a two-dimensional map. The data is formatted using the same format as the tool used to create the mechanical cal files.
		/// </summary>
		/// <param name="argument1">Pointer to the calibration file handle.</param>
		/// <param name="argument2">Text data used to create the axis cal file.</param>
		/// <param name="argument3">Size of the text data.</param>
		public static void dllCreateBinaryCalibrationFile2DFromTextData(ref IntPtr argument1, [In, Out] byte[] argument2, UInt32 argument3) {
			// argument1 is passed by reference because the native call puts the new calibration
			// handle into it.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllCreateBinaryCalibrationFile2DFromTextDatax86(ref argument1, argument2, argument3, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllCreateBinaryCalibrationFile2DFromTextDatax64(ref argument1, argument2, argument3, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Gets the format to be used to store data in memory.
		/// </summary>
		/// <param name="argument1">Pointer to the binary calibration handle.</param>
		/// <param name="argument2">Binary Calibration map store format.</param>
		public static void dllBinaryCalibrationTable1DGetStorageFormat(IntPtr argument1, ref UInt32 argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllBinaryCalibrationTable1DGetStorageFormatx86(argument1, ref argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllBinaryCalibrationTable1DGetStorageFormatx64(argument1, ref argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Clears the driver and target device lock.
		/// </summary>
		/// <param name="argument1">0 based device index to clear. Pass -1 to clear all device lock names.</param>
		/// <param name="argument2">USB drive name to target for the lock clear.</param>
		public static void dllClearDNameLock(Int32 argument1, [MarshalAs(UnmanagedType.LPArray)] StringBuilder argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllClearDNameLockx86(argument1, argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllClearDNameLockx64(argument1, argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Queries the symbols loaded by the Ensemble controller.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">StateFlags, Zero-based drive index</param>
		/// <param name="argument3">StateFlags, Symbol Load status</param>
		/// <param name="argument4">AcknowledgementStrings, Symbol File full path and name</param>
		public static void dllAreSymbolsLoaded(Controller controller, Int32 argument2, out Int32 argument3, [MarshalAs(UnmanagedType.LPArray)] StringBuilder argument4) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllAreSymbolsLoadedx86(controller.Number, argument2, out argument3, argument4, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllAreSymbolsLoadedx64(controller.Number, argument2, out argument3, argument4, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Fetches the task errors.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Pointer to the allocated error buffer.</param>
		public static void dllGetTaskErrors(Controller controller, out IntPtr argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				// The returned buffer belongs to native memory and must later be passed to
				// dllFreeTaskErrorAllocation.
				result = Wrapper.dllGetTaskErrorsx86(controller.Number, out argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllGetTaskErrorsx64(controller.Number, out argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Performs a USB drive DHCP name find operation.
		/// </summary>
		/// <param name="argument1">0 based device index to query for the drive name.</param>
		/// <param name="argument2">Output structure that contains the response.</param>
		public static void dllGetUsbDHCPDriveName(Int32 argument1, ref DHCPDriveNameInfo argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllGetUsbDHCPDriveNamex86(argument1, ref argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllGetUsbDHCPDriveNamex64(argument1, ref argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Frees the allocation used by the DLLGetDriveInfoAll function. Call this function after retrieving the drive information to prevent memory leaks.
		/// </summary>
		/// <param name="argument1">Pointer to the DriveAllocationInfo structure returned by the DLLGetDriveInfoAll function.</param>
		public static void dllFreeDriveInfoAll(out IntPtr argument1) {
			// The pointer is declared out, but being blittable it is passed by address: the native
			// call frees the pointer the caller holds and then sets argument1.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllFreeDriveInfoAllx86(out argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllFreeDriveInfoAllx64(out argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Issues an interdrive reset to reset all other drives communicating with the ARS AMP.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Indicates the success or failure result of the reset state.</param>
		/// <param name="argument3">Indicates the success or failure result of the controller state.</param>
		public static void dllInterDriveReset(Controller controller, out Int32 argument2, out Int32 argument3) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllInterDriveResetx86(controller.Number, out argument2, out argument3, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllInterDriveResetx64(controller.Number, out argument2, out argument3, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Enables the use of the ESC key to stop all motion and axes in the system. Only affects dedicated USB and Ethernet drives, such as the A3200 and CONNECT Ethernet.
		/// </summary>
		/// <param name="argument1">1 to toggle on the ability to stop motion by pressing ESC key, 0 to toggle off.</param>
		public static void dllToggleStop(Int32 argument1) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllToggleStopx86(argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllToggleStopx64(argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Converts one calibration file to another format.
		/// </summary>
		/// <param name="argument1">Pointer to the calibration file handle.</param>
		/// <param name="argument2">Pointer to the text data that is used to create the binary file data. The maximum size is 20MB.</param>
		/// <param name="argument3">Size of the text data.</param>
		public static void dllBinaryCalibrationFile2DConvertToBinaryFileData(IntPtr argument1, [In, Out] byte[] argument2, ref UInt32 argument3) {
			// argument3 is passed by reference: it goes in as the buffer size and comes back as
			// the number of bytes written, so it must not exceed argument2's length on input.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllBinaryCalibrationFile2DConvertToBinaryFileDatax86(argument1, argument2, ref argument3, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllBinaryCalibrationFile2DConvertToBinaryFileDatax64(argument1, argument2, ref argument3, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Queries the custom custom plugin list and validates it against the controller.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Plugin valid status.</param>
		public static void dllPluginCheckValid(Controller controller, out Int32 argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllPluginCheckValidx86(controller.Number, out argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllPluginCheckValidx64(controller.Number, out argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Converts binary data to the calibration and stores the data in the memory for a two-dimensional map. The data is formatted using the same format as the tool used to create the mechanical cal files.
		/// </summary>
		/// <param name="argument1">Pointer to the calibration file handle.</param>
		/// <param name="argument2">Binary data used to create the axis cal file.</param>
		/// <param name="argument3">Size of the text data.</param>
		public static void dllCreateBinaryCalibrationFile2DFromBinaryFileData(ref IntPtr argument1, [In, Out] byte[] argument2, UInt32 argument3) {
			// The byte array is marshaled in and out, so any changes the native side makes to it
			// are copied back.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllCreateBinaryCalibrationFile2DFromBinaryFileDatax86(ref argument1, argument2, argument3, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllCreateBinaryCalibrationFile2DFromBinaryFileDatax64(ref argument1, argument2, argument3, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Gets the controller's last fatal error and clears it. Should be used in conjunction with the dllGetFatalError function to read the extended information for the fatal error.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Detailed fatal error response.</param>
		public static void dllGetFatalErrorString(Controller controller, ref FatalErrorInfo argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				// FatalErrorInfo is filled in place; reading it clears the controller's last fatal
				// error, so a second call will not return the same error.
				result = Wrapper.dllGetFatalErrorStringx86(controller.Number, ref argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllGetFatalErrorStringx64(controller.Number, ref argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Performs the feature enable or disable function.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">ASCII control string to enable, disable, or query feature ids.</param>
		public static void dllFeatureSetup(Controller controller, [MarshalAs(UnmanagedType.LPArray)] StringBuilder argument2) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllFeatureSetupx86(controller.Number, argument2, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllFeatureSetupx64(controller.Number, argument2, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
		}

		/// <summary>
		/// Gets the Ethernet timeout in milliseconds
		/// </summary>
		/// <param name="argument1">Timeout in milliseconds.</param>
		public static void dllGetEthernetTimeout(out Int32 argument1) {
			// The timeout comes back in milliseconds, matching the unit that dllSetEthernetTimeout
			// takes.
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			if (IntPtr.Size == 4) {
				result = Wrapper.dllGetEthernetTimeoutx86(out argument1, errorString);
			}
			else if (IntPtr.Size == 8) {
				result = Wrapper.dllGetEthernetTimeoutx64(out argument1, errorString);
			}
			else {
				throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
			}
			ExceptionResolver.ResolveThrow(result, errorString.ToString());
		}

		/// <summary>
		/// Reads a range doubles 32-bit integers from DSP memory. All values are treated as single precision floating point values.
		/// </summary>
		/// <param name="controller">Specified controller.</param>
		/// <param name="argument2">Range starting register.</param>
		/// <param name="argument3">Range register read count.</param>
		/// <param name="argument4">Range value array.</param>
		public static void dllGetBulkDoubleReg(Controller controller, Int32 argument2, Int32 argument3, Array argument4) {
			ErrorCode result;
			StringBuilder errorString = new StringBuilder(10000);
			// The native call fills the array in place through this address, so the array must
			// stay pinned until the call returns; it needs room for at least the requested
			// register count.
			GCHandle gchandle = GCHandle.Alloc(argument4, GCHandleType.Pinned);
			try { 
				if (IntPtr.Size == 4) {
					result = Wrapper.dllGetBulkDoubleRegx86(controller.Number, argument2, argument3, gchandle.AddrOfPinnedObject(), errorString);
				}
				else if (IntPtr.Size == 8) {
					result = Wrapper.dllGetBulkDoubleRegx64(controller.Number, argument2, argument3, gchandle.AddrOfPinnedObject(), errorString);
				}
				else {
					throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
				}
				// The handle is freed in the finally block on every path, including the
				// unknown-platform throw, so a failed read never leaves the array pinned.
				ExceptionResolver.ResolveThrow(controller, result, errorString.ToString());
			} finally { gchandle.Free(); }
		}
	}
}
