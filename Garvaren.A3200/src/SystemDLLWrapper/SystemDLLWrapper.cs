/*
 * Declares the internal value sets and fixed-layout structures used when exchanging data with a
 * native motion-control library. These cover numeric codes for initialization states, math and
 * comparison operators, pointer kinds, registry items and size limits, plus one location enum per
 * error category that numbers the points where that error can arise. The three structs set their
 * unmanaged byte layout through field order, StructLayout packing and MarshalAs sizes. None of the
 * types holds state or calls anything: other code casts raw integers to and from the enums and
 * marshals the structs across the interop boundary. The Doxygen cond block around them keeps them
 * out of generated documentation unless INTERNAL is enabled.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    /// @cond INTERNAL
    internal enum Init
    {
        /// <summary>
        /// Two separate code sets share this enum: the SYSTEM_ pair uses 0 and 1, and the
        /// ERROR_STATE_ run counts 0 through 21. SYSTEM_INITIALIZED equals ERROR_STATE_NO_ERROR
        /// (both 0), and SYSTEM_NOT_INITIALIZED equals ERROR_STATE_NOT_CONNECTED (both 1). Equality
        /// tests therefore cannot tell each pair apart, and Enum.ToString on 0 or 1 may return
        /// either name, so compare against the member from the group the raw value came from.
        /// </summary>
        [CustomDisplayName("SYSTEM_INITIALIZED")]SYSTEM_INITIALIZED = 0,
        [CustomDisplayName("SYSTEM_NOT_INITIALIZED")]SYSTEM_NOT_INITIALIZED = 1,
        /// <summary>
        /// The ERROR_STATE_ values run from 0 to 21 with no gaps, so each raw state from 2 upward
        /// maps to exactly one name; for example, a raw 5 casts to ERROR_STATE_MCONF_ACCESS.
        /// </summary>
        [CustomDisplayName("ERROR_STATE_NO_ERROR")]ERROR_STATE_NO_ERROR = 0,
        [CustomDisplayName("ERROR_STATE_NOT_CONNECTED")]ERROR_STATE_NOT_CONNECTED = 1,
        [CustomDisplayName("ERROR_STATE_EVENT_START")]ERROR_STATE_EVENT_START = 2,
        [CustomDisplayName("ERROR_STATE_START_SMC")]ERROR_STATE_START_SMC = 3,
        [CustomDisplayName("ERROR_STATE_RESET_SMC")]ERROR_STATE_RESET_SMC = 4,
        [CustomDisplayName("ERROR_STATE_MCONF_ACCESS")]ERROR_STATE_MCONF_ACCESS = 5,
        [CustomDisplayName("ERROR_STATE_GET_SMC_DATA")]ERROR_STATE_GET_SMC_DATA = 6,
        [CustomDisplayName("ERROR_STATE_SYSTEM_PARM")]ERROR_STATE_SYSTEM_PARM = 7,
        [CustomDisplayName("ERROR_STATE_AXIS_PARM")]ERROR_STATE_AXIS_PARM = 8,
        [CustomDisplayName("ERROR_STATE_TASK_PARM")]ERROR_STATE_TASK_PARM = 9,
        [CustomDisplayName("ERROR_STATE_AXIS_CAL_1D")]ERROR_STATE_AXIS_CAL_1D = 10,
        [CustomDisplayName("ERROR_STATE_GAIN_CAL")]ERROR_STATE_GAIN_CAL = 11,
        [CustomDisplayName("ERROR_STATE_AXIS_CAL_2D")]ERROR_STATE_AXIS_CAL_2D = 12,
        [CustomDisplayName("ERROR_STATE_AXIS_CAL_GALVO_2D")]ERROR_STATE_AXIS_CAL_GALVO_2D = 13,
        [CustomDisplayName("ERROR_STATE_AXIS_CAL_GALVO_GCAL")]ERROR_STATE_AXIS_CAL_GALVO_GCAL = 14,
        [CustomDisplayName("ERROR_STATE_AXIS_CAL_GALVO_POWERCORRECTION")]ERROR_STATE_AXIS_CAL_GALVO_POWERCORRECTION = 15,
        [CustomDisplayName("ERROR_STATE_TOOL_TABLE")]ERROR_STATE_TOOL_TABLE = 16,
        [CustomDisplayName("ERROR_STATE_FIELDBUS")]ERROR_STATE_FIELDBUS = 17,
        [CustomDisplayName("ERROR_STATE_PARAMETERS_DONE")]ERROR_STATE_PARAMETERS_DONE = 18,
        [CustomDisplayName("ERROR_STATE_DRIVE_INFO")]ERROR_STATE_DRIVE_INFO = 19,
        [CustomDisplayName("ERROR_STATE_PROGRAM_AUTOMATION")]ERROR_STATE_PROGRAM_AUTOMATION = 20,
        [CustomDisplayName("ERROR_STATE_EVENT_END")]ERROR_STATE_EVENT_END = 21,
    }
    
    /// <summary>
    /// This and each later ErrorLocation enum numbers the points where one error category can be
    /// raised. Every one of them starts at 1, so default(T), which is 0, matches no member, and an
    /// unset field of such a type prints as "0" from ToString.
    /// </summary>
    internal enum InitializationErrorErrorLocation
    {
        /// <summary>
        /// The digit in a member name is not its value: InitTaskEngineFail3 is 2 and
        /// InitTaskEngineFail4 is 3, so match on the member itself, never on the digit in its text.
        /// </summary>
        InitTaskEngineFail1 = 1,
        InitTaskEngineFail3 = 2,
        InitTaskEngineFail4 = 3,
        EventSMCStartedFailed = 4,
    }
    /// <summary>
    /// Values run from 1 to 48 with no gaps, so a raw code in that range always casts to a named
    /// member and Enum.IsDefined is false only outside it.
    /// </summary>
    internal enum InvalidArgumentErrorLocation
    {
        InvalidTask = 1,
        InvalidPtrType = 2,
        InvalidPtrNum = 3,
        InvalidPtrOffset = 4,
        InvalidPtrIndex = 5,
        InvalidParm = 6,
        InvalidQueueCodeType = 7,
        InvalidProgHandle = 8,
        InvalidNumLines = 9,
        InvalidQueueSize = 10,
        InvalidLineIndex = 11,
        InvalidLabel = 12,
        InvalidCsParm = 13,
        InvalidPhysAxis = 14,
        InvalidSpindle = 15,
        InvalidSpindleType = 16,
        InvalidRotationAxes = 17,
        InvalidRThetaAxes = 18,
        InvalidCutterPhysAxis = 19,
        InvalidCircularOffset = 20,
        InvalidCircularTarget = 21,
        InvalidNormalcyPhysAxis = 22,
        InvalidHandwheelMode = 23,
        InvalidReturnType = 24,
        InvalidPriorityLevel = 25,
        InvalidCornerRoundParam = 26,
        InvalidJoystickAxisgroup = 27,
        ValueOutOfRange = 28,
        ValueNotInteger = 29,
        IndexNotInteger = 30,
        InternalInvalidCtrlCode = 31,
        ArgumentOutOfRange = 32,
        GlobalVarIndexOutOfRange = 33,
        ValueNotPositive = 34,
        MissingCommandArgument = 35,
        PsoBadArgument = 36,
        InvalidPacketIndex = 37,
        InvalidStatusItem = 38,
        TimerIndexBad = 39,
        ZeroCountsPerUserUnit = 40,
        PsowBadRange = 41,
        InvalidOperation = 42,
        InvalidTypeCast = 43,
        InvalidAxisOperation = 44,
        IndexNot32Bits = 45,
        MaskNotSizeOfOne = 46,
        InvalidStatusItemFast = 47,
        DuplicateAxis = 48,
    }
    
    /// <summary>
    /// The values run from 1 to 6 with no gaps, so a raw code of 7 or more, or 0, has no name.
    /// </summary>
    internal enum InvalidIOArgumentErrorLocation
    {
        InvalidIOInputNum = 1,
        InvalidIOOutputNum = 2,
        InvalidIOInputType = 3,
        OutputTypeNone = 4,
        NoIOMemAlloc = 5,
        InvalidPortIOAxis = 6,
    }
    internal enum InvalidInternalArgumentErrorLocation
    {
        InvalidIntLibPointerType = 1,
        InvalidIntLibMathDblType = 2,
        InvalidIntLibMathStrType = 3,
        InvalidIntLibMotionType = 4,
        InvalidIntLibCondType = 5,
        InvalidIntDataType = 6,
        InvalidIntMathDblType = 7,
        InvalidIntMathStrType = 8,
        InvalidIntProgType = 9,
        InvalidIntCodeType = 10,
        InvalidIntLabelIndex = 11,
        InvalidIntMathList = 12,
        InvalidIntCondType = 13,
        InvalidIntDblToStrCount = 14,
        InvalidIntPointerIndexType = 15,
        InvalidIntMonitorIndex = 16,
        InvalidIntOnGoSubIndex = 17,
        ArcReadjustmentFailure = 18,
        CutterRadiusDoubleCheckFailure = 19,
        ArcIntersectionError = 20,
        InvalidInterruptReturnType = 21,
    }
    /// <summary>
    /// The library-level names here echo some entries in InvalidArgumentErrorLocation, but their
    /// numbers differ: InvalidLibTask is 1 while InvalidTask is also 1, yet InvalidLibPhysAxis is 7
    /// against InvalidPhysAxis at 14. Convert between the two sets by name, not by casting the
    /// integer.
    /// </summary>
    internal enum InvalidLibraryArgumentErrorLocation
    {
        InvalidLibTask = 1,
        InvalidLibCodeType = 2,
        InvalidLibCoordSystem = 3,
        InvalidLibMotionTypeMode = 4,
        InvalidLibArgument = 5,
        InvalidLibCsParm = 6,
        InvalidLibPhysAxis = 7,
        InvalidLibSpindle = 8,
        InvalidLibSpindleType = 9,
        InvalidLibPassedPointer = 10,
        StatusInvalidDataItem = 11,
        StatusInvalidIndex = 12,
        InvalidProgAutoType = 13,
        ReturnValueExpected = 14,
    }
    internal enum InvalidParameterFileFormatErrorLocation
    {
        ParameterFileErrorLoadingFile = 1,
        ParameterFileMissingParametersSection = 2,
        ParameterFileMissingAxesSection = 3,
        ParameterFileMissingAxisSection = 4,
        ParameterFileMissingControllerSection = 5,
        ParameterFileMissingTasksSection = 6,
        ParameterFileMissingTaskSection = 7,
        ParameterFileEmptyValue = 8,
        ParameterFileMissingConfigurationSection = 9,
        ParameterFileMissingDataSection = 10,
        ParameterFileMissingCompatibleVersionSection = 11,
        ParameterFileUnsupportedVersion = 12,
    }
    internal enum IsochronousCommunicationErrorErrorLocation
    {
        TxEventTimeout = 1,
        RxEventTimeout = 2,
        RxEventAllTimeout = 3,
    }
    /// <summary>
    /// Sequential layout with Pack = 4 places dwNodeMask at offset 0 and the node records right
    /// after it at offset 4. Each node record takes 312 bytes, so the whole struct is 4 + 32 × 312
    /// = 9988 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct LOADER_IDENTIFY
    {
        public int dwNodeMask;
        /// <summary>
        /// ByValArray embeds exactly 32 node records inline instead of a pointer. When the struct
        /// is marshaled to native memory, the managed array must hold exactly 32 elements, or
        /// marshaling throws instead of padding or truncating.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public LOADER_IDENTIFYNodes[] Nodes;
    }
    /// <summary>
    /// Fourteen 4-byte ints take 56 bytes and the inline name adds 255, giving 311. The struct's
    /// alignment of 4 pads each record to 312 bytes, so every entry in LOADER_IDENTIFY.Nodes starts
    /// on a 4-byte boundary. Adding or reordering fields changes every offset that native code
    /// reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct LOADER_IDENTIFYNodes
    {
        public int dwCommChannel;
        public int dwBackplaneSlot;
        public int dwFinalJobNumber;
        public int dwPortNumber;
        public int dwFinalUnitNumber;
        public int dwNumChannels;
        public int dwVersionMajor;
        public int dwVersionMinor;
        public int dwVersionPatch;
        public int dwVersionBuild;
        public int dwMainBoardRevision;
        public int dwExpansionBoardRevision;
        public int dwAmplifierBoardRevision;
        public int dwDriveType;
        /// <summary>
        /// StructLayout defaults to the Ansi character set here, so this is a fixed 255-byte
        /// buffer. The count includes the terminating null, so a longer managed string is truncated
        /// to 254 characters when marshaled to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string szDriveName;
    }
    /// <summary>
    /// Values run from 1 to 18 with no gaps. The wait and registration members here (11 to 17)
    /// appear under the same names at 1 to 7 in LibraryEventErrorErrorLocation.
    /// </summary>
    internal enum LibraryCallbackErrorErrorLocation
    {
        CallbackNoSuchBlob = 1,
        CallbackHeaderNoRoom = 2,
        CallbackContainerNoRoom = 3,
        CallbackValueInvalid = 4,
        CallbackInvalidArgType = 5,
        CallbackDoubleExpected = 6,
        CallbackDWORDExpected = 7,
        CallbackStringExpected = 8,
        CallbackFormatInvalid = 9,
        CallbackPointerExpected = 10,
        CallbackNotRegistered = 11,
        CallbackMaxReg = 12,
        CallbackRegAgain = 13,
        CallbackWaitTimeout = 14,
        CallbackWaitFailed = 15,
        CallbackNotFound = 16,
        CallbackWaitCancel = 17,
        CallbackInvalidArguments = 18,
    }
    internal enum LibraryCommunicationsErrorErrorLocation
    {
        ResponseEventError = 1,
        CommandEventError = 2,
    }
    /// <summary>
    /// These names parallel CallbackNotRegistered through CallbackWaitCancel, but
    /// EventNotRegistered is 1 where CallbackNotRegistered is 11. Casting a value from one enum to
    /// the other therefore lands on an unrelated member.
    /// </summary>
    internal enum LibraryEventErrorErrorLocation
    {
        EventNotRegistered = 1,
        EventMaxReg = 2,
        EventRegAgain = 3,
        EventWaitTimeout = 4,
        EventWaitFailed = 5,
        EventNotFound = 6,
        EventWaitCancel = 7,
    }
    internal enum LicensingErrorErrorLocation
    {
        LicensingNotActivated = 1,
    }
    internal enum MachineConfigurationErrorLocation
    {
        InvalidMachineConfigurationPointer = 1,
        InvalidMachineConfigurationFile = 2,
        ErrorSavingMachineConfigurationFile = 3,
        ErrorOpeningMachineConfigurationFile = 4,
        DuplicateEntry = 5,
    }
    /// <summary>
    /// Unlike the ErrorLocation enums this set starts at 0, so default(MasterSlave) is CMD_POSFDBK
    /// rather than an unnamed value.
    /// </summary>
    internal enum MasterSlave
    {
        [CustomDisplayName("CMD_POSFDBK")]CMD_POSFDBK = 0,
        [CustomDisplayName("CMD_POSCMD")]CMD_POSCMD = 1,
        [CustomDisplayName("CMD_EXTPOS")]CMD_EXTPOS = 2,
    }
    internal enum MasterSlaveConfigurationErrorLocation
    {
        DriveMotionUpdateRateMismatch = 1,
        MasterOrSlaveCannotbeGantrySlave = 2,
        GearInvalidMasterAxis = 3,
        GearCircularReference = 4,
    }
    internal enum MathErrorErrorLocation
    {
        DomainError = 1,
        RangeError = 2,
        UnknownMathError = 3,
    }
    /// <summary>
    /// Arithmetic, logical and bitwise codes occupy 2 to 19, and comparison codes occupy 24 to 29.
    /// Values 0, 1 and 20 to 23 have no member, so a value cast from them prints as a bare number,
    /// Enum.IsDefined returns false, and default(MathOperators) is also unnamed.
    /// </summary>
    internal enum MathOperators
    {
        [CustomDisplayName("MATHDBLTYPE_ADD")]MATHDBLTYPE_ADD = 2,
        [CustomDisplayName("MATHDBLTYPE_SUBTRACT")]MATHDBLTYPE_SUBTRACT = 3,
        [CustomDisplayName("MATHDBLTYPE_MULTIPLY")]MATHDBLTYPE_MULTIPLY = 4,
        [CustomDisplayName("MATHDBLTYPE_DIVIDE")]MATHDBLTYPE_DIVIDE = 5,
        [CustomDisplayName("MATHDBLTYPE_POWER")]MATHDBLTYPE_POWER = 6,
        [CustomDisplayName("MATHDBLTYPE_MOD")]MATHDBLTYPE_MOD = 7,
        [CustomDisplayName("MATHDBLTYPE_LOG_AND")]MATHDBLTYPE_LOG_AND = 8,
        [CustomDisplayName("MATHDBLTYPE_LOG_OR")]MATHDBLTYPE_LOG_OR = 9,
        [CustomDisplayName("MATHDBLTYPE_LOG_NAND")]MATHDBLTYPE_LOG_NAND = 10,
        [CustomDisplayName("MATHDBLTYPE_LOG_NOR")]MATHDBLTYPE_LOG_NOR = 11,
        [CustomDisplayName("MATHDBLTYPE_BIT_AND")]MATHDBLTYPE_BIT_AND = 12,
        [CustomDisplayName("MATHDBLTYPE_BIT_OR")]MATHDBLTYPE_BIT_OR = 13,
        [CustomDisplayName("MATHDBLTYPE_BIT_XOR")]MATHDBLTYPE_BIT_XOR = 14,
        [CustomDisplayName("MATHDBLTYPE_BIT_SHIFT_LEFT")]MATHDBLTYPE_BIT_SHIFT_LEFT = 15,
        [CustomDisplayName("MATHDBLTYPE_BIT_SHIFT_RIGHT")]MATHDBLTYPE_BIT_SHIFT_RIGHT = 16,
        [CustomDisplayName("MATHDBLTYPE_BIT_NAND")]MATHDBLTYPE_BIT_NAND = 17,
        [CustomDisplayName("MATHDBLTYPE_BIT_NOR")]MATHDBLTYPE_BIT_NOR = 18,
        [CustomDisplayName("MATHDBLTYPE_BIT_NXOR")]MATHDBLTYPE_BIT_NXOR = 19,
        /// <summary>
        /// The CONDTYPE_ block starts at 24, four past the last MATHDBLTYPE_ code. Code can tell
        /// the two groups apart by value range: anything from 24 up is a comparison.
        /// </summary>
        [CustomDisplayName("CONDTYPE_EQUAL")]CONDTYPE_EQUAL = 24,
        [CustomDisplayName("CONDTYPE_NOT_EQUAL")]CONDTYPE_NOT_EQUAL = 25,
        [CustomDisplayName("CONDTYPE_GREATER")]CONDTYPE_GREATER = 26,
        [CustomDisplayName("CONDTYPE_GREATER_EQUAL")]CONDTYPE_GREATER_EQUAL = 27,
        [CustomDisplayName("CONDTYPE_LESS")]CONDTYPE_LESS = 28,
        [CustomDisplayName("CONDTYPE_LESS_EQUAL")]CONDTYPE_LESS_EQUAL = 29,
    }
    internal enum MinimumMaximum
    {
        /// <summary>
        /// Several members share a value. AXES, NAME_LEN, TOOL_NAME_LEN and TASKS are all 32,
        /// TEXT_LEN and REG_SZ_SIZE are both 255, and both FIELDBUS_ members are 2. A raw number
        /// therefore cannot be turned back into one specific name, so read these limits by member
        /// and never by parsing ToString output.
        /// </summary>
        [CustomDisplayName("DRIVE_MODBUS_MAX_NUM")]DRIVE_MODBUS_MAX_NUM = 65535,
        [CustomDisplayName("AXES")]AXES = 32,
        /// <summary>
        /// This matches the SizeConst literal on LOADER_IDENTIFYNodes.szDriveName, but that
        /// attribute does not refer to this member, so changing one leaves the other as it was.
        /// </summary>
        [CustomDisplayName("TEXT_LEN")]TEXT_LEN = 255,
        [CustomDisplayName("STRING_DATA_LEN")]STRING_DATA_LEN = 188,
        [CustomDisplayName("NAME_LEN")]NAME_LEN = 32,
        [CustomDisplayName("NUMBUFF")]NUMBUFF = 64,
        [CustomDisplayName("REG_SZ_SIZE")]REG_SZ_SIZE = 255,
        [CustomDisplayName("TOOL_NAME_LEN")]TOOL_NAME_LEN = 32,
        [CustomDisplayName("DECODED_TEXT_LINE_LEN")]DECODED_TEXT_LINE_LEN = 4096,
        [CustomDisplayName("TASKS")]TASKS = 32,
        [CustomDisplayName("TASKS_RESTRICTED")]TASKS_RESTRICTED = 5,
        [CustomDisplayName("VIRT_BINARY_BITS")]VIRT_BINARY_BITS = 2048,
        [CustomDisplayName("VIRT_REGISTERS")]VIRT_REGISTERS = 896,
        [CustomDisplayName("MAX_PROGRAMS")]MAX_PROGRAMS = 100,
        [CustomDisplayName("FIELDBUS_CONFIG_FILE_COUNT")]FIELDBUS_CONFIG_FILE_COUNT = 2,
        [CustomDisplayName("FIELDBUS_HILSCHER_DEVICES")]FIELDBUS_HILSCHER_DEVICES = 2,
    }
    internal enum MonitorErrorErrorLocation
    {
        MonitorDataFull = 1,
        MonitorError = 2,
    }
    internal enum MotionActiveErrorLocation
    {
        AxisAlreadyProfiling = 1,
        AxisAlreadyHoming = 2,
        AxisAlreadyDriving = 3,
        AxisAlreadySmcJogging = 4,
        AxisAlreadyInMotion = 5,
        AxisAlreadySynced = 6,
        SpindleActive = 7,
        RotationActive = 8,
        RThetaActive = 9,
        CutterActive = 10,
        NormalcyActive = 11,
        DuplicateMotionAxis = 12,
        CornerRoundingActive = 13,
        AxisAlreadyFeedheld = 14,
        AxisAlreadyEnabling = 15,
    }
    internal enum MotionErrorErrorLocation
    {
        MotionTypeError2 = 1,
        MotionTypeError3 = 2,
        MotionTypeError4 = 3,
        MotionTypeErrorBezierStart = 4,
        MotionTypeErrorBezierAbsolute = 5,
    }
    internal enum MoveTargetViolatesSoftwareLimitErrorLocation
    {
        PastSoftwareCwLimit = 1,
        PastSoftwareCcwLimit = 2,
    }
    internal enum NetworkSocketErrorErrorLocation
    {
        NetworkSocket_TimeoutOccurred = 1,
        NetworkSocket_ConnectionDoesNotExist = 2,
        NetworkSocket_InvalidArgument = 3,
        NetworkSocket_RemoteEndDisconnected = 4,
        NetworkSocket_InvalidFormat = 5,
        NetworkSocket_OperationCanceled = 6,
    }
    /// <summary>
    /// Value 2 has no member, so NormNotActive is 3 even though it is the second entry. A raw 2
    /// casts to an unnamed value.
    /// </summary>
    internal enum NormalcyErrorErrorLocation
    {
        RotNormCoordPlaneMismatch = 1,
        NormNotActive = 3,
        NormalcyRolloverCountsZero = 4,
    }
    internal enum NotConnectedErrorLocation
    {
        HAerCtrl = 1,
        NotOpened = 2,
    }
    internal enum OnGoSubErrorErrorLocation
    {
        OnGoSubDataFull = 1,
        OnGoSubError = 2,
    }
    internal enum OscillateCommandArgumentIncorrectErrorLocation
    {
        DistanceArgument = 1,
        FrequencyArgument = 2,
        CyclesArgument = 3,
        NumIterationsArgument = 4,
    }
    internal enum PCICardErrorErrorLocation
    {
        PciNoCardFound = 1,
        PciInvalidCard = 2,
        PciMaxCards = 3,
        PciCardNotOpened = 4,
        PciNoResources = 5,
        PciInvalidResource = 6,
        PciMemmapError = 7,
    }
    /// <summary>
    /// Codes 11, 13 and 17 have no member, so the list cannot be treated as a dense index. A raw
    /// 13, for example, prints as "13" and fails Enum.IsDefined.
    /// </summary>
    internal enum PCModbusErrorErrorLocation
    {
        RTEnetCreateMutex = 1,
        RTEnetRegSizeInvalid = 2,
        RTEnetMalloc = 3,
        RTEnetNoRegs = 4,
        RTEnetMutexTimeout = 5,
        RTEnetSend = 6,
        RTEnetReceive = 7,
        RTEnetInitReceive = 8,
        RTEnetInvalidAddress = 9,
        RTEnetInvalidConnection = 10,
        RTEnetInvalidRegister = 12,
        RTEnetInvalidPointer = 14,
        RTEnetNotInitialized = 15,
        RTEnetBufferTooSmall = 16,
        ModbusRegReadOnly = 18,
        ModbusTooManySlaves = 19,
        ModbusTooManyMasters = 20,
    }
    /// <summary>
    /// Two doubles with Pack = 8 give a 16-byte record, with x at offset 0 and y at offset 8 in
    /// declaration order. Swapping the fields would swap the coordinates that native code sees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct POINT2D
    {
        public double x;
        public double y;
    }
    internal enum PiezoErrorErrorLocation
    {
        PiezoInvalidDriveType = 1,
    }
    internal enum ProfileErrorErrorLocation
    {
        ProfileProblem8 = 1,
    }
    internal enum ProfileQueueErrorErrorLocation
    {
        ProfileQueueEmpty = 1,
        ProfileQueueBadSize = 2,
        ProfileQueueCannotAllocate = 3,
        ProfileQueueCannotModify = 4,
    }
    internal enum ProgramErrorErrorLocation
    {
        ProgramOpcodeNosuch = 1,
        ProgramInvalidAxisMask = 2,
        CannotExecuteArrayReadFast = 3,
        CannotPerformQCommand = 4,
        CannotPerformFiber = 5,
        CannotExecuteArrayReadFast2 = 6,
        CannotExecuteFiberWaitMode = 7,
        CannotExecuteFiberCutterCorner = 8,
        CannotExecuteFiberNormalcy = 9,
    }
    /// <summary>
    /// Codes 13 and 17 have no member, so ProgramLabelFull is 14 and ProgramLastLineIndex is 18
    /// even though they directly follow 12 and 16 in the list.
    /// </summary>
    internal enum ProgramLoadingErrorErrorLocation
    {
        ProgramAssociated = 1,
        ProgramNotAssociated = 2,
        ProgramNotActive = 3,
        ProgramAssociated2 = 4,
        ImmediateAlreadyExecuting = 5,
        InvalidExecuteMode = 6,
        ProgramNameExists = 7,
        ProgramListFull = 8,
        ProgramNotAllocated = 9,
        ProgramLoadNotComplete = 10,
        ProgramCodeFull = 11,
        ProgramCodeOverflow = 12,
        ProgramLabelFull = 14,
        ProgramQueueAssociated = 15,
        ProgramQueueJumpOutOfRange = 16,
        ProgramLastLineIndex = 18,
        WrongTaskState = 19,
        ImmediateCannotExecute = 20,
        ImmediateQueueCannotExecute = 21,
        ImmediateRestrictsProgram = 22,
        ImmediateFailedToExecute = 23,
        ThreadCreateFailed = 24,
        LPThreadRunning = 25,
        ImmediateTooManyLines = 26,
        TaskIsStopping = 27,
    }
    internal enum ProgramTimeoutErrorLocation
    {
        WaitMoveTimeout = 1,
        WaitQueueTimeout = 2,
        WaitTimeout = 3,
        WaitDoneTimeout = 4,
        WaitPauseTimeout = 5,
        WaitStopTimeout = 6,
    }
    /// <summary>
    /// Value 3 has no member, so PsoInvalidAxis is 4 even though it is the third entry.
    /// </summary>
    internal enum PsoErrorErrorLocation
    {
        PsoNotIssued = 1,
        EncoderMeshFull = 2,
        PsoInvalidAxis = 4,
        EncoderMeshLocked = 5,
    }
    /// <summary>
    /// This set starts at NULL = 0, so default(PtrType) is NULL. Codes 4 and 36 have no member, and
    /// the remaining codes run without gaps up to AxisMaskCast at 63.
    /// </summary>
    internal enum PtrType
    {
        [CustomDisplayName("NULL")]NULL = 0,
        [CustomDisplayName("CSP_CSPARM_VAR")]CSP_CSPARM_VAR = 1,
        [CustomDisplayName("APT_GLOBAL_VAR")]APT_GLOBAL_VAR = 2,
        [CustomDisplayName("APT_TASK_VAR")]APT_TASK_VAR = 3,
        [CustomDisplayName("STR_GLOBAL_VAR")]STR_GLOBAL_VAR = 5,
        [CustomDisplayName("STR_TASK_VAR")]STR_TASK_VAR = 6,
        [CustomDisplayName("STR_PROGRAM_VAR")]STR_PROGRAM_VAR = 7,
        [CustomDisplayName("DBL_GLOBAL_VAR")]DBL_GLOBAL_VAR = 8,
        [CustomDisplayName("DBL_TASK_VAR")]DBL_TASK_VAR = 9,
        [CustomDisplayName("DBL_PROGRAM_VAR")]DBL_PROGRAM_VAR = 10,
        [CustomDisplayName("DBL_CSPARM_VAR")]DBL_CSPARM_VAR = 11,
        [CustomDisplayName("MASK_CSPARM_VAR")]MASK_CSPARM_VAR = 12,
        [CustomDisplayName("DBL_APT_GLOBAL_VAR")]DBL_APT_GLOBAL_VAR = 13,
        [CustomDisplayName("MASK_APT_GLOBAL_VAR")]MASK_APT_GLOBAL_VAR = 14,
        [CustomDisplayName("DBL_APT_TASK_VAR")]DBL_APT_TASK_VAR = 15,
        [CustomDisplayName("MASK_APT_TASK_VAR")]MASK_APT_TASK_VAR = 16,
        [CustomDisplayName("DBL_AXIS_PARM")]DBL_AXIS_PARM = 17,
        [CustomDisplayName("DBL_TASK_PARM")]DBL_TASK_PARM = 18,
        [CustomDisplayName("DBL_SYSTEM_PARM")]DBL_SYSTEM_PARM = 19,
        [CustomDisplayName("BYTE_BI_VIO")]BYTE_BI_VIO = 20,
        [CustomDisplayName("BYTE_BO_VIO")]BYTE_BO_VIO = 21,
        [CustomDisplayName("WORD_RI_VIO")]WORD_RI_VIO = 22,
        [CustomDisplayName("WORD_RO_VIO")]WORD_RO_VIO = 23,
        [CustomDisplayName("BYTE_DI_IO")]BYTE_DI_IO = 24,
        [CustomDisplayName("BYTE_DO_IO")]BYTE_DO_IO = 25,
        [CustomDisplayName("WORD_WI_IO")]WORD_WI_IO = 26,
        [CustomDisplayName("WORD_WO_IO")]WORD_WO_IO = 27,
        [CustomDisplayName("DBL_AI_IO")]DBL_AI_IO = 28,
        [CustomDisplayName("DBL_AO_IO")]DBL_AO_IO = 29,
        [CustomDisplayName("BYTE_PORT_IO")]BYTE_PORT_IO = 30,
        [CustomDisplayName("DBL_AXISSTAT_ITEM")]DBL_AXISSTAT_ITEM = 31,
        [CustomDisplayName("DBL_TASKSTAT_ITEM")]DBL_TASKSTAT_ITEM = 32,
        [CustomDisplayName("DBL_SYSTEMSTAT_ITEM")]DBL_SYSTEMSTAT_ITEM = 33,
        [CustomDisplayName("DBL_TASK_INFO_VAR")]DBL_TASK_INFO_VAR = 34,
        [CustomDisplayName("DBL_TASKINDEX_VAR")]DBL_TASKINDEX_VAR = 35,
        [CustomDisplayName("DBL_TASK_RETURN_VAR")]DBL_TASK_RETURN_VAR = 37,
        /// <summary>
        /// From 38 onward the names change from upper-case prefixes to mixed case. The values still
        /// continue one by one from DBL_TASK_RETURN_VAR at 37.
        /// </summary>
        [CustomDisplayName("FieldbusInput")]FieldbusInput = 38,
        [CustomDisplayName("FieldbusOutput")]FieldbusOutput = 39,
        [CustomDisplayName("Const_DWORD")]Const_DWORD = 40,
        [CustomDisplayName("Const_AxisIndex")]Const_AxisIndex = 41,
        [CustomDisplayName("Const_CSParmIndex")]Const_CSParmIndex = 42,
        [CustomDisplayName("ModbusMasterInputWords")]ModbusMasterInputWords = 43,
        [CustomDisplayName("ModbusMasterOutputWords")]ModbusMasterOutputWords = 44,
        [CustomDisplayName("ModbusMasterInputBits")]ModbusMasterInputBits = 45,
        [CustomDisplayName("ModbusMasterOutputBits")]ModbusMasterOutputBits = 46,
        [CustomDisplayName("ModbusMasterOutputWordsStatus")]ModbusMasterOutputWordsStatus = 47,
        [CustomDisplayName("ModbusMasterOutputBitsStatus")]ModbusMasterOutputBitsStatus = 48,
        [CustomDisplayName("ModbusSlaveInputWords")]ModbusSlaveInputWords = 49,
        [CustomDisplayName("ModbusSlaveOutputWords")]ModbusSlaveOutputWords = 50,
        [CustomDisplayName("ModbusSlaveInputBits")]ModbusSlaveInputBits = 51,
        [CustomDisplayName("ModbusSlaveOutputBits")]ModbusSlaveOutputBits = 52,
        [CustomDisplayName("AxisStatus")]AxisStatus = 53,
        [CustomDisplayName("TaskStatus")]TaskStatus = 54,
        [CustomDisplayName("SystemStatus")]SystemStatus = 55,
        [CustomDisplayName("Const_AxisMask")]Const_AxisMask = 56,
        [CustomDisplayName("DriveModbusMasterInputWords")]DriveModbusMasterInputWords = 57,
        [CustomDisplayName("DriveModbusMasterOutputWords")]DriveModbusMasterOutputWords = 58,
        [CustomDisplayName("DriveModbusMasterInputBits")]DriveModbusMasterInputBits = 59,
        [CustomDisplayName("DriveModbusMasterOutputBits")]DriveModbusMasterOutputBits = 60,
        [CustomDisplayName("DriveModbusMasterOutputWordsStatus")]DriveModbusMasterOutputWordsStatus = 61,
        [CustomDisplayName("DriveModbusMasterOutputBitsStatus")]DriveModbusMasterOutputBitsStatus = 62,
        [CustomDisplayName("AxisMaskCast")]AxisMaskCast = 63,
    }
    internal enum PulseCommandErrorErrorLocation
    {
        PulseCannotChangeConfiguration = 1,
        PulseNotConfigured = 2,
    }
    internal enum RegistryErrorErrorLocation
    {
        Registry = 1,
        RegistryKey = 2,
        Registry0Open = 3,
    }
    /// <summary>
    /// Codes 2, 5 and 6 have no member. InstallDir at 0 is what an unset RegistryID field holds.
    /// </summary>
    internal enum RegistryID
    {
        [CustomDisplayName("InstallDir")]InstallDir = 0,
        [CustomDisplayName("A3200IniFile")]A3200IniFile = 1,
        [CustomDisplayName("A3200MMIPosFile")]A3200MMIPosFile = 3,
        [CustomDisplayName("DefaultTeachFile")]DefaultTeachFile = 4,
        [CustomDisplayName("ProgramDir")]ProgramDir = 7,
        [CustomDisplayName("RTX_InstallDir")]RTX_InstallDir = 8,
        [CustomDisplayName("RTX_VersionString")]RTX_VersionString = 9,
        [CustomDisplayName("RT_TCP_IP_VersionString")]RT_TCP_IP_VersionString = 10,
    }
    internal enum ResourceErrorErrorLocation
    {
        ResourceInvalidModule = 1,
        ResourceStringNotFound = 2,
    }
    internal enum RetraceErrorErrorLocation
    {
        /// <summary>
        /// Values start at 2 and skip 3 and 5, so neither 0 nor 1 is named, and NoRetraceHistory is
        /// 6 although it is the third entry.
        /// </summary>
        RetraceInvalidStatement = 2,
        RetraceQueued = 4,
        NoRetraceHistory = 6,
        HistoryTooSmall = 7,
        EndOfHistory = 8,
        RetraceDuringInterrupt = 9,
    }
    internal enum ReturnValueErrorLocation
    {
        NoReturnVar = 1,
        ReturnVar = 2,
    }
    internal enum SafeZoneConfigurationErrorErrorLocation
    {
        InvalidSafeZoneIndex = 1,
        InvalidSafeZoneType = 2,
    }
    internal enum ScopeTimeoutErrorLocation
    {
        ScopeClosedBeforeEvent = 1,
        ScopeNoExitCode = 2,
        ScopeNoCreate = 3,
    }
    internal enum ServiceCallbackErrorErrorLocation
    {
        ServiceVirtIRQ2 = 1,
        ServiceVirtIRQ3 = 2,
    }
    /// <summary>
    /// Here the suffix digit equals the value, DriverTimeout1 through DriverTimeout3 being 1 to 3,
    /// unlike InitializationErrorErrorLocation, where the digits and values differ.
    /// </summary>
    internal enum ServiceCommunicationLostErrorLocation
    {
        DriverTimeout1 = 1,
        DriverTimeout2 = 2,
        DriverTimeout3 = 3,
        DriverMutexAbandoned = 4,
    }
    /// @endcond
}
