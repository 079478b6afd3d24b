/*
 * Builds the controller's typed exceptions from fixed numeric codes, one static factory per error
 * condition, covering program automation configuration, program execution and loading, PSO,
 * request handling, RTOS, scheduling, signal logging, the Smc layers, tool tables,
 * transformations, versioned configuration and a few other areas. Each factory passes three values
 * to an exception constructor: a code, an integer token and a string token. The factories share no
 * state and depend on no call order. They only construct the object, so the caller has to throw
 * what it gets back. Codes are grouped into blocks one thousand apart, one block per category
 * named in the method's middle segment.
 */
namespace Garvaren.Automation1.Communication
{
	public partial class ExceptionResolver
	{
		/// <summary>
		/// The program automation configuration block uses 0xFA05 through 0xFA0A, which are 64005
		/// to 64010 in decimal, with no gaps. Each later factory in a block counts up by one from
		/// the one before it, so a new condition inserted mid-block would shift every code after
		/// it.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_ProgramsSectionInvalid()
		{
			// Zero and string.Empty fill the two token slots because this condition carries no
			// extra data. Every call creates a new instance, so no exception object is shared
			// between throw sites.
			return new ControllerInternalErrorException(0x0000FA05, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_ProgramsSectionMissing()
		{
			return new ControllerInternalErrorException(0x0000FA06, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_TaskDuplicate()
		{
			return new ControllerInternalErrorException(0x0000FA07, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_TaskInvalid()
		{
			return new ControllerInternalErrorException(0x0000FA08, 0, string.Empty);
		}

		/// <summary>
		/// Inside one block the returned class can change while the code keeps counting. 0xFA09
		/// sits between internal-error codes yet yields an operation exception, so the class is
		/// chosen per condition and not per block.
		/// </summary>
		public static ControllerOperationException OperationException_ProgramAutomationConfiguration_InvalidPath()
		{
			return new ControllerOperationException(0x0000FA09, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_SourceFilesSectionInvalid()
		{
			return new ControllerInternalErrorException(0x0000FA0A, 0, string.Empty);
		}

		/// <summary>
		/// Program execution starts a new block at 0xFDE8, which is 65000. That is exactly 1000
		/// above the previous block's base of 0xFA00 (64000), and the blocks that follow keep the
		/// same 1000 spacing.
		/// </summary>
		public static ControllerOperationException OperationException_ProgramExecution_FunctionNotAvailable()
		{
			return new ControllerOperationException(0x0000FDE8, 0, string.Empty);
		}

		/// <summary>
		/// The argument-exception factories in this block, for an invalid handle and an invalid
		/// line index, differ only by code: 0xFDE9 versus 0xFDEA. Neither passes the offending
		/// value along as a token.
		/// </summary>
		public static ControllerArgumentException ArgumentException_ProgramExecution_InvalidHandle()
		{
			return new ControllerArgumentException(0x0000FDE9, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_ProgramExecution_InvalidLineIndex()
		{
			return new ControllerArgumentException(0x0000FDEA, 0, string.Empty);
		}

		/// <summary>
		/// The stack overflow and string stack overflow conditions are separate operation
		/// exceptions with adjacent codes 0xFDEB and 0xFDEC, so a handler can tell them apart by
		/// code alone.
		/// </summary>
		public static ControllerOperationException OperationException_ProgramExecution_StackOverflow()
		{
			return new ControllerOperationException(0x0000FDEB, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramExecution_StringStackOverflow()
		{
			return new ControllerOperationException(0x0000FDEC, 0, string.Empty);
		}

		/// <summary>
		/// The pause and stop timeouts share a class and a token layout, so only the codes 0xFDED
		/// and 0xFDEE distinguish them. The timeout length is not recorded in the exception.
		/// </summary>
		public static ControllerOperationException OperationException_ProgramExecution_TimeoutWaitingForPause()
		{
			return new ControllerOperationException(0x0000FDED, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramExecution_TimeoutWaitingForStop()
		{
			return new ControllerOperationException(0x0000FDEE, 0, string.Empty);
		}

		/// <summary>
		/// This is the last code of the execution block (0xFDEF, 65007) and, unlike its neighbours,
		/// an internal-error exception.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_ProgramExecution_UnimplementedAeroScriptOpcode()
		{
			return new ControllerInternalErrorException(0x0000FDEF, 0, string.Empty);
		}

		/// <summary>
		/// Program loading uses 0x101D0 (66000) through 0x101E1 (66017), which is eighteen
		/// consecutive codes, mixing operation, argument and internal-error classes.
		/// </summary>
		public static ControllerOperationException OperationException_ProgramLoading_AlreadyAssociated()
		{
			return new ControllerOperationException(0x000101D0, 0, string.Empty);
		}

		/// <summary>
		/// Attempting to associate a library is raised as an argument exception. Attempting to
		/// unload a library, on the next code 0x101D2, is an operation exception.
		/// </summary>
		public static ControllerArgumentException ArgumentException_ProgramLoading_AttemptedLibraryAssociate()
		{
			return new ControllerArgumentException(0x000101D1, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_AttemptedLibraryUnload()
		{
			return new ControllerOperationException(0x000101D2, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_CantStartNotAssociated()
		{
			return new ControllerOperationException(0x000101D3, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_DebugFileOutOfDate()
		{
			return new ControllerOperationException(0x000101D4, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_DuplicateLibraryFunction()
		{
			return new ControllerOperationException(0x000101D5, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_ImmediateAlreadyExecuting()
		{
			return new ControllerOperationException(0x000101D6, 0, string.Empty);
		}

		/// <summary>
		/// The immediate-command conditions, already executing (0x101D6) and too many lines
		/// (0x101D7), carry no count or limit in their tokens.
		/// </summary>
		public static ControllerOperationException OperationException_ProgramLoading_ImmediateTooManyLines()
		{
			return new ControllerOperationException(0x000101D7, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_ListFull()
		{
			return new ControllerOperationException(0x000101D8, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_NameExists()
		{
			return new ControllerOperationException(0x000101D9, 0, string.Empty);
		}

		/// <summary>
		/// NameTooLong is reported as an argument exception without the rejected name or its
		/// length, so the string token is left empty.
		/// </summary>
		public static ControllerArgumentException ArgumentException_ProgramLoading_NameTooLong()
		{
			return new ControllerArgumentException(0x000101DA, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_NotAssociated()
		{
			return new ControllerOperationException(0x000101DB, 0, string.Empty);
		}

		/// <summary>
		/// NumberOutOfBounds and ProgramNotAllocated are the internal-error entries among the
		/// loading codes.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_ProgramLoading_NumberOutOfBounds()
		{
			return new ControllerInternalErrorException(0x000101DC, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_ObjectFileMalformed()
		{
			return new ControllerOperationException(0x000101DD, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_ProgramLoading_ProgramNotAllocated()
		{
			return new ControllerInternalErrorException(0x000101DE, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_StillAssociated()
		{
			return new ControllerOperationException(0x000101DF, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ProgramLoading_SyncFunctionCallTooManyArguments()
		{
			return new ControllerOperationException(0x000101E0, 0, string.Empty);
		}

		/// <summary>
		/// This is the last loading code, 0x101E1. It is out of order alphabetically after
		/// SyncFunctionCallTooManyArguments, so codes follow declaration order, not names.
		/// </summary>
		public static ControllerOperationException OperationException_ProgramLoading_ObjectFileWithoutCode()
		{
			return new ControllerOperationException(0x000101E1, 0, string.Empty);
		}

		/// <summary>
		/// The Pso block starts at 0x105B8 (67000) and runs to 0x105BF. The first two conditions
		/// both concern a fast array read and differ only by code.
		/// </summary>
		public static ControllerOperationException OperationException_Pso_ArrayReadFastAlreadyInProgress()
		{
			return new ControllerOperationException(0x000105B8, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Pso_ArrayReadFastDuringDataCollection()
		{
			return new ControllerOperationException(0x000105B9, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Pso_EncoderMeshFull()
		{
			return new ControllerOperationException(0x000105BA, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Pso_EncoderMeshLocked()
		{
			return new ControllerOperationException(0x000105BB, 0, string.Empty);
		}

		/// <summary>
		/// InvalidArgument and InvalidAxis are argument exceptions with adjacent codes 0x105BC and
		/// 0x105BD. Neither reports which axis or argument was rejected.
		/// </summary>
		public static ControllerArgumentException ArgumentException_Pso_InvalidArgument()
		{
			return new ControllerArgumentException(0x000105BC, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_Pso_InvalidAxis()
		{
			return new ControllerArgumentException(0x000105BD, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Pso_NotIssued()
		{
			return new ControllerOperationException(0x000105BE, 0, string.Empty);
		}

		/// <summary>
		/// InvalidConfiguration takes 0x105BF even though it is declared after NotIssued (0x105BE),
		/// so the code follows position in the list.
		/// </summary>
		public static ControllerArgumentException ArgumentException_Pso_InvalidConfiguration()
		{
			return new ControllerArgumentException(0x000105BF, 0, string.Empty);
		}

		/// <summary>
		/// The PulseStream block is 0x109A0 (68000) with two codes, and both are operation
		/// exceptions.
		/// </summary>
		public static ControllerOperationException OperationException_PulseStream_CannotChangeConfiguration()
		{
			return new ControllerOperationException(0x000109A0, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_PulseStream_PulseNotConfigured()
		{
			return new ControllerOperationException(0x000109A1, 0, string.Empty);
		}

		/// <summary>
		/// RapidMotion holds a single code, 0x10D88 (69000). The zero speed it names is not passed
		/// in as a token.
		/// </summary>
		public static ControllerArgumentException ArgumentException_RapidMotion_ZeroSpeed()
		{
			return new ControllerArgumentException(0x00010D88, 0, string.Empty);
		}

		/// <summary>
		/// Request processing starts at 0x11170 (70000) and runs to 0x1117B, covering twelve codes.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_InvalidRequestId()
		{
			return new ControllerInternalErrorException(0x00011170, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_NotHandled()
		{
			return new ControllerInternalErrorException(0x00011171, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_NullRequest()
		{
			return new ControllerInternalErrorException(0x00011172, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_NullResponse()
		{
			return new ControllerInternalErrorException(0x00011173, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_RequestAlreadyRegistered()
		{
			return new ControllerInternalErrorException(0x00011174, 0, string.Empty);
		}

		/// <summary>
		/// The caller's exceptionMessage is forwarded unchanged as the string token with code
		/// 0x11175, so caught-exception text travels inside the controller exception. No null check
		/// is made here.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_UnhandledException(string exceptionMessage)
		{
			return new ControllerInternalErrorException(0x00011175, 0, exceptionMessage);
		}

		/// <summary>
		/// The details argument goes straight into the string slot. UnknownRequest (0x11176) and
		/// UnknownRequestForRegistration (0x11177) are the other processing factories that take
		/// text.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_UnknownRequest(string details)
		{
			return new ControllerInternalErrorException(0x00011176, 0, details);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string details)
		{
			return new ControllerInternalErrorException(0x00011177, 0, details);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_UnknownRequestSmc()
		{
			return new ControllerInternalErrorException(0x00011178, 0, string.Empty);
		}

		/// <summary>
		/// A version mismatch is split in two. The plain form (0x11179) returns a communication
		/// exception, and the Smc form on the next code returns an internal error, so callers pick
		/// the factory by which side detected it.
		/// </summary>
		public static ControllerCommunicationException CommunicationException_RequestProcessing_RequestVersionMismatch()
		{
			return new ControllerCommunicationException(0x00011179, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestProcessing_RequestVersionMismatchSmc()
		{
			return new ControllerInternalErrorException(0x0001117A, 0, string.Empty);
		}

		/// <summary>
		/// UnknownRequestRegistration closes the processing block at 0x1117B (70011) and is the
		/// second communication exception in it.
		/// </summary>
		public static ControllerCommunicationException CommunicationException_RequestProcessing_UnknownRequestRegistration()
		{
			return new ControllerCommunicationException(0x0001117B, 0, string.Empty);
		}

		/// <summary>
		/// RequestRegistration is a one-code block at 0x11558 (71000). A duplicate registration is
		/// treated as an internal error.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_RequestRegistration_DuplicateRegistration()
		{
			return new ControllerInternalErrorException(0x00011558, 0, string.Empty);
		}

		/// <summary>
		/// RequestSending starts at 0x11940 (72000). The missing-response case is a communication
		/// exception with no tokens.
		/// </summary>
		public static ControllerCommunicationException CommunicationException_RequestSending_NoResponse()
		{
			return new ControllerCommunicationException(0x00011940, 0, string.Empty);
		}

		/// <summary>
		/// The wrong-response-type case carries caller-supplied details as its string token, so the
		/// mismatch description reaches the handler.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_RequestSending_WrongResponseTypeReturned(string details)
		{
			return new ControllerInternalErrorException(0x00011941, 0, details);
		}

		/// <summary>
		/// RequestTranslation spans 0x11D28 (73000) to 0x11D2D, six internal-error codes. Each
		/// pairs one null or mismatch condition with one code and empty tokens.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_RequestTranslation_MessageOpcodeMismatch()
		{
			return new ControllerInternalErrorException(0x00011D28, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestTranslation_MessageSubcodeMismatch()
		{
			return new ControllerInternalErrorException(0x00011D29, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestTranslation_NullDataLength()
		{
			return new ControllerInternalErrorException(0x00011D2A, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestTranslation_NullMessageData()
		{
			return new ControllerInternalErrorException(0x00011D2B, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestTranslation_NullRequestGiven()
		{
			return new ControllerInternalErrorException(0x00011D2C, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_RequestTranslation_NullResponseGiven()
		{
			return new ControllerInternalErrorException(0x00011D2D, 0, string.Empty);
		}

		/// <summary>
		/// The Retrace block begins at 0x12110 (74000) and holds five operation exceptions, ending
		/// with the retrace-during-interrupt case at 0x12114.
		/// </summary>
		public static ControllerOperationException OperationException_Retrace_EndOfHistory()
		{
			return new ControllerOperationException(0x00012110, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Retrace_HistoryTooSmall()
		{
			return new ControllerOperationException(0x00012111, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Retrace_InvalidStatement()
		{
			return new ControllerOperationException(0x00012112, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Retrace_NoHistory()
		{
			return new ControllerOperationException(0x00012113, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Retrace_RetraceDuringInterrupt()
		{
			return new ControllerOperationException(0x00012114, 0, string.Empty);
		}

		/// <summary>
		/// The RTOS block starts at 0x124F8 (75000). Here the id argument replaces the usual zero
		/// in the integer slot, so one code can report different initialisation stages by number.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_Rtos_InitializationFailure(int id)
		{
			return new ControllerInternalErrorException(0x000124F8, id, string.Empty);
		}

		/// <summary>
		/// The osError value fills the integer token. The time-related factories at 0x124FB to
		/// 0x124FD use the same layout, so the code names the operation and the token holds the
		/// returned error number.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_Rtos_OsSpecificError(int osError)
		{
			return new ControllerInternalErrorException(0x000124F9, osError, string.Empty);
		}

		/// <summary>
		/// LibrariesNotPresent is the only RTOS factory without an integer argument, so its token
		/// stays 0.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_Rtos_LibrariesNotPresent()
		{
			return new ControllerInternalErrorException(0x000124FA, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_Rtos_GetTimeError(int osError)
		{
			return new ControllerInternalErrorException(0x000124FB, osError, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_Rtos_SetTimeError(int osError)
		{
			return new ControllerInternalErrorException(0x000124FC, osError, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_Rtos_InvalidTimeConversion(int osError)
		{
			return new ControllerInternalErrorException(0x000124FD, osError, string.Empty);
		}

		/// <summary>
		/// Scheduling starts at 0x128E0 (76000) and mixes three classes across three consecutive
		/// codes.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_Scheduling_CommandNotComplete()
		{
			return new ControllerInternalErrorException(0x000128E0, 0, string.Empty);
		}

		/// <summary>
		/// This is the only factory below that returns ControllerStoppedException, at code 0x128E1.
		/// Handlers catching that class by type will see only this condition from here.
		/// </summary>
		public static ControllerStoppedException StoppedException_Scheduling_ControllerStarvation()
		{
			return new ControllerStoppedException(0x000128E1, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Scheduling_MaxCriticalSectionNestDepth()
		{
			return new ControllerOperationException(0x000128E2, 0, string.Empty);
		}

		/// <summary>
		/// The SignalLog block is 0x12CC8 (77000) to 0x12CCB. InternalFailure is its single
		/// internal-error entry.
		/// </summary>
		public static ControllerOperationException OperationException_SignalLog_CannotRetrieveData()
		{
			return new ControllerOperationException(0x00012CC8, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_SignalLog_CannotTrigger()
		{
			return new ControllerOperationException(0x00012CC9, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SignalLog_InternalFailure()
		{
			return new ControllerInternalErrorException(0x00012CCA, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_SignalLog_InvalidSampleRequested()
		{
			return new ControllerOperationException(0x00012CCB, 0, string.Empty);
		}

		/// <summary>
		/// SmcCommunication covers 0x130B0 (78000) through 0x130B8, nine internal-error codes that
		/// differ only by code.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_CommunicationFailure()
		{
			return new ControllerInternalErrorException(0x000130B0, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_NetworkException()
		{
			return new ControllerInternalErrorException(0x000130B1, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_SendRequestOutOfMemory()
		{
			return new ControllerInternalErrorException(0x000130B2, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_SendResponseOutOfMemory()
		{
			return new ControllerInternalErrorException(0x000130B3, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_SharedMemoryFailure()
		{
			return new ControllerInternalErrorException(0x000130B4, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_ThreadSetupFailure()
		{
			return new ControllerInternalErrorException(0x000130B5, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_Timeout()
		{
			return new ControllerInternalErrorException(0x000130B6, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_UnknownException()
		{
			return new ControllerInternalErrorException(0x000130B7, 0, string.Empty);
		}

		/// <summary>
		/// ResponseMemoryExceeded is the last SmcCommunication code, 0x130B8. It is declared after
		/// UnknownException, so it does not follow alphabetical order.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_SmcCommunication_ResponseMemoryExceeded()
		{
			return new ControllerInternalErrorException(0x000130B8, 0, string.Empty);
		}

		/// <summary>
		/// SmcInternalError runs from 0x13498 (79000) to 0x134A6, fifteen consecutive
		/// internal-error codes with empty tokens.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_CalibrationSmoothingAlreadyAwake()
		{
			return new ControllerInternalErrorException(0x00013498, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_InvalidMaxLookaheadMoves()
		{
			return new ControllerInternalErrorException(0x00013499, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_ResolveBMoveElementNull()
		{
			return new ControllerInternalErrorException(0x0001349A, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_ResumeMoveIncorrectPosition()
		{
			return new ControllerInternalErrorException(0x0001349B, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_ResumeMoveInvalidCondition()
		{
			return new ControllerInternalErrorException(0x0001349C, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_ReturnMoveInvalidCondition()
		{
			return new ControllerInternalErrorException(0x0001349D, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_SmcInternalError11()
		{
			return new ControllerInternalErrorException(0x0001349E, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_SmcMainFailed()
		{
			return new ControllerInternalErrorException(0x0001349F, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_SmcNoActiveMove()
		{
			return new ControllerInternalErrorException(0x000134A0, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_TaskThreadsFailedToShutDown()
		{
			return new ControllerInternalErrorException(0x000134A1, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_TrajectoryError()
		{
			return new ControllerInternalErrorException(0x000134A2, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_UnableToInitializeRtos()
		{
			return new ControllerInternalErrorException(0x000134A3, 0, string.Empty);
		}

		/// <summary>
		/// The send-thread and receive-thread failures are adjacent, 0x134A4 and 0x134A5, so each
		/// direction can be identified by code.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_SendThreadFailure()
		{
			return new ControllerInternalErrorException(0x000134A4, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_ReceiveThreadFailure()
		{
			return new ControllerInternalErrorException(0x000134A5, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_SmcInternalError_NullPointerError()
		{
			return new ControllerInternalErrorException(0x000134A6, 0, string.Empty);
		}

		/// <summary>
		/// SmcLibrary holds one code, 0x13880 (80000), for a command timeout. The timeout value is
		/// not carried.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_SmcLibrary_SmcCommandTimeout()
		{
			return new ControllerInternalErrorException(0x00013880, 0, string.Empty);
		}

		/// <summary>
		/// SoftwareLimits starts at 0x13C68 (81000). The Ccw and Cw violations use separate
		/// consecutive codes, and the target position is not passed as a token.
		/// </summary>
		public static ControllerOperationException OperationException_SoftwareLimits_TargetViolatesCcwLimit()
		{
			return new ControllerOperationException(0x00013C68, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_SoftwareLimits_TargetViolatesCwLimit()
		{
			return new ControllerOperationException(0x00013C69, 0, string.Empty);
		}

		/// <summary>
		/// Spindle starts at 0x14050 (82000). An invalid type is an argument exception, while an
		/// unassigned number is an operation exception.
		/// </summary>
		public static ControllerArgumentException ArgumentException_Spindle_InvalidType()
		{
			return new ControllerArgumentException(0x00014050, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Spindle_NumberNotAssigned()
		{
			return new ControllerOperationException(0x00014051, 0, string.Empty);
		}

		/// <summary>
		/// The Status block is 0x14438 (83000) and 0x14439. The fast item and ordinary item checks
		/// are kept apart by code.
		/// </summary>
		public static ControllerArgumentException ArgumentException_Status_InvalidFastItem()
		{
			return new ControllerArgumentException(0x00014438, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_Status_InvalidItem()
		{
			return new ControllerArgumentException(0x00014439, 0, string.Empty);
		}

		/// <summary>
		/// The String block is 0x14820 (84000) to 0x14825. Every entry except
		/// StringOperationOverflow returns an argument exception.
		/// </summary>
		public static ControllerArgumentException ArgumentException_String_InvalidStringIndex()
		{
			return new ControllerArgumentException(0x00014820, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_String_InvalidUnicode()
		{
			return new ControllerArgumentException(0x00014821, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_String_NoValidConversion()
		{
			return new ControllerArgumentException(0x00014822, 0, string.Empty);
		}

		/// <summary>
		/// The overflow case, 0x14823, is the only operation exception in the string block and sits
		/// between argument-exception codes.
		/// </summary>
		public static ControllerOperationException OperationException_String_StringOperationOverflow()
		{
			return new ControllerOperationException(0x00014823, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_String_StringTooLong()
		{
			return new ControllerArgumentException(0x00014824, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_String_TooManyDelimiters()
		{
			return new ControllerArgumentException(0x00014825, 0, string.Empty);
		}

		/// <summary>
		/// The Task block starts at 0x14C08 (85000) and holds five codes across three classes.
		/// </summary>
		public static ControllerOperationException OperationException_Task_ControlRestricted()
		{
			return new ControllerOperationException(0x00014C08, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_Task_NotEnabled()
		{
			return new ControllerArgumentException(0x00014C09, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_Task_NotUnlocked()
		{
			return new ControllerArgumentException(0x00014C0A, 0, string.Empty);
		}

		/// <summary>
		/// The id argument fills the integer token for a task internal error at 0x14C0B. All other
		/// Task factories pass 0.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_Task_TaskInternalError(int id)
		{
			return new ControllerInternalErrorException(0x00014C0B, id, string.Empty);
		}

		public static ControllerOperationException OperationException_Task_WrongState()
		{
			return new ControllerOperationException(0x00014C0C, 0, string.Empty);
		}

		/// <summary>
		/// The TestError block, 0x14FF0 (86000) to 0x14FF3, returns ControllerTestException. Its
		/// four factories cover both tokens, integer only, none and string only. This one fills
		/// both slots: intToken and stringToken.
		/// </summary>
		public static ControllerTestException TestException_TestError_TestIntegerAndStringToken(int intToken, string stringToken)
		{
			return new ControllerTestException(0x00014FF0, intToken, stringToken);
		}

		public static ControllerTestException TestException_TestError_TestIntegerToken(int intToken)
		{
			// With only an integer token, the string slot falls back to string.Empty, matching the
			// other token-free slots.
			return new ControllerTestException(0x00014FF1, intToken, string.Empty);
		}

		public static ControllerTestException TestException_TestError_TestNoTokens()
		{
			return new ControllerTestException(0x00014FF2, 0, string.Empty);
		}

		public static ControllerTestException TestException_TestError_TestStringToken(string stringToken)
		{
			// With only a string token, the integer slot is 0. This is the mirror of the factory
			// at 0x14FF1.
			return new ControllerTestException(0x00014FF3, 0, stringToken);
		}

		/// <summary>
		/// ThermoComp spans 0x153D8 (87000) to 0x153DD, six operation exceptions with no tokens
		/// describing the rejected channel, mode or interval.
		/// </summary>
		public static ControllerOperationException OperationException_ThermoComp_InvalidAnalogChannel()
		{
			return new ControllerOperationException(0x000153D8, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ThermoComp_InvalidMode()
		{
			return new ControllerOperationException(0x000153D9, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ThermoComp_InvalidReset()
		{
			return new ControllerOperationException(0x000153DA, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ThermoComp_InvalidTemperatureConfig()
		{
			return new ControllerOperationException(0x000153DB, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ThermoComp_InvalidUpdateInterval()
		{
			return new ControllerOperationException(0x000153DC, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ThermoComp_IsOff()
		{
			return new ControllerOperationException(0x000153DD, 0, string.Empty);
		}

		/// <summary>
		/// The ToolTable block is 0x157C0 (88000) to 0x157C3. Invalid tool and tool not in use are
		/// argument exceptions, and the other two are operation exceptions.
		/// </summary>
		public static ControllerArgumentException ArgumentException_ToolTable_InvalidTool()
		{
			return new ControllerArgumentException(0x000157C0, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ToolTable_ToolActive()
		{
			return new ControllerOperationException(0x000157C1, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_ToolTable_ToolAlreadyAllocated()
		{
			return new ControllerOperationException(0x000157C2, 0, string.Empty);
		}

		public static ControllerArgumentException ArgumentException_ToolTable_ToolNotInUse()
		{
			return new ControllerArgumentException(0x000157C3, 0, string.Empty);
		}

		/// <summary>
		/// Transformation runs from 0x15BA8 (89000) to 0x15BAF. All eight are operation exceptions,
		/// and the first five distinguish what triggered an abort.
		/// </summary>
		public static ControllerOperationException OperationException_Transformation_AbortTriggeredByAxisAbort()
		{
			return new ControllerOperationException(0x00015BA8, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Transformation_AbortTriggeredByAxisFault()
		{
			return new ControllerOperationException(0x00015BA9, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Transformation_AbortTriggeredByDisabledAxis()
		{
			return new ControllerOperationException(0x00015BAA, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Transformation_AbortTriggeredByDriveControlOfAxis()
		{
			return new ControllerOperationException(0x00015BAB, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Transformation_AbortTriggeredByErroringTransformation()
		{
			return new ControllerOperationException(0x00015BAC, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Transformation_AxisIsAborting()
		{
			return new ControllerOperationException(0x00015BAD, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Transformation_FailedSettingTransformationEnableMode()
		{
			return new ControllerOperationException(0x00015BAE, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_Transformation_OutputAxisConflict()
		{
			return new ControllerOperationException(0x00015BAF, 0, string.Empty);
		}

		/// <summary>
		/// The UnexpectedFailure block starts at 0x15F90 (90000) with six internal-error codes.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_UnexpectedFailure_HyperWireEventIsoTx()
		{
			return new ControllerInternalErrorException(0x00015F90, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_UnexpectedFailure_HyperWireInitIntFail()
		{
			return new ControllerInternalErrorException(0x00015F91, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_UnexpectedFailure_HyperWireInitMemMap()
		{
			return new ControllerInternalErrorException(0x00015F92, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_UnexpectedFailure_HyperWireInitMemPhys()
		{
			return new ControllerInternalErrorException(0x00015F93, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_UnexpectedFailure_HyperWireMemFree()
		{
			return new ControllerInternalErrorException(0x00015F94, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_UnexpectedFailure_PriorityError()
		{
			return new ControllerInternalErrorException(0x00015F95, 0, string.Empty);
		}

		/// <summary>
		/// UserDefined, at 0x16378 (91000), returns ControllerUserErrorException for both the error
		/// and the warning. The class is the same, so only the code, 0x16378 versus 0x16379,
		/// separates them.
		/// </summary>
		public static ControllerUserErrorException UserErrorException_UserDefined_UserDefinedError()
		{
			return new ControllerUserErrorException(0x00016378, 0, string.Empty);
		}

		public static ControllerUserErrorException UserErrorException_UserDefined_UserDefinedWarning()
		{
			return new ControllerUserErrorException(0x00016379, 0, string.Empty);
		}

		/// <summary>
		/// VersionedConfiguration spans 0x16760 (92000) to 0x1677C, twenty-nine codes. Corrupt
		/// cases are internal errors that take details text. Future-version, old-version and
		/// schema-mismatch cases are operation exceptions with empty tokens.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_AccessControlCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016760, 0, details);
		}

		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_ControllerNameCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016761, 0, details);
		}

		/// <summary>
		/// ControllerName gets only Corrupt and SchemaMismatch codes, and AccessControl only
		/// Corrupt, so the four-code section pattern does not apply to them.
		/// </summary>
		public static ControllerOperationException OperationException_VersionedConfiguration_ControllerNameSchemaMismatch()
		{
			return new ControllerOperationException(0x00016762, 0, string.Empty);
		}

		/// <summary>
		/// This generic Corrupt case at 0x16763 sits between section-specific codes. Its generic
		/// SchemaMismatch partner comes much later, at 0x16778.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_Corrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016763, 0, details);
		}

		/// <summary>
		/// From here each section takes four consecutive codes in a fixed order: Corrupt,
		/// FutureVersionDetected, OldVersionDetected and SchemaMismatch. CTransformation uses
		/// 0x16764 to 0x16767.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_CTransformationCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016764, 0, details);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_CTransformationFutureVersionDetected()
		{
			return new ControllerOperationException(0x00016765, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_CTransformationOldVersionDetected()
		{
			return new ControllerOperationException(0x00016766, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_CTransformationSchemaMismatch()
		{
			return new ControllerOperationException(0x00016767, 0, string.Empty);
		}

		/// <summary>
		/// The HyperWireCard section follows the same four-code order at 0x16768 to 0x1676B, with
		/// details only on the Corrupt factory.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_HyperWireCardCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016768, 0, details);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_HyperWireCardFutureVersionDetected()
		{
			return new ControllerOperationException(0x00016769, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_HyperWireCardOldVersionDetected()
		{
			return new ControllerOperationException(0x0001676A, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_HyperWireCardSchemaMismatch()
		{
			return new ControllerOperationException(0x0001676B, 0, string.Empty);
		}

		/// <summary>
		/// The HyperWireCommunication section occupies 0x1676C to 0x1676F in the same Corrupt,
		/// future, old, schema order.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_HyperWireCommunicationCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x0001676C, 0, details);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_HyperWireCommunicationFutureVersionDetected()
		{
			return new ControllerOperationException(0x0001676D, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_HyperWireCommunicationOldVersionDetected()
		{
			return new ControllerOperationException(0x0001676E, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_HyperWireCommunicationSchemaMismatch()
		{
			return new ControllerOperationException(0x0001676F, 0, string.Empty);
		}

		/// <summary>
		/// Parameters uses 0x16770 to 0x16773. A corrupt parameters configuration carries caller
		/// text, and the version cases carry none.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_ParametersCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016770, 0, details);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_ParametersFutureVersionDetected()
		{
			return new ControllerOperationException(0x00016771, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_ParametersOldVersionDetected()
		{
			return new ControllerOperationException(0x00016772, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_ParametersSchemaMismatch()
		{
			return new ControllerOperationException(0x00016773, 0, string.Empty);
		}

		/// <summary>
		/// ProgramAutomation takes 0x16774 to 0x16777, the last full four-code group before the
		/// generic schema mismatch.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016774, 0, details);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_ProgramAutomationFutureVersionDetected()
		{
			return new ControllerOperationException(0x00016775, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_ProgramAutomationOldVersionDetected()
		{
			return new ControllerOperationException(0x00016776, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_ProgramAutomationSchemaMismatch()
		{
			return new ControllerOperationException(0x00016777, 0, string.Empty);
		}

		/// <summary>
		/// This generic SchemaMismatch, at 0x16778, breaks the per-section run. StartUp then
		/// resumes the four-code order at 0x16779.
		/// </summary>
		public static ControllerOperationException OperationException_VersionedConfiguration_SchemaMismatch()
		{
			return new ControllerOperationException(0x00016778, 0, string.Empty);
		}

		/// <summary>
		/// StartUp's group, 0x16779 to 0x1677C, ends the VersionedConfiguration block.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_StartUpCorrupt(string details)
		{
			return new ControllerInternalErrorException(0x00016779, 0, details);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_StartUpFutureVersionDetected()
		{
			return new ControllerOperationException(0x0001677A, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_StartUpOldVersionDetected()
		{
			return new ControllerOperationException(0x0001677B, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VersionedConfiguration_StartUpSchemaMismatch()
		{
			return new ControllerOperationException(0x0001677C, 0, string.Empty);
		}

		/// <summary>
		/// The VirtualDriveConfiguration block is 0x16B48 (93000) to 0x16B4A, three operation
		/// exceptions with empty tokens.
		/// </summary>
		public static ControllerOperationException OperationException_VirtualDriveConfiguration_InvalidMultiAxis()
		{
			return new ControllerOperationException(0x00016B48, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VirtualDriveConfiguration_InvalidType()
		{
			return new ControllerOperationException(0x00016B49, 0, string.Empty);
		}

		public static ControllerOperationException OperationException_VirtualDriveConfiguration_GalvoNotSupported()
		{
			return new ControllerOperationException(0x00016B4A, 0, string.Empty);
		}

		/// <summary>
		/// The Warning block is 0x16F30 (94000). The lineNumber argument fills the integer token,
		/// and although the name says warning, the result is an operation exception.
		/// </summary>
		public static ControllerOperationException OperationException_Warning_ParameterSettingHasNoEffect(int lineNumber)
		{
			return new ControllerOperationException(0x00016F30, lineNumber, string.Empty);
		}

		/// <summary>
		/// WorkingWithoutController starts at 0x17318 (95000) and uses three different classes for
		/// its three codes.
		/// </summary>
		public static ControllerOperationException OperationException_WorkingWithoutController_FailedToSaveChanges()
		{
			return new ControllerOperationException(0x00017318, 0, string.Empty);
		}

		public static ControllerInternalErrorException InternalErrorException_WorkingWithoutController_OperationTimeout()
		{
			return new ControllerInternalErrorException(0x00017319, 0, string.Empty);
		}

		/// <summary>
		/// This is the only factory below that returns ControllerStateException, at code 0x1731A.
		/// </summary>
		public static ControllerStateException StateException_WorkingWithoutController_UnsupportedOperation()
		{
			return new ControllerStateException(0x0001731A, 0, string.Empty);
		}

		/// <summary>
		/// The API block starts at 0x17700 (96000). The name of the unset configuration rides in
		/// the string token rather than a details message.
		/// </summary>
		public static ControllerOperationException OperationException_API_ConfigurationNotSet(string configurationName)
		{
			return new ControllerOperationException(0x00017700, 0, configurationName);
		}

		/// <summary>
		/// ResponseIncorrectArrayCount, at 0x17701, forwards caller details as text. The count
		/// itself is not placed in the integer slot, which stays 0.
		/// </summary>
		public static ControllerInternalErrorException InternalErrorException_API_ResponseIncorrectArrayCount(string details)
		{
			return new ControllerInternalErrorException(0x00017701, 0, details);
		}
	}
}
