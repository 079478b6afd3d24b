#pragma warning disable CS1591
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1
{
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum RequestSendingErrorLocation
	{
		/// <summary>
		/// Each member carries an explicit value because the number, not the name, is what travels
		/// in the Location byte, so existing values must not be renumbered or reused.
		/// </summary>
		NoResponse = 1, // The request couldn't be sent to the controller.  This is probably because the communications timedoutwithout a response from the controller.
		WrongResponseTypeReturned = 2, // The controller decoded the request, but was expecting a response requesting a different subcode.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	///The value tells the client library where the error was detected.
	///</summary>
	public enum RequestTranslationErrorLocation
	{
		/// <summary>
		/// Values start at 1 in every enum here, so a Location byte of zero does not map to any
		/// named member and casting it yields an unnamed value.
		/// </summary>
		NullRequestGiven = 1, // The library couldn't serialize the request message into a controller-readable format because the request object given by the client was not initialized.
		NullResponseGiven = 2, // The library couldn't deserialize the response message into a library object that is readable because the response object given by the client was not initialized.
		NullMessageData = 3, // A problem occurred while deserializing/serializing the message.  The message object contained a null buffer where the message data would have been contained.
		NullDataLength = 4, // A problem occurred while deserializing/serializing the message.  The message object contained a mismatch in the data buffer vs what the protocol expected.
		MessageOpcodeMismatch = 5, // The response has an opcode that doesn't match the request's opcode.  This typically indicates that the controller sent a response that it wasn't expeting.
		MessageSubcodeMistmatch = 6, // The response has a subcode that doesn't match the request's subcode.  This typically indicates that the controller sent a response that it wasn't expeting.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected:
	///</summary>
	public enum RetraceErrorErrorLocation
	{
		/// <summary>
		/// Values in this enum are not contiguous: 1, 3 and 4 have no member, so a cast from those
		/// bytes produces an unnamed value rather than failing.
		/// </summary>
		RetraceInvalidStatement = 2, // If a statement in trace mode is not executing normally (but is still a valid statement), Retrace will fail. For example: statements that produce interpolation trajectories cannot be used in Retrace mode.
		NoRetraceHistory = 5, // If no valid Retrace history was established, Retrace will fail. For example, to make a valid Retrace history, at least one statement must be executed in ‘trace’ mode.
		/// <summary>
		/// The numbers 5 to 8 are fixed by the byte the controller sends, so new members need
		/// values outside the used ones instead of filling gaps by order.
		/// </summary>
		HistoryTooSmall = 6, // Retrace execution can fail if the instruction history is too small - if the history has not been rolled over since the last trace execution.
		EndOfHistory = 7, // If the Retrace execution catches up to the end of the history buffer.
		RetraceDuringInterrupt = 8, // Retrace mode cannot be activated while an interrupt is active.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum ReturnValueErrorLocation
	{
		/// <summary>
		/// This is the only member, so any Location byte other than 1 for this error type falls
		/// outside the named values.
		/// </summary>
		ReturnVar = 1, // An input value was invalid.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum SafeZoneConfigurationErrorErrorLocation
	{
		InvalidSafeZoneIndex = 1, // The index is out of range.
		InvalidSafeZoneType = 2, // The type is not an acceptable value.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum ServiceCommunicationLostErrorLocation
	{
		/// <summary>
		/// The member names do not follow their numeric values, as with DriverTimeout1 being 1 here
		/// but SmcInternalError5 being 3 below; match on the value, not on a number in the name.
		/// </summary>
		DriverTimeout1 = 1, // Communications between the CMXLib and NTService/SmcRealtime timed out.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum ServiceInitializationErrorErrorLocation
	{
		ServiceCreateNoServer0 = 1, // The service was unable to initialize (couldn’t start service).
		ServiceCreateServerNoMake = 2, // The service was unable to initialize (couldn’t start service main thread).
		ServiceServerBailed = 3, // The service shut down unexpectedly during initialization.
		SmcProcessStartTimeout = 4, // The SmcController process took too long to start.
		RtCreateEventFail = 5, // Couldn't create a Windows event object.
		CTransformationProcessStartError = 6, // The CTransformation process failed to start.
		CTransformationProcessStopError = 7, // The CTransformation process failed to stop.
		CTransformationProcessInitializationError = 8, // The CTransformation process failed to initialize.
		CTransformationProcessInitializationTimeout = 9, // Ran out of time before the CTransformation process was initialized.
		CTransformationProcessUnexpectedExit = 10, // The CTransformation process exited unexpectedly.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum SignalLogErrorErrorLocation
	{
		SignalLogCannotTrigger = 1, // SignalLogSetTriggerExpression failed because signal logging couldn't start.
		SignalLogCannotRetrieveData = 2, // SignalLogGetData failed because there aren't enough samples available.
		SignalLogInvalidSampleRequested = 3, // SignalLogGetData failed because the sample that was requested wasn't saved.
		SignalLogInternalError = 4, // This may indicate a heavily loaded system.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum SmcInternalErrorErrorLocation
	{
		/// <summary>
		/// Names with a trailing number keep that number while the enum value differs, for example
		/// SmcInternalError11 is 9, so a name must not be read as its code.
		/// </summary>
		SmcInternalError1 = 1, // Open loop next position exceeds AxisPositionLimit (motion is now in open loop mode).
		TrajectoryError = 2, // An error occurred during the trajectory calculation.
		SmcInternalError5 = 3, // Couldn’t generate a trajectory because the requested move was outside the software limits.
		SmcNoActiveMove = 4, // The motion option, move-group, or group indexer command needed an active move, and none was found.
		InvalidMaxLookaheadMoves = 5, // Lookahead could not fit enough moves in remaining memory.
		ResumeMoveIncorrectPosition = 6, // ResumeMove was unable to return to the last exit position.
		ResumeMoveInvalidCondition = 7, // ResumeMove was unable to resume because trajectory buffer was empty.
		ReturnMoveInvalidCondition = 8, // ReturnMove was unable to resume because trajectory buffer was empty.
		SmcInternalError11 = 9, // Thermocomp did not receive correct status.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum StackErrorErrorLocation
	{
		StackString = 1, // Stack trace unavailable. (Informational message only.)
		StackOverflow = 2, // Stack Overflow occurred. (Informational message only.)
		StackOverflow2 = 3, // Task invoke stack overflow.
		StackOverflow3 = 4, // Task return stack overflow.
		StackEmpty = 5, // Return with an empty stack.
		StringStackOverflow = 6, // Stack dump not available.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum StringErrorErrorLocation
	{
		InvalidUnicode = 1, // Invalid UTF-16 in string.
		NoValidConversion = 2, // No valid conversion of given string argument.
		StringTooLong = 3, // Requested string too long.
		InvalidStringIndex = 4, // Invalid substring index given.
		TooManyDelimiters = 5, // Too many delimiters given.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum TaskInternalErrorErrorLocation
	{
		/// <summary>
		/// The suffix numbers skip (no 12, 17, 22 and others) while the values run 1 to 24 without
		/// gaps; adding a member means taking the next value, not the next suffix.
		/// </summary>
		TaskInternalError2 = 1, // TASKKILL %d received.
		TaskInternalError3 = 2, // Requested task record not active.
		TaskInternalError4 = 3, // Parameter index out of range.
		TaskInternalError5 = 4, // Task stack no data.
		TaskInternalError6 = 5, // Task state machine error (bad state).
		TaskInternalError7 = 6, // Task state machine error (machine broken).
		TaskInternalError8 = 7, // Line number out of range.
		TaskInternalError9 = 8, // Task load deleting running task (requires TASKSTOP first).
		TaskInternalError10 = 9, // Requested modal state is invalid for this mode.
		TaskInternalError11 = 10, // Tool spindle control error (invalid command).
		TaskInternalError13 = 11, // Task store register with no setword (invalid program execution).
		TaskInternalError14 = 12, // Invalid data item count.
		TaskInternalError15 = 13, // Block table returned out-of-range pointer.
		TaskInternalError16 = 14, // Unrecognized M-code.
		TaskInternalError18 = 15, // Task planner overflow.
		TaskInternalError19 = 16, // Task simple state bug.
		TaskInternalError20 = 17, // Task simple state invalid event.
		TaskInternalError21 = 18, // Task simple state error.
		TaskInternalError24 = 19, // No line present in style retrace.
		TaskInternalError26 = 20, // Corrupted trace file.
		TaskInternalError27 = 21, // Corrupted trace history buffer.
		TaskInternalError29 = 22, // Return with empty stack (no subroutine call in progress).
		TaskInternalError32 = 23, // Block arc misalignment error.
		TaskInternalError33 = 24, // Block arc precision error.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum ThermoCompErrorErrorLocation
	{
		ThermoInvalidReset = 1, // Thermocomp is in Reset Mode. No action will occur.
		ThermoInvalidMode = 2, // An error occurred because Thermocomp is in an invalid mode.
		ThermoTemperatureConfig = 3, // An error occured because thermocomp temperature range is invalid.
		ThermoInvalidUpdateInterval = 4, // The update rate setting is not valid.
		ThermoInvalidAnalogChannel = 5, // The analog channel setting is not valid.
		ThermoCompIsOff = 6, // Thermocomp is off (ThermoMode=0).
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum ToolTableErrorErrorLocation
	{
		ToolAlreadyAllocated = 1, // Can't add a tool if it already exists in the tool table.
		InvalidTool = 2, // The re is no tool with that number in the tool table.
		ToolNotInUse = 3, // Tool is currently not in use.
		ToolActive = 4, // Tool is currently being used.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum TrajectoryFilterConfigurationErrorLocation
	{
		TooManyTrajectoryDelayFiltersRequested = 1, // You attempted to configure more trajectory delay filters than are supported.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum TransformationErrorLocation
	{
		OutputAxisConflict = 1, // This axis command is not allowed because a Transformation output depends on this axis.
		TransformationAxisIsAborting = 2, // A Transformation axis entered the Aborting state. The controller will stop this axis (along with every output of the Transformation) and transition the axis to a quiescent state.
		TransformationAbortTriggeredByDisabledAxis = 3, // The Transformation axis has entered the Aborting state due to a required internal axis being disabled.
		TransformationAbortTriggeredByAxisAbort = 4, // The Transformation axis has entered the Aborting state due to a required internal axis entering the Aborting state. This occurs when one of the internal axes enters the Aborting state due to a trajectory error, for example.
		TransformationAbortTriggeredByAxisFault = 5, // The Transformation axis has entered the Aborting state due to a required internal axis entering the Fault state.
		TransformationAbortTriggeredByDriveControlOfAxis = 6, // The Transformation has experienced configuration changes allowing the Transformation to take control of the drive, but now the drive has been put back under drive control.
		TransformationAbortTriggeredByErroringTransformation = 7, // A required Transformation controller dependency (i.e., axis feedback dependency or axis output dependency) was part of a Transformation that experienced an error. This error causes the new Transformation to abort and the axis to stop moving.
		SettingTransformationEnableModeFailed = 8, // The system failed to enable a Transformation. The Transformation can be enabled once the error has been resolved and the system has stopped rapid attempts to enable the Transformation
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum UnexpectedFailureErrorLocation
	{
		/// <summary>
		/// Several members share the same description text but differ in value, so callers must
		/// distinguish them by value rather than by message.
		/// </summary>
		FireWireInitMemMap = 1, // Failed to memory map the controller in the OS.
		FireWireInitMemAlloc = 2, // Failed to allocate memory in the OS for the controller.
		FireWireInitMemPhys = 3, // Failed to create physical memory map in the OS.
		FireWireInitIntFail = 4, // An interrupt handler for the controller could not be hooked.
		FireWireExit1 = 5, // Cleanup failure when shutting down the controller communications.
		FireWireExit2 = 6, // Cleanup failure when shutting down the controller communications.
		CommandSemCreate = 7, // A synchronized event object could not be created for the controller.
		SharedMemCreate = 8, // A shared memory object could not be created.
		PriorityError = 9, // A prioritization ran into a fatal problem.
		FireWireEventIsoTx = 10, // A synchronized event object could not be created for the controller.
		FireWireEventIsoRx = 11, // A synchronized event object could not be created for the controller.
		FireWireEventSelfIDFail = 12, // A synchronized event object could not be created for the controller.
		EventSelfIDTimeout = 13, // A synchronized event object could not be created for the controller.
		FireWireEventAsyncRcvFail = 14, // A synchronized event object could not be created for the controller.
		FireWireEventIsoRcvAllFail = 15, // A synchronized event object could not be created for the controller.
		FireWireContextInitFail1 = 16, // A synchronized event object could not be created for the controller.
		FireWireContextInitFailR = 17, // A synchronized event object could not be created for the controller.
		FireWireContextInitFailT = 18, // A synchronized event object could not be created for the controller.
		FireWireContextInitMem = 19, // A memory allocation could not be completed to communicate with the controller.
		FireWireSelfIDFormat = 20, // A self ID packet was received with an unexpected format.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum UnsupportedHardwareErrorLocation
	{
		Legacy = 1, // Unable to locate a suported firmware image for a device that is not supported.  This may be caused by attempting to connect with V6 software to a V7 controller.
		UnidentifiedHyperWire = 2, // The controller firmware detected a Hyperwire device that is not recognized in the firmware.  Contact Garvaren for assistance.
		FirmwareImageFamily = 3, // Unable to locate a suported firmware image for the connected controller.  Contact Garvaren for assistance
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.  It also produces a secondary ID (known as an ErrorSource).
	/// This secondary ID specifies which device had a mismatched firmware, and can be converted to the AxisIndexParameter
	///</summary>
	public enum VersionMismatchErrorLocation
	{
		/// <summary>
		/// The Location value here is paired with a separate ErrorSource that names the device; the
		/// enum itself only says which side of the mismatch was checked.
		/// </summary>
		DriveVersion = 1, // A mismatch was found between the drive and library.
		CardVersion = 2, // A mismatch was found between the controller and library.
	}
	
	///<summary>
	///An enumeration of the possible values that may appear in the Location byte of a ControllerError data structure.
	/// The value tells the client library where the error was detected.
	///</summary>
	public enum VirtualDriveConfigurationErrorLocation
	{
		InvalidVirtualDriveType = 1, // The virtual drive type is invalid.
		InvalidMultiAxis = 2, // Illegal or invalid multi-axis settings.
	}
	
	/// <summary>
	/// This enum has no summary or per-member documentation of its own, and the CS1591 suppression
	/// around the file keeps the missing XML comments from raising warnings.
	/// </summary>
	public enum ZeroSpeedErrorLocation
	{
		/// <summary>
		/// All four members share one meaning and differ only in which speed was checked, so the
		/// value is what tells them apart.
		/// </summary>
		FWordRotZero = 1, // A requested speed is invalid, because it is less than or equal to zero.
		FWordLinZero = 2, // A requested speed is invalid, because it is less than or equal to zero.
		AsyncSpeedZero = 3, // A requested speed is invalid, because it is less than or equal to zero.
		RapidFeedZero = 4, // A requested speed is invalid, because it is less than or equal to zero.
	}
}
#pragma warning restore CS1591
