using System;

namespace Garvaren.Ensemble.Core
{
    /// <summary>
    /// A list of generic error codes.
    /// </summary>
    internal enum ErrorCode
    {
        /// <summary>No error has occurred.</summary>
        NoError = 0,
        /// <summary>Cannot access Windows registry.</summary>
        RegistryAccessError = 1,
        /// <summary>Installation directory does not exist, cannot create an instance of EnsembleSDK.</summary>
        InvalidInstallationDirectory = 2,
        /// <summary>Access to flash parameters denied.</summary>
        AccessToFlashParametersDenied = 3,
        /// <summary>Unable to create semaphore.</summary>
        SemaphoreFailure = 4,
        /// <summary>Invalid pointer passed as an argument.</summary>
        InvalidPassedPointer = 144,
        /// <summary>Too many controllers found.</summary>
        TooManyControllersFound = 6,
        /// <summary>No controllers found.</summary>
        NoControllersFoundOnNetwork = 7,
        /// <summary>Found duplicate controller numbers.</summary>
        FoundDuplicateControllerNumbers = 8,
        /// <summary>Duplicate controller numbers found.</summary>
        DuplicateControllerFound = 9,
        /// <summary>Loader is already running.</summary>
        LoaderIsCurrentlyRunning = 10,
        /// <summary>Eth comm failure.</summary>
        EthernetConnectionFailure = 11,
        /// <summary>USB comm failure.</summary>
        USBConnectionFailure = 12,
        /// <summary>Controller not respond.</summary>
        ControllerNotFound = 13,
        /// <summary>Interdrive ident fail.</summary>
        InterDrvNoComm = 14,
        /// <summary>Trying to connect to slave.</summary>
        InterDrvSlaveConnectionAttempt = 15,
        /// <summary>Interdrive reset error.</summary>
        InterDrvCmdResetError = 16,
        /// <summary>Version incompatible.</summary>
        VersionIncompatible = 17,
        /// <summary>USB setup failure.</summary>
        USBSetupFailure = 18,
        /// <summary>USB broadcast failure.</summary>
        USBBroadcastFailure = 19,
        /// <summary>Ethernet socket setup failure.</summary>
        EthernetSocketSetupFailure = 20,
        /// <summary>Ethernet broadcast failure.</summary>
        EthernetBroadcastFailure = 21,
        /// <summary>Invalid value for Ethernet settings.</summary>
        InvalidValueForEthernetSettings = 22,
        /// <summary>Setup argument validation failure.</summary>
        InvalidNetworkSetupArgument = 23,
        /// <summary>Controller name too long.</summary>
        ControllerNameIsTooLong = 24,
        /// <summary>Controller name invalid.</summary>
        ControllerNameInvalid = 25,
        /// <summary>Controller name is locked.</summary>
        ControllerNameIsLocked = 26,
        /// <summary>Controller name lock failed.</summary>
        ControllerNameLockFailed = 27,
        /// <summary>Controller setup version mismatch.</summary>
        ControllerSetupVersionMismatch = 28,
        /// <summary>Ident commands not issued.</summary>
        IdentifyNotIssued = 5,
        /// <summary>Cannot open file.</summary>
        CannotOpenFile = 29,
        /// <summary>Cannot create file.</summary>
        CannotCreateFile = 30,
        /// <summary>Invalid file extension.</summary>
        InvalidFileExtension = 31,
        /// <summary>2D Table not start with Break Line.</summary>
        Start2DLine = 37,
        /// <summary>Missing Start argument.</summary>
        MissingStartArgument = 38,
        /// <summary>Missing End argument.</summary>
        MissingEndArgument = 39,
        /// <summary>Missing SampleDist value.</summary>
        MissingSampleDistValue = 40,
        /// <summary>Incorrect number of columns data.</summary>
        InvalidColumnData = 41,
        /// <summary>Unknown format keyword.</summary>
        InvalidCalKeyword = 42,
        /// <summary>Format value invalid.</summary>
        InvalidCalValue = 43,
        /// <summary>Cal file has data from multiple axes.</summary>
        MixedCalFileFound = 44,
        /// <summary>Cal file error.</summary>
        CalibrationFileError = 187,
        /// <summary>Invalid number of points.</summary>
        IncorrectNumberOfPoints = 45,
        /// <summary>Invalid argument for SlaveUnit.</summary>
        MissingSlaveValue = 46,
        /// <summary>Invalid argument for MasterUnit.</summary>
        MissingMasterValue = 47,
        /// <summary>Missing/incorrect points.</summary>
        IncorrectPointsSequence = 48,
        /// <summary>Invalid, not milimeter or inch.</summary>
        InvalidMasterUnit = 49,
        /// <summary>Invalid direction change.</summary>
        InvalidDirectionReversal = 50,
        /// <summary>Error condition found.</summary>
        PointDataBeforeNumPoints = 51,
        /// <summary>Error condition found.</summary>
        PointDataBeforeMasterUnit = 52,
        /// <summary>Error condition found.</summary>
        PointDataBeforeSlaveUnit = 53,
        /// <summary>Error condition found.</summary>
        SlaveUnitBeforeMasterUnit = 54,
        /// <summary>Error condition found.</summary>
        SlaveUnitBeforeNumPoints = 55,
        /// <summary>Unknown format keyword.</summary>
        InvalidCamKeyword = 56,
        /// <summary>File is corrupt.</summary>
        CorruptFileFound = 32,
        /// <summary>File is corrupt.</summary>
        CorruptMemoryFileFound = 33,
        /// <summary>Incorrect format found.</summary>
        InvalidProfileFormat = 34,
        /// <summary>Incorrect parameter format found.</summary>
        InvalidParameterFileFormat = 35,
        /// <summary>Incorrect customer plugin image format found.</summary>
        InvalidCustomerPluginImageFileFormat = 36,
        /// <summary>No interface enabled to communicate with the controller.</summary>
        InterfaceNotEnabled = 145,
        /// <summary> Reached the end of File</summary>
        EndOfFileFound = 186,
        /// <summary>Returned packet header does not match sent packet header.</summary>
        ReceiveHeaderMismatch = 162,
        /// <summary>Timed out trying to receive packet.</summary>
        ReceiveTimeout = 163,
        /// <summary>Unknown error while waiting for response from device</summary>
        PCDeviceFailure = 164,
        /// <summary>Timed out trying to send packet.</summary>
        SendTimeout = 165,
        /// <summary>Received packet header does not match command.</summary>
        ReceiveResponseMismatch = 180,
        /// <summary>Communication handler is resetting.  You may have lost communication with the controller.</summary>
        EthernetCommunicationReset = 59,
        /// <summary>USB is resetting.  You may have lost communication with the controller.</summary>
        USBCommunicationReset = 60,
        /// <summary>Communications busy.</summary>
        EthernetCommunicationBusy = 61,
        /// <summary>Controller disconnected.</summary>
        ControllerIsDisconnected = 62,
        /// <summary>Argument is out of range.</summary>
        InvalidControllerNumber = 63,
        /// <summary>Specified InterDrive has no axes.</summary>
        InterDrvNoAxis = 64,
        /// <summary>Argument is out of range.</summary>
        InvalidAxisNumber = 65,
        /// <summary>Requested parameter value smaller than range.</summary>
        ParameterValueTooSmall = 70,
        /// <summary>Requested parameter value larger than range.</summary>
        ParameterValueTooLarge = 71,
        /// <summary>No information given in specifying parameter.</summary>
        NoParameterTypeSpecified = 66,
        /// <summary>Requested parameter not found.</summary>
        ParameterNotIdentified = 67,
        /// <summary>Exclusive access restricted.</summary>
        ParameterAccessDenied = 69,
        /// <summary>Internal logic error.</summary>
        InvalidParameterInfo = 72,
        /// <summary>Heap failure.</summary>
        HeapAllocationFailure = 75,
        /// <summary>Recompile program reduce code size.</summary>
        CodeSectionIsTooSmall = 76,
        /// <summary>Recompile program reduce variable usage.</summary>
        DataSectionIsTooSmall = 77,
        /// <summary>Needed for immediate execution.</summary>
        TaskNotRunningInMonitor = 78,
        /// <summary>Compiler version different from sent.</summary>
        VersionMismatch = 79,
        /// <summary>Must be in monitor mode.</summary>
        TaskNotReadyForImmediate = 80,
        /// <summary>Tasks active.</summary>
        TaskNotActiveForImmediate = 81,
        /// <summary>Task halted.</summary>
        TaskErrorFound = 88,
        /// <summary>Monitor not active (Program Completed).</summary>
        ProgramReachedCompletion = 89,
        /// <summary>Valid program symbols were not specified.</summary>
        InvalidVariableLookupArgument = 90,
        /// <summary>Variable lookup parameters are missing from the configuration file.</summary>
        MissingVariableLookupArgument = 91,
        /// <summary>Reference type not found.</summary>
        ReferenceTypeNotFound = 92,
        /// <summary>Unable to get reference for type.</summary>
        ReferenceIsAnArray = 93,
        /// <summary>Unable to access reference does not exist.</summary>
        UnknownReferenceType = 94,
        /// <summary>Program did not finish properly.</summary>
        ProgramEndedIncorrectly = 82,
        /// <summary>Immediate command was aborted.</summary>
        ImmediateCommandAborted = 83,
        /// <summary>Invalid symbols file.</summary>
        InvalidSymbolsFileGiven = 84,
        /// <summary>Dsp program line number specified not found to exist from the program memory map contents.</summary>
        ProgramCounterNotFound = 85,
        /// <summary>No entry from the line number table exists that specifies this location.</summary>
        LineNumberNotFound = 86,
        /// <summary>Unable to open AeroBasic program specified in cmd line.</summary>
        ProgramFileNotFound = 87,
        /// <summary>No Usage Statistics file to store data.</summary>
        UsageStatisticsFailure = 73,
        /// <summary>Task has no program loaded.</summary>
        NoProgramLoaded = 74,
        /// <summary>Too many arrays or strings allocated in AeroBasic program.</summary>
        MaximumCollectionExceeded = 95,
        /// <summary>Optional data number must be either 1 or 2.</summary>
        InvalidOptionalDataNumber = 96,
        /// <summary>Must first abort current collection.</summary>
        CollectionActive = 97,
        /// <summary>Collection of Data takes up too much memory.</summary>
        MemoryAllocationRequestTooLarge = 98,
        /// <summary>Register access at specified offset is too large.</summary>
        RegisterAccessOutOfBounds = 99,
        /// <summary>Too many elements requested.</summary>
        BufferSizeTooLarge = 148,
        /// <summary>The data collection has been aborted.</summary>
        CollectionAborted = 149,
        /// <summary>Incorrect number of Elements configured</summary>
        DataCollectionConfiguration = 153,
        /// <summary>File does not fit in remaining memory space.</summary>
        InsufficientFileSystemMemory = 100,
        /// <summary>Unable to transfer file.</summary>
        FileTransferFailure = 101,
        /// <summary>Error gatheriing file system info.</summary>
        FailureRetrievingFileSystemDirectory = 102,
        /// <summary>File system optimization failed.</summary>
        FileSystemOptimizationFailure = 103,
        /// <summary>Unable to erase file system (out of memory).</summary>
        UnableToEraseFileSystem = 104,
        /// <summary>Specified file system option is invalid.</summary>
        InvalidFileSystemOption = 105,
        /// <summary>File does not exist in memory.</summary>
        FileDoesNotExist = 106,
        /// <summary>File already exists in memory.</summary>
        FileCurrentlyExists = 107,
        /// <summary>File name is too large.</summary>
        FileNameIsTooLarge = 108,
        /// <summary>File transfer cancelled due to optimization already in progress.</summary>
        OptimizationInProgress = 147,
        /// <summary>Callbacks have not been registered.</summary>
        CallbacksNotRegistered = 109,
        /// <summary>An invalid type was given to register callbacks.</summary>
        InvalidCallbackType = 110,
        /// <summary>Unable to register the callback.</summary>
        UnableToRegisterCallback = 111,
        /// <summary>Unable to release the callback.</summary>
        UnableToReleaseCallback = 112,
        /// <summary>Execute command paramValue is out of range.</summary>
        ExecuteCmdParameterOutOfRange = 113,
        /// <summary>Returned parameter size could not be found or calculated.</summary>
        CommandParameterSizeNotFound = 114,
        /// <summary>The return value from the ExecuteCommand was invalid.</summary>
        InvalidReturnValue = 115,
        /// <summary>The operation executed but resulted in a task fault. If this occurs during streaming, the stream likely did not cancel as expected.</summary>
        ResultingTaskError = 116,
        /// <summary>The command did not return an known value.</summary>
        InvalidCommand = 117,
        /// <summary>An error occurred in parsing ASCII input.</summary>
        ASCIIParseError = 169,
        /// <summary>Failed to load the customer plugin image.</summary>
        CustomerPluginImageLoadError = 118,
        /// <summary>Failed to configure the driver for the customer plugin image debugging</summary>
        CustomerDebugImageConfigError = 119,
        /// <summary>Failed to retrieve the debug data from the driver.</summary>
        CustomerDebugImageDataRetrieveError = 120,
        /// <summary>There is a password set on the controller that must be cleared first.</summary>
        PasswordFoundOnControllerIsInvalid = 121,
        /// <summary>Only one interdrive is supported in this package.</summary>
        ControllerNumberOutOfRange = 122,
        /// <summary>Task numbers must be between 0-7 inclusive.</summary>
        TaskNumberOutOfRangeOrProtected = 123,
        /// <summary>The update failed.</summary>
        FirmwareLoadError = 124,
        /// <summary>The specified axis name is invalid.</summary>
        AxisNameInvalid = 125,
        /// <summary>Failing to reset timeslots.</summary>
        TimeSlotResetError = 126,
        /// <summary>The Invalid Argument passed.</summary>
        InvalidArgument = 146,
        /// <summary>Failed to unlock the demo.</summary>
        DemoUnlockFailed = 150,
        /// <summary>Failed to renew the demo.</summary>
        DemoRenewFailed = 152,
        /// <summary>Failed to read flash configuration information from the controller.</summary>
        FlashConfigReadFailed = 181,
        /// <summary>Failed to write flash configuration information to the controller.</summary>
        FlashConfigWriteFailed = 182,
        /// <summary>Flash config is not supported by this controller.</summary>
        FlashConfigNotSupported = 184,
        /// <summary>Invalid AeroBasic directive passed in.</summary>
        InvalidAerobasicDirective = 127,
        /// <summary>One or more errors were found compiling AeroBasic code.</summary>
        BuildErrorsFoundInCompiler = 128,
        /// <summary>The assembler failed with an unexpected condition.</summary>
        AssemblerSystemErrorDetected = 129,
        /// <summary>The command line was blank, so it could not be parsed.</summary>
        EmptyCommandLine = 130,
        /// <summary>The command could not be parsed.</summary>
        InvalidCommandLine = 131,
        /// <summary>The controller must be booted before using this feature.</summary>
        ControllerBootHasNotBeenIssued = 132,
        /// <summary>The controller must be reset before using this feature.</summary>
        ControllerResetHasNotBeenIssued = 133,
        /// <summary>The argument was not enclosed by a set of quotes.</summary>
        MissingEndQuoteInStringArgument = 134,
        /// <summary>The command received unexpected arguments not specified in the command definition.</summary>
        UnexpectedCommandArgument = 135,
        /// <summary>The given argument is invalid.</summary>
        InvalidCommandArgument = 136,
        /// <summary>The element is invalid.</summary>
        ErrorProcessingStringElement = 137,
        /// <summary>An unrecognized return type was specified.</summary>
        InvalidReturnTypeSpecified = 138,
        /// <summary>The string could not be converted to type as specified.</summary>
        StringToTypeConversionError = 139,
        /// <summary>The console needs more arguments.</summary>
        MissingConsoleArgument = 140,
        /// <summary>The command usage was incorrect.</summary>
        InvalidCommandUsage = 141,
        /// <summary>The string parameter is too long.</summary>
        StringParameterIsTooLong = 142,
        /// <summary>An invalid integer value was entered.</summary>
        InvalidIntegerValueEntered = 143,
        /// <summary>The system was out of memory to complete the request.</summary>
        OutOfMemory = 151,
        /// <summary>An invalid argument was supplied to a command.</summary>
        InvalidArgumentPassed = 154,
        /// <summary>A semaphore could not be opened.</summary>
        SemaphoreOpenFailed = 155,
        /// <summary>Memory could not be allocated.</summary>
        MemoryAllocationFailed = 156,
        /// <summary>Shared memory could not be opened.</summary>
        SharedMemoryOpenFailed = 157,
        /// <summary>The system call to acquire a lock failed.</summary>
        SemaphoreLockFailed = 158,
        /// <summary>The system call to lock a semaphore reached the timeout duration.</summary>
        SemaphoreTimedOut = 159,
        /// <summary>System call to release lock failed.</summary>
        SemaphoreUnlockFailed = 160,
        /// <summary>The command is too long.</summary>
        CommandTooLong = 161,
        /// <summary>Communication between the ARM and the DSP failed.</summary>
        ArmToDspCommunicationFailure = 166,
        /// <summary>The process has reached an unknown state.</summary>
        InternalStateError = 167,
        /// <summary>The controller is resetting. Please check the connection.</summary>
        ControllerIsResetting = 168,
        /// <summary>An upstream message handler has already been registered.  Did you forget to call UnregisterUpstreamHandler?</summary>
        UpstreamHandlerAlreadyRegistered = 173,
        /// <summary>Redirecting a downstream message upstream failed.</summary>
        DownstreamToUpstreamRedirectionFailure = 179,
        /// <summary>Driver controller prepare failed for upstream firmware transfer.</summary>
        InternalUpstreamFirmwarePrepareFailed = 174,
        /// <summary>Load firmware failed for upstream firmware transfer.</summary>
        InternalUpstreamFirmwareLoadFailed = 175,
        /// <summary>Verify firmware failed for upstream firmware transfer.</summary>
        InternalUpstreamFirmwareVerifyFailed = 176,
        /// <summary>Burn firmware failed for upstream firmware transfer.</summary>
        InternalUpstreamFirmwareBurnFailed = 177,
        /// <summary>Driver controller reset failed for upstream firmware transfer.</summary>
        InternalUpstreamResetFailed = 178,
        /// <summary>There is no registered message handler to process the request.</summary>
        UpstreamHandlerNotRegistered = 170,
        /// <summary>The registered message handler was not waiting for a reply.</summary>
        UpstreamHandlerNotWaiting = 171,
        /// <summary>The registered message handler errored while processing the request.</summary>
        UpstreamHandlerErrored = 172,
        /// <summary>The downstream device tried to send up another message while it was still servicing the first.</summary>
        UpstreamHandlerServicingOtherRequest = 183,
        /// <summary>The flash config area is error.</summary>
        FlashConfigInvalid = 185,
    }
}
