/*
 * Defines the internal integer enums of the wrapper namespace. Most are error-location code sets,
 * one per subsystem (barcode, calibration, callbacks, camming, card loading, communications,
 * compiler, console, data collection and others). Each of these numbers its members upward from 1.
 * The rest are option sets: client kinds, task-execution modes, display flags and camming states.
 * Every member of those carries a CustomDisplayNameAttribute whose string equals the member name.
 * No enum here is marked [Flags], and several reuse the same number under different names, so a
 * value is identified by its integer and its enum type together.
 */
namespace Garvaren.A3200.SystemDLLWrapper {
    using System.Security;
    
    /// <summary>
    /// None of the error-location enums has a member for 0, so default(BarcodeErrorErrorLocation),
    /// or a zero-initialised field of any of these types, holds a value with no name, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    internal enum BarcodeErrorErrorLocation : int {
        
        Barcode_InvalidInputStringSize = 1,
        
        Barcode_InvalidInputStringTooLarge = 2,
        
        Barcode_InvalidEncodingType = 3,
        
        Barcode_InvalidEncodingFormat = 4,
    }
    
    /// <summary>
    /// Values run without gaps from 1 to 47, so a raw code n names a member exactly when 1 &lt;= n
    /// &lt;= 47. A new member should take 48: reusing a number puts two names on one value, and
    /// Enum.ToString may then print either.
    /// </summary>
    internal enum CalibrationFileErrorErrorLocation : int {
        
        CalFileNoOpenTables = 1,
        
        CalFileBadNumPoints = 2,
        
        CalFileNoNumPoints = 3,
        
        CalFileOutOfOrderPos = 4,
        
        CalFileBadCorrectionValue = 5,
        
        CalFileUnableOpen = 6,
        
        CalFileUnableReadSize = 7,
        
        CalFileInvalidAxisNumber = 8,
        
        CalFileInvalidPosUnit = 9,
        
        CalFileInvalidCorrUnit = 10,
        
        CalFileInvalidSampleDist = 11,
        
        CalFileInvalidOffset = 12,
        
        CalFileInvalidExpandCoeff = 13,
        
        CalFileInvalidMaterialTemp = 14,
        
        CalFileInvalidHomeDir = 15,
        
        CalFileInvalidHomeOffset = 16,
        
        CalFileInvalidFullTravel = 17,
        
        CalFileInvalidParmNumber = 18,
        
        CalFileErrorReading = 19,
        
        CalFileInvalidRowOffset = 20,
        
        CalFileInvalidColOffset = 21,
        
        CalFileLineTooLong = 22,
        
        CalFileInvalidRolloverOffset = 23,
        
        CalFileInvalidRolloverValue = 24,
        
        CalFileGainNoOpenTables = 25,
        
        CalFileGainNoNumPoints = 26,
        
        CalFileGainBadGainValue = 27,
        
        CalFileGainInvalidAxisNumber = 28,
        
        CalFileGalvoBadFileType = 29,
        
        CalFileGalvoNotEnabled = 30,
        
        CalFileInvalidType = 31,
        
        CalFileInvalidGalvoFormat = 32,
        
        CalFileInvalidAbsoluteFeedbackOffset = 33,
        
        CalFileInvalidAnalogOutput = 34,
        
        CalFileInvalidCorScale = 35,
        
        CalFileNoAnalogOutput = 36,
        
        CalFileNoNumColumns = 37,
        
        CalFileInvalidNumColumns = 38,
        
        CalFileMutliplePowerCorrectionTablesSameAxis = 39,
        
        CalFileInvalidCorrectionMultiplier = 40,
        
        CalFileInvalidArgumentSpecified = 41,
        
        CalFileTooManyTables = 42,
        
        CalFileInvalidSerialNumber = 43,
        
        CalFileCorruptBinaryData = 44,
        
        CalFileInvalidBinaryVersion = 45,
        
        CalFileInvalidAbsoluteFeedbackOffsetRow = 46,
        
        CalFileInvalidAbsoluteFeedbackOffsetCol = 47,
    }
    
    /// <summary>
    /// The Cal group ends at 10 and the CalGain group follows at 11 to 16. A member added to the
    /// first group therefore cannot take 11 without shifting every gain code, so new members go
    /// after 16 to keep the existing integers fixed.
    /// </summary>
    internal enum CalibrationTableErrorErrorLocation : int {
        
        CalInvalidItemNum = 1,
        
        CalInvalidTableNum = 2,
        
        CalInvalidPointNum = 3,
        
        CalInvalidMode = 4,
        
        CalAllocateTableFail = 5,
        
        CalTableNotAllocated = 6,
        
        CalTableInUse = 7,
        
        CalMaxTablesInUse = 8,
        
        Cal2DInvalidRowNum = 9,
        
        Cal2DInvalidColNum = 10,
        
        CalGainInvalidTableNum = 11,
        
        CalGainInvalidPointNum = 12,
        
        CalGainInvalidMode = 13,
        
        CalGainAllocateTableFail = 14,
        
        CalGainTableNotAllocated = 15,
        
        CalGainTableInUse = 16,
    }
    
    internal enum CallbackArgumentErrorErrorLocation : int {
        
        CallbackArgInvalidData = 1,
        
        CallbackArgInvalidArg = 2,
        
        TooFewArgs = 3,
        
        TooManyArgs = 4,
    }
    
    internal enum CallbackErrorErrorLocation : int {
        
        CallbackElementTypeUnknown = 1,
        
        CallbackElementOutNoRoom = 2,
        
        CallbackInElementNoRoom = 3,
        
        CallbackOutHeaderNoRoom = 4,
        
        CallbackInHeaderNoRoom = 5,
        
        CallbackAlreadyResponding = 6,
    }
    
    /// <summary>
    /// CallbackException2 (2) and CallbackException (4) are separate codes despite their similar
    /// names; match on the integer, not on a name prefix.
    /// </summary>
    internal enum CallbackExceptionErrorLocation : int {
        
        CallbackExceptionOutOfMem = 1,
        
        CallbackException2 = 2,
        
        CallbackExceptionAbnormTerm = 3,
        
        CallbackException = 4,
        
        CallbackExceptionParmReadOnly = 5,
        
        CallDllFileNotFound = 6,
        
        CallDllFunctionNotFound = 7,
    }
    
    internal enum CamFileErrorErrorLocation : int {
        
        CamFileNoMasterUnit = 1,
        
        CamFileNoSlaveUnit = 2,
        
        CamFileBadNumPoints = 3,
        
        CamFileBadPointNumber = 4,
        
        CamFileBadPositionValue = 5,
        
        CamFileOutOfOrderValue = 6,
        
        CamFileBadCorrectionValue = 7,
        
        CamFileTooFewPoints = 8,
        
        CamFileTooManyPoints = 9,
    }
    
    internal enum CamTableErrorErrorLocation : int {
        
        CamInvalidTableNum = 1,
        
        CamInvalidMode = 2,
        
        CamInvalidTrackMode = 3,
        
        CamCoffsNotCalculated = 4,
        
        CamTableInUse = 5,
        
        CamInvalidInterpType = 6,
        
        CamSlaveHasNoMaster = 7,
        
        CamAlreadySynced = 8,
    }
    
    /// <summary>
    /// The numbering goes 1, 2, 3, 4, 6 with no member for 5. Casting 5 to this type is legal C#
    /// and gives an unnamed value whose ToString is "5". Keep CannedFuncInvalidCommand at 6 when
    /// editing, because renumbering it changes the integer every comparison sees.
    /// </summary>
    internal enum CannedFunctionErrorErrorLocation : int {
        
        CannedFuncInvalidID = 1,
        
        CannedFuncDataFull = 2,
        
        CannedFuncActive = 3,
        
        CannedFuncExecuting = 4,
        
        CannedFuncInvalidCommand = 6,
    }
    
    internal enum CardLoadingErrorErrorLocation : int {
        
        CardNotIdentified = 1,
        
        CardLoaderFileOpen = 2,
        
        CardLoaderMemAlloc = 3,
        
        CardLoaderFileRead = 4,
        
        CardLoaderGetFileHeader = 5,
        
        CardLoaderCheckFileCrc = 6,
        
        CardLoaderGetImageHeader = 7,
        
        CardLoaderCheckImageCrc = 8,
        
        CardLoaderCheckSize = 9,
        
        CardLoaderNoImage = 10,
        
        CardLoaderCrc = 11,
        
        CardLoaderHyperWireNotConfigured = 12,
        
        CardLoaderCommFailure = 13,
        
        CardLoaderCheckFamily = 14,
        
        CardLoaderUnknownField = 15,
        
        CardLoaderBadPCIeHeader = 16,
    }
    
    internal enum CircularMotionErrorErrorLocation : int {
        
        CircRadiusAndSamePoints = 1,
        
        CircCenterNotSpecified = 2,
        
        CircCutCoordPlaneMismatch = 3,
        
        CircNormCoordPlaneMismatch = 4,
        
        CenterOverSpecified = 5,
    }
    
    internal enum CircularRadiusErrorErrorLocation : int {
        
        CircRadiusErrorZeroRadius = 1,
        
        CircRadiusShortError = 2,
        
        CircRadiusIncorrectCenterPoint = 3,
    }
    
    /// <summary>
    /// Unlike the error-location enums, this one starts at 0 with Unknown, so a zero-initialised
    /// ClientType reads as Unknown. The attribute string is a separate literal from the member
    /// name; renaming a member leaves the old text in the attribute, so the two must be edited
    /// together.
    /// </summary>
    internal enum ClientType : int {
        
        [CustomDisplayNameAttribute("Unknown")]
        Unknown = 0,
        
        [CustomDisplayNameAttribute("Loader")]
        Loader = 1,
        
        [CustomDisplayNameAttribute("Scope")]
        Scope = 2,
        
        [CustomDisplayNameAttribute("CallbackService")]
        CallbackService = 3,
        
        [CustomDisplayNameAttribute("ASCII")]
        ASCII = 4,
        
        [CustomDisplayNameAttribute("DriveConfiguration")]
        DriveConfiguration = 5,
    }
    
    /// <summary>
    /// TASKEXEC_DEFAULT is -1, the only negative value in this file, and sits below the sequential
    /// 0 to 3 range of the other modes. A check such as value &gt;= 0, or use of the value as an
    /// array index, excludes it.
    /// </summary>
    internal enum CNCProgram : int {
        
        [CustomDisplayNameAttribute("TASKEXEC_DEFAULT")]
        TASKEXEC_DEFAULT = -1,
        
        [CustomDisplayNameAttribute("TASKEXEC_AUTO_INTO")]
        TASKEXEC_AUTO_INTO = 0,
        
        [CustomDisplayNameAttribute("TASKEXEC_STEP_INTO")]
        TASKEXEC_STEP_INTO = 1,
        
        [CustomDisplayNameAttribute("TASKEXEC_STEP_OVER")]
        TASKEXEC_STEP_OVER = 2,
        
        [CustomDisplayNameAttribute("TASKEXEC_AUTO_OVER")]
        TASKEXEC_AUTO_OVER = 3,
    }
    
    /// <summary>
    /// DllLoadFail has no ServiceDriver prefix but still belongs to the same contiguous range,
    /// taking 19 after ServiceDriverConnectRemote.
    /// </summary>
    internal enum CommunicationServiceErrorErrorLocation : int {
        
        ServiceDriverTimeout1 = 1,
        
        ServiceDriverTimeout2 = 2,
        
        ServiceDriverTimeout3 = 3,
        
        ServiceDriverDisconnected = 4,
        
        ServiceDriverReleaseMutexC = 5,
        
        ServiceDriverSetEventC = 6,
        
        ServiceDriverNoMemory = 7,
        
        ServiceDriverConnect = 8,
        
        ServiceDriverEventFailed = 9,
        
        ServiceDriverHandleNoDup = 10,
        
        ServiceDriverHandleNoClose = 11,
        
        ServiceDriverClientNull = 12,
        
        ServiceDriverInvInt = 13,
        
        ServiceDriverIntFailed = 14,
        
        ServiceDriverIntOutOfBounds = 15,
        
        ServiceDriverIPNull = 16,
        
        ServiceDriverNullP = 17,
        
        ServiceDriverConnectRemote = 18,
        
        DllLoadFail = 19,
    }
    
    internal enum CommunicationsCardConfigurationErrorLocation : int {
        
        NoRealTimeCardSupport = 1,
        
        SpecificCommunicationsCardSelection = 2,
    }
    
    internal enum CommunicationsConfigurationErrorLocation : int {
        
        CardInitPortNone = 1,
        
        CardInitBadSlot = 2,
        
        FireWireBadSpeed = 3,
        
        FireWireBadSpace = 4,
        
        FireWireUnableSoftReset = 5,
        
        FireWireInvalidNodeValid = 6,
        
        FireWireInvalidNodeMaster = 7,
        
        FireWireDuplicateCommunicationsChannel = 8,
    }
    
    internal enum CommunicationsFailureErrorLocation : int {
        
        DriveMiscommun2 = 1,
        
        CommunicationsEventSetTx = 2,
        
        CommunicationsEventSetRx = 3,
    }
    
    internal enum CompilerErrorErrorLocation : int {
        
        FailedToCompile = 1,
        
        FileNotFound = 2,
        
        IncompatibleCompilerMode = 3,
        
        BadCompilerHandle = 4,
        
        AerParamOpenFail = 5,
        
        AutoIncludeOpenFail = 6,
        
        NoProgramCompiled = 7,
        
        FileNameTooLong = 8,
        
        NoExecutableLinesInProgram = 9,
        
        TooManyTempVariables = 10,
    }
    
    internal enum ConsoleErrorErrorLocation : int {
        
        ConsoleInvalidSyntax = 1,
        
        ConsoleNotCompiledYet = 2,
        
        ConsoleInvalidCommandLineOpt = 3,
        
        ConsoleInvalidParameter = 4,
        
        ConsoleInvalidPlaybackFile = 5,
        
        ConsoleInvalidOutputFile = 6,
        
        ConsoleMissingFileName = 7,
        
        ConsoleOutputAlreadyOpen = 8,
        
        ConsoleTooManyPlaybackFilesOpen = 9,
        
        ConsoleDisplayError = 10,
        
        ConsoleLoaderExitError = 11,
        
        ConsoleMissingParameter = 12,
        
        ConsoleInvalidCompilerHandle = 13,
        
        ConsoleInvalidInputFile = 14,
    }
    
    internal enum CutterCompensationErrorErrorLocation : int {
        
        CutterOffsetsActive = 1,
        
        InvalidCutterOperation = 2,
    }
    
    /// <summary>
    /// This enum, DataCollectionConfigurationErrorLocation and DataCollectionErrorLocation each
    /// restart at 1. The same integer therefore means different things by type: 5 is
    /// DataCollectAlreadyInProgress here, DataCollectionNotEnoughMemory in the configuration enum
    /// and DataCollectionCannotRetrieveNonContinuousData in the last one.
    /// </summary>
    internal enum DataCollectErrorErrorLocation : int {
        
        DataCollectBadMode = 1,
        
        DataCollectBadRate = 2,
        
        DataCollectBadModif = 3,
        
        DataCollectBadAxis = 4,
        
        DataCollectAlreadyInProgress = 5,
        
        DataCollectBadThreadStart = 6,
        
        DataCollectOutOfMemPC = 7,
        
        DataCollectNoData = 8,
        
        DataCollectBadWaitTime = 9,
        
        DataCollectOverflow = 10,
    }
    
    internal enum DataCollectionConfigurationErrorLocation : int {
        
        DataCollectionInvalidNumberOfRecords = 1,
        
        DataCollectionInvalidNumberOfSamples = 2,
        
        DataCollectionInvalidSampleTime = 3,
        
        DataCollectionTooManyRecordsConfigured = 4,
        
        DataCollectionNotEnoughMemory = 5,
        
        DataCollectionInvalidDataItem = 6,
        
        DataCollectionDriveMaxRecords = 7,
        
        DataCollectionDriveOutOfMemory = 8,
        
        DataCollectionDriveInvalidResponse = 9,
        
        DataCollectionInvalidIndex = 10,
        
        DataCollectionInvalidSampleTrigger = 11,
    }
    
    internal enum DataCollectionErrorLocation : int {
        
        DataCollectionInProgress = 1,
        
        DataCollectionNotConfigured = 2,
        
        DataCollectionInvalidSampleRequested = 3,
        
        DataCollectionInvalidTriggerMode = 4,
        
        DataCollectionCannotRetrieveNonContinuousData = 5,
        
        DataCollectionCannotRetrieveContinuousData = 6,
        
        DataCollectionArrayReadFastIsRunning = 7,
        
        DataCollectionCoreTimeout = 8,
        
        DataCollectionContinuousRate = 9,
        
        DataCollectionContinuousItems = 10,
        
        DataCollectionInvalidProcess = 11,
    }
    
    internal enum DistanceLoggingErrorErrorLocation : int {
        
        InvalidDistanceLoggingFormat = 1,
        
        DistanceLoggingFileOpen = 2,
    }
    
    /// <summary>
    /// The members form several fields that share one int. The group bits sit high (bits 19 to 30),
    /// while the message-box button, icon and default-button fields sit low (bits 0 to 2, 4 to 6
    /// and 8 to 9). Because the fields don't overlap, values from different fields can be OR-ed
    /// without carries. For example, MSGBOX | MSGBOX_BUTTONS_YESNO | MSGBOX_ICON_QUESTION |
    /// MSGBOX_DEFAULT_BUTTON_2 = 536870912 + 4 + 32 + 256 = 536871204. With no [Flags] attribute,
    /// ToString of such a sum prints the number. Shared values such as 0 (MSGBOX_BUTTONS_OKONLY,
    /// MSGBOX_DEFAULT_BUTTON_1, MSGFILESELECT_OPEN) may display as any of their names.
    /// </summary>
    internal enum DisplayFlags : int {
        
        /// <summary>
        /// LIST through FILE_SELECT are single bits stepping down from 2^30 (1073741824) to 2^19
        /// (524288), each half the one before, so a bit test picks out one group.
        /// </summary>
        [CustomDisplayNameAttribute("LIST")]
        LIST = 1073741824,
        
        [CustomDisplayNameAttribute("MSGBOX")]
        MSGBOX = 536870912,
        
        [CustomDisplayNameAttribute("INPUT")]
        INPUT = 268435456,
        
        [CustomDisplayNameAttribute("LAMP")]
        LAMP = 134217728,
        
        [CustomDisplayNameAttribute("MSGMENU")]
        MSGMENU = 67108864,
        
        [CustomDisplayNameAttribute("MSGTASK")]
        MSGTASK = 33554432,
        
        [CustomDisplayNameAttribute("MANIO")]
        MANIO = 16777216,
        
        [CustomDisplayNameAttribute("LIST_CLEAR")]
        LIST_CLEAR = 8388608,
        
        [CustomDisplayNameAttribute("LIST_SHOW")]
        LIST_SHOW = 4194304,
        
        [CustomDisplayNameAttribute("LIST_HIDE")]
        LIST_HIDE = 2097152,
        
        [CustomDisplayNameAttribute("PROGRAM")]
        PROGRAM = 1048576,
        
        [CustomDisplayNameAttribute("FILE_SELECT")]
        FILE_SELECT = 524288,
        
        /// <summary>
        /// The six button layouts take 0 to 5, which fit in the lowest three bits. Read them with
        /// (value &amp; 7) and compare for equality; OKONLY is 0 and has no bit of its own.
        /// </summary>
        [CustomDisplayNameAttribute("MSGBOX_BUTTONS_OKONLY")]
        MSGBOX_BUTTONS_OKONLY = 0,
        
        [CustomDisplayNameAttribute("MSGBOX_BUTTONS_OKCANCEL")]
        MSGBOX_BUTTONS_OKCANCEL = 1,
        
        [CustomDisplayNameAttribute("MSGBOX_BUTTONS_ABORTRETRYIGNORE")]
        MSGBOX_BUTTONS_ABORTRETRYIGNORE = 2,
        
        [CustomDisplayNameAttribute("MSGBOX_BUTTONS_YESNOCANCEL")]
        MSGBOX_BUTTONS_YESNOCANCEL = 3,
        
        [CustomDisplayNameAttribute("MSGBOX_BUTTONS_YESNO")]
        MSGBOX_BUTTONS_YESNO = 4,
        
        [CustomDisplayNameAttribute("MSGBOX_BUTTONS_RETRYCANCEL")]
        MSGBOX_BUTTONS_RETRYCANCEL = 5,
        
        /// <summary>
        /// MSGBOX_ICON_EXCLAMATION is 48, which is 16 | 32, so a bit test for CRITICAL (16) or
        /// QUESTION (32) is also true for EXCLAMATION. Mask the icon field with 112 and compare the
        /// whole value instead.
        /// </summary>
        [CustomDisplayNameAttribute("MSGBOX_ICON_CRITICAL")]
        MSGBOX_ICON_CRITICAL = 16,
        
        [CustomDisplayNameAttribute("MSGBOX_ICON_QUESTION")]
        MSGBOX_ICON_QUESTION = 32,
        
        [CustomDisplayNameAttribute("MSGBOX_ICON_EXCLAMATION")]
        MSGBOX_ICON_EXCLAMATION = 48,
        
        [CustomDisplayNameAttribute("MSGBOX_ICON_INFORMATION")]
        MSGBOX_ICON_INFORMATION = 64,
        
        /// <summary>
        /// Default button 1 is 0, so a value with neither 256 nor 512 set already selects the first
        /// button.
        /// </summary>
        [CustomDisplayNameAttribute("MSGBOX_DEFAULT_BUTTON_1")]
        MSGBOX_DEFAULT_BUTTON_1 = 0,
        
        [CustomDisplayNameAttribute("MSGBOX_DEFAULT_BUTTON_2")]
        MSGBOX_DEFAULT_BUTTON_2 = 256,
        
        [CustomDisplayNameAttribute("MSGBOX_DEFAULT_BUTTON_3")]
        MSGBOX_DEFAULT_BUTTON_3 = 512,
        
        /// <summary>
        /// These result codes reuse 1 to 7 from the button layouts. MSGBOX_OK_BUTTON equals
        /// MSGBOX_BUTTONS_OKCANCEL, for example, so a returned result and a layout request are only
        /// told apart by context.
        /// </summary>
        [CustomDisplayNameAttribute("MSGBOX_OK_BUTTON")]
        MSGBOX_OK_BUTTON = 1,
        
        [CustomDisplayNameAttribute("MSGBOX_CANCEL_BUTTON")]
        MSGBOX_CANCEL_BUTTON = 2,
        
        [CustomDisplayNameAttribute("MSGBOX_ABORT_BUTTON")]
        MSGBOX_ABORT_BUTTON = 3,
        
        [CustomDisplayNameAttribute("MSGBOX_RETRY_BUTTON")]
        MSGBOX_RETRY_BUTTON = 4,
        
        [CustomDisplayNameAttribute("MSGBOX_IGNORE_BUTTON")]
        MSGBOX_IGNORE_BUTTON = 5,
        
        [CustomDisplayNameAttribute("MSGBOX_YES_BUTTON")]
        MSGBOX_YES_BUTTON = 6,
        
        [CustomDisplayNameAttribute("MSGBOX_NO_BUTTON")]
        MSGBOX_NO_BUTTON = 7,
        
        /// <summary>
        /// MSGINPUT_INTEGER shares 2^23 with LIST_CLEAR, and MSGINPUT_STRING shares 2^22 with
        /// LIST_SHOW; the same bit means different things depending on the group bit beside it.
        /// </summary>
        [CustomDisplayNameAttribute("MSGINPUT_INTEGER")]
        MSGINPUT_INTEGER = 8388608,
        
        [CustomDisplayNameAttribute("MSGINPUT_STRING")]
        MSGINPUT_STRING = 4194304,
        
        /// <summary>
        /// Each menu action already includes the MSGMENU bit: MSGMENU_ADD = 67108864 + 8388608,
        /// SHOW = 67108864 + 4194304 and REMOVE = 67108864 + 2097152. OR-ing MSGMENU onto them
        /// again changes nothing.
        /// </summary>
        [CustomDisplayNameAttribute("MSGMENU_ADD")]
        MSGMENU_ADD = 75497472,
        
        [CustomDisplayNameAttribute("MSGMENU_SHOW")]
        MSGMENU_SHOW = 71303168,
        
        [CustomDisplayNameAttribute("MSGMENU_REMOVE")]
        MSGMENU_REMOVE = 69206016,
        
        /// <summary>
        /// ABORT, RESET and EXECUTE are bits 4, 5 and 6. FORCE_EXECUTE is 112, all three together,
        /// so a bit test for any one of them is also true for FORCE_EXECUTE.
        /// </summary>
        [CustomDisplayNameAttribute("MSGPROGRAM_ABORT")]
        MSGPROGRAM_ABORT = 16,
        
        [CustomDisplayNameAttribute("MSGPROGRAM_RESET")]
        MSGPROGRAM_RESET = 32,
        
        [CustomDisplayNameAttribute("MSGPROGRAM_EXECUTE")]
        MSGPROGRAM_EXECUTE = 64,
        
        [CustomDisplayNameAttribute("MSGPROGRAM_FORCE_EXECUTE")]
        MSGPROGRAM_FORCE_EXECUTE = 112,
        
        /// <summary>
        /// OPEN is 0 and SAVE is 1, so the selection is the lowest bit alone, and a value with no
        /// bit 0 set is an open request.
        /// </summary>
        [CustomDisplayNameAttribute("MSGFILESELECT_OPEN")]
        MSGFILESELECT_OPEN = 0,
        
        [CustomDisplayNameAttribute("MSGFILESELECT_SAVE")]
        MSGFILESELECT_SAVE = 1,
    }
    
    /// <summary>
    /// Three independent groups share this enum and overlap in value. STAT_NOT_ALLOCATED, MODE_OFF
    /// and POINT_LINEAR are all 0, and STAT_COEFFS_DONE and MODE_MAX are both 4. A raw integer is
    /// therefore read according to which group the caller expects.
    /// </summary>
    internal enum Camming : int {
        
        /// <summary>
        /// The status values other than 0 are single bits (1, 2, 4, 8), so a status can hold, for
        /// example, STAT_ALLOCATED | STAT_IN_USE = 9 and be tested bit by bit.
        /// </summary>
        [CustomDisplayNameAttribute("STAT_NOT_ALLOCATED")]
        STAT_NOT_ALLOCATED = 0,
        
        [CustomDisplayNameAttribute("STAT_ALLOCATED")]
        STAT_ALLOCATED = 1,
        
        [CustomDisplayNameAttribute("STAT_COEFFS_BUSY")]
        STAT_COEFFS_BUSY = 2,
        
        [CustomDisplayNameAttribute("STAT_COEFFS_DONE")]
        STAT_COEFFS_DONE = 4,
        
        [CustomDisplayNameAttribute("STAT_IN_USE")]
        STAT_IN_USE = 8,
        
        /// <summary>
        /// The modes are sequential 0 to 3. MODE_MAX = 4 equals the number of modes before it, so a
        /// valid mode m satisfies 0 &lt;= m &lt; MODE_MAX.
        /// </summary>
        [CustomDisplayNameAttribute("MODE_OFF")]
        MODE_OFF = 0,
        
        [CustomDisplayNameAttribute("MODE_RELATIVE")]
        MODE_RELATIVE = 1,
        
        [CustomDisplayNameAttribute("MODE_ABSOLUTE")]
        MODE_ABSOLUTE = 2,
        
        [CustomDisplayNameAttribute("MODE_VELOCITY")]
        MODE_VELOCITY = 3,
        
        [CustomDisplayNameAttribute("MODE_MAX")]
        MODE_MAX = 4,
        
        /// <summary>
        /// POINT_MAX = 2 follows the same pattern: the point types listed before it are 0 and 1, so
        /// a valid type p satisfies 0 &lt;= p &lt; POINT_MAX.
        /// </summary>
        [CustomDisplayNameAttribute("POINT_LINEAR")]
        POINT_LINEAR = 0,
        
        [CustomDisplayNameAttribute("POINT_CUBIC")]
        POINT_CUBIC = 1,
        
        [CustomDisplayNameAttribute("POINT_MAX")]
        POINT_MAX = 2,
    }
}
