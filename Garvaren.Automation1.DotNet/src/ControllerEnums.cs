/*
 * Declares the integer-valued enumerations that name controller settings, states, register and
 * mapping kinds, display options and type codes. Several carry [Flags] and are ORed into bit sets.
 * Others pin explicit values, leave gaps, or let two names share one integer. Reordering or
 * inserting a member shifts every implicit value after it, so a stored or exchanged integer would
 * then map to a different name.
 */
using System;

// ReSharper disable InconsistentNaming
#pragma warning disable 1591
namespace Garvaren.Automation1.DotNet
{
    #region Nested Type: AxisCalibration
    internal enum AxisCalibration
    {
        /// <summary>
        /// Members take implicit values 0 to 6 in the same order as CalibrationFileFormat, so each
        /// name here pairs with the member of equal value there; for example, FILETYPE_GALVO_2D and
        /// Galvo2D are both 3.
        /// </summary>
        FILETYPE_UNKNOWN,
        FILETYPE_1D,
        FILETYPE_2D,
        FILETYPE_GALVO_2D,
        FILETYPE_GALVO_POWERCORRECTION,
        FILETYPE_BINARY,
        FILETYPE_BINARY_2D
    }
    #endregion Nested Type: AxisCalibration

    #region Nested Type: BezierSetup
    internal enum BezierSetup
    {
        LogStatistics,
        LogArcSpline,
        /// <summary>
        /// The explicit 5 leaves 2 to 4 unnamed, and later members count on from it, so
        /// MaxRecurseLevels is 6 and SkipBezierStartCommand is 15.
        /// </summary>
        ErrorTolerance = 5,
        MaxRecurseLevels,
        SubdivideAtPointFive,
        JointPointAtMidpoint,
        USplitDeviation,
        MaxSegmentsPerBezier,
        InsertLinearBeforeEachBezier,
        InsertRapidBeforeEachBezier,
        PathLengthPercentageForJoint,
        PositionCheckingThreshold,
        SkipBezierStartCommand
    }
    #endregion Nested Type: BezierSetup

    #region Nested Type: Bits16
    /// <summary>
    /// Each member is 1 shifted left by its bit number, so names combine by OR: Bit0 | Bit3 is 9,
    /// and all sixteen together give 65535.
    /// </summary>
    [Flags]
    internal enum Bits16
    {
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit11 = 2048,
        Bit12 = 4096,
        Bit13 = 8192,
        Bit14 = 16384,
        Bit15 = 32768
    }
    #endregion Nested Type: Bits16

    #region Nested Type: Bits8
    /// <summary>
    /// Same pattern limited to one byte; all eight bits together give 255.
    /// </summary>
    [Flags]
    internal enum Bits8
    {
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128
    }
    #endregion Nested Type: Bits8

    #region Nested Type: CalibrationFileFormat
    internal enum CalibrationFileFormat
    {
        Unknown,
        Calibration1D,
        Calibration2D,
        Galvo2D,
        GalvoPowerCorrection,
        BinaryCalibration1D,
        BinaryCalibration2D
    }
    #endregion Nested Type: CalibrationFileFormat

    #region Nested Type: CallbackArgumentType
    internal enum CallbackArgumentType
    {
        /// <summary>
        /// Values 0 and 2 have no name, so a zero-initialized value of this type matches no member.
        /// </summary>
        Double = 1,
        String = 3,
        DoubleArray = 4,
        Integer = 5
    }
    #endregion Nested Type: CallbackArgumentType

    #region Nested Type: CammingTrackingMode
    internal enum CammingTrackingMode
    {
        /// <summary>
        /// Same names and values 0 to 2 as GearingTrackingMode.
        /// </summary>
        PositionFeedback = 0,
        PositionCommand,
        AuxiliaryEncoder
    }
    #endregion Nested Type: CammingTrackingMode

    #region Nested Type: ClientType
    internal enum ClientType
    {
        /// <summary>
        /// Unknown is 0, the value an unset field of this type holds.
        /// </summary>
        Unknown,
        Loader,
        Scope,
        CallbackService,
        ASCII,
        DriveConfiguration
    }
    #endregion Nested Type: ClientType

    #region Nested Type: DisplayFlags
    /// <summary>
    /// No [Flags] attribute is applied, yet the values are laid out as bit fields and
    /// MSGPROGRAM_FORCE_EXECUTE is built with OR. Several names share one integer, so converting
    /// such a value to a string may give any of the names that hold it.
    /// </summary>
    internal enum DisplayFlags
    {
        /// <summary>
        /// Each value from LIST down to FILE_SELECT is a single distinct bit, which leaves the low
        /// bits free for the option codes ORed in below.
        /// </summary>
        LIST = 0x40000000,
        MSGBOX = 0x20000000,
        INPUT = 0x10000000,
        LAMP = 0x8000000,
        MSGMENU = 0x4000000,       // Operator menu
        MSGTASK = 0x2000000,       // Task control
        MANIO = 0x1000000,        // Manual I/O control
        LIST_CLEAR = 0x800000,     // Clear the list
        LIST_SHOW = 0x400000,      // Show the list display
        LIST_HIDE = 0x200000,      // Hide the list display
        PROGRAM = 0x100000,        // Program control
        FILE_SELECT = 0x80000,

        // Message box extensions
        MSGBOX_BUTTONS_OKONLY = 0x0,
        /// <summary>
        /// Buttons occupy the lowest hex digit, icons the second and the default button the third,
        /// so one of each combines without overlap: YESNO | ICON_QUESTION | DEFAULT_BUTTON_2 is
        /// 0x124. OKONLY and DEFAULT_BUTTON_1 are zero, so they are what remains when nothing from
        /// their group is added.
        /// </summary>
        MSGBOX_BUTTONS_OKCANCEL = 0x1,
        MSGBOX_BUTTONS_ABORTRETRYIGNORE = 0x2,
        MSGBOX_BUTTONS_YESNOCANCEL = 0x3,
        MSGBOX_BUTTONS_YESNO = 0x4,
        MSGBOX_BUTTONS_RETRYCANCEL = 0x5,
        MSGBOX_ICON_CRITICAL = 0x10,
        MSGBOX_ICON_QUESTION = 0x20,
        MSGBOX_ICON_EXCLAMATION = 0x30,
        MSGBOX_ICON_INFORMATION = 0x40,
        MSGBOX_DEFAULT_BUTTON_1 = 0x0,
        MSGBOX_DEFAULT_BUTTON_2 = 0x100,
        MSGBOX_DEFAULT_BUTTON_3 = 0x200,

        // Message box return values
        MSGBOX_OK_BUTTON = 1,
        /// <summary>
        /// Return values count up from 1, so CANCEL is 2 and NO is 7. They reuse the integers of
        /// the button-set codes, so the value alone does not show which group it belongs to.
        /// </summary>
        MSGBOX_CANCEL_BUTTON,
        MSGBOX_ABORT_BUTTON,
        MSGBOX_RETRY_BUTTON,
        MSGBOX_IGNORE_BUTTON,
        MSGBOX_YES_BUTTON,
        MSGBOX_NO_BUTTON,

        // InputBox extensions: overrides for input type
        MSGINPUT_INTEGER = 0x800000,
        /// <summary>
        /// These equal LIST_CLEAR and LIST_SHOW, and also InputBoxKind.Integer and
        /// InputBoxKind.String. The three MSGMENU_ values below are MSGMENU ORed with 0x800000,
        /// 0x400000 and 0x200000; for example, 0x4000000 | 0x800000 is 0x4800000.
        /// </summary>
        MSGINPUT_STRING = 0x400000,
        MSGMENU_ADD = 0x4800000,
        MSGMENU_SHOW = 0x4400000,
        MSGMENU_REMOVE = 0x4200000,
        // Task/program control
        MSGPROGRAM_ABORT = 0x10,   // Abort program
        /// <summary>
        /// These reuse 0x10, 0x20 and 0x40, the same integers as three of the MSGBOX_ICON values.
        /// </summary>
        MSGPROGRAM_RESET = 0x20,   // Reset program execution
        MSGPROGRAM_EXECUTE = 0x40,   // Execute program
        /// <summary>
        /// Evaluates to 0x10 | 0x20 | 0x40, which is 0x70.
        /// </summary>
        MSGPROGRAM_FORCE_EXECUTE = MSGPROGRAM_RESET | MSGPROGRAM_ABORT | MSGPROGRAM_EXECUTE,

        // file open/save options
        MSGFILESELECT_OPEN = 0x0,
        /// <summary>
        /// OPEN is zero, so SAVE's single bit is what tells the two apart.
        /// </summary>
        MSGFILESELECT_SAVE = 0x1,
    }
    #endregion Nested Type: DisplayFlags

    #region Nested Type: DriveInfo
    internal enum DriveInfo
    {
        BLOCK_0 = 0,
        BLOCK_1,
        BLOCK_2,
        BLOCK_3,
        BLOCK_4,
        BLOCK_5,
        BLOCK_6,
        BLOCK_7,
        BLOCK_8
    }
    #endregion Nested Type: DriveInfo

    #region Nested Type: DriveModbusMappingKind
    internal enum DriveModbusMappingKind
    {
        /// <summary>
        /// Values 0 to 5 match PCModbusMasterMappingKind name for name.
        /// </summary>
        InputWords = 0,
        OutputWords,
        InputBits,
        OutputBits,
        OutputWordsStatus,
        OutputBitsStatus,
    }
    #endregion Nested Type: DriveModbusMappingKind

    #region Nested Type: Event_ID
    internal enum Event_ID
    {
        /// <summary>
        /// EVENT_UNKNOWN_EVENT is 0, the value an unset field of this type holds.
        /// </summary>
        EVENT_UNKNOWN_EVENT = 0,
        EVENT_RESET,
        EVENT_RESETTING,
        EVENT_SCOPE_READY,
        EVENT_SMC_RESET,
        EVENT_SMC_RESETTING
    }
    #endregion Nested Type: Event_ID

    #region Nested Type: FieldbusType
    internal enum FieldbusType
    {
        EtherCatMaster,
        ProfinetMaster,
        Virtual
    }
    #endregion Nested Type: FieldbusType

    #region Nested Type: FlashConfigOperationStatus
    internal enum FlashConfigOperationStatus
    {
        /// <summary>
        /// Failed is 0, so an unset value of this type reads as Failed.
        /// </summary>
        Failed,
        Successful,
        FlashConfigNotSupported,
    }
    #endregion Nested Type: FlashConfigOperationStatus

    #region Nested Type: FlashConfigStatus
    [Flags]
    internal enum FlashConfigStatus
    {
        /// <summary>
        /// Flags combine by OR; for example, Supported | DataValid is 3.
        /// </summary>
        None = 0,
        Supported = 1,
        DataValid = 2,
        SerialMismatch = 4,
    }
    #endregion Nested Type: FlashConfigStatus

    #region Nested Type: GalvoLaserOutput
    [Flags]
    internal enum GalvoLaserOutput
    {
        None = 0,
        Bit0 = 1
    }
    #endregion Nested Type: GalvoLaserOutput

    #region Nested Type: GearingTrackingMode
    internal enum GearingTrackingMode
    {
        PositionFeedback = 0,
        PositionCommand,
        AuxiliaryEncoder
    }
    #endregion Nested Type: GearingTrackingMode

    #region Nested Type: HilscherMappingKind
    internal enum HilscherMappingKind
    {
        Inputs,
        Outputs
    }
    #endregion Nested Type: HilscherMappingKind

    #region Nested Type: Init
    internal enum Init
    {
        SYSTEM_INITIALIZED = 0,
        SYSTEM_NOT_INITIALIZED = 1,
        /// <summary>
        /// The ERROR_STATE sequence restarts at 0 and overlaps the two values above: NO_ERROR
        /// equals SYSTEM_INITIALIZED and NOT_CONNECTED equals SYSTEM_NOT_INITIALIZED. Counting on,
        /// EVENT_START is 2 and EVENT_END is 21.
        /// </summary>
        ERROR_STATE_NO_ERROR = 0,
        ERROR_STATE_NOT_CONNECTED,
        ERROR_STATE_EVENT_START,
        ERROR_STATE_START_SMC,
        ERROR_STATE_RESET_SMC,
        ERROR_STATE_MCONF_ACCESS,
        ERROR_STATE_GET_SMC_DATA,
        ERROR_STATE_SYSTEM_PARM,
        ERROR_STATE_AXIS_PARM,
        ERROR_STATE_TASK_PARM,
        ERROR_STATE_AXIS_CAL_1D,
        ERROR_STATE_GAIN_CAL,
        ERROR_STATE_AXIS_CAL_2D,
        ERROR_STATE_AXIS_CAL_GALVO_2D,
        ERROR_STATE_AXIS_CAL_GALVO_GCAL,
        ERROR_STATE_AXIS_CAL_GALVO_POWERCORRECTION,
        ERROR_STATE_TOOL_TABLE,
        ERROR_STATE_FIELDBUS,
        ERROR_STATE_PARAMETERS_DONE,
        ERROR_STATE_DRIVE_INFO,
        ERROR_STATE_PROGRAM_AUTOMATION,
        ERROR_STATE_EVENT_END
    }
    #endregion Nested Type: Init

    #region Nested Type: InputBoxClickedButton
    internal enum InputBoxClickedButton
    {
        /// <summary>
        /// Values 1 and 2 are the same integers as DisplayFlags.MSGBOX_OK_BUTTON and
        /// MSGBOX_CANCEL_BUTTON, and 0 has no name.
        /// </summary>
        Ok = 1,
        Cancel = 2,
    }
    #endregion Nested Type: InputBoxClickedButton

    #region Nested Type: InputBoxKind
    internal enum InputBoxKind
    {
        /// <summary>
        /// Integer and String use the MSGINPUT_ values of DisplayFlags, while Double is 0, the
        /// value left when neither of those bits is present.
        /// </summary>
        Double = 0,
        Integer = 0x800000,
        String = 0x400000,
    }
    #endregion Nested Type: InputBoxKind

    #region Nested Type: LoopTransmissionMode
    internal enum LoopTransmissionMode
    {
        Off = 0,
        Sinusoid = 1,
        WhiteNoise = 2,
        /// <summary>
        /// Multisine jumps to 5, which leaves 3 and 4 unnamed.
        /// </summary>
        Multisine = 5
    }
    #endregion Nested Type: LoopTransmissionMode

    #region Nested Type: LoopTransmissionType
    internal enum LoopTransmissionType
    {
        OpenLoop = 0,
        ClosedLoop = 1,
        CurrentLoop = 2,
        AfOpenLoop = 3,
        AfClosedLoop = 4
    }
    #endregion Nested Type: LoopTransmissionType

    #region Nested Type: MasterSlave
    internal enum MasterSlave
    {
        /// <summary>
        /// Values 0 to 2 line up with those of CammingTrackingMode and GearingTrackingMode.
        /// </summary>
        CMD_POSFDBK = 0,
        CMD_POSCMD = 1,
        CMD_EXTPOS = 2
    }
    #endregion Nested Type: MasterSlave

    #region Nested Type: ModbusMasterRegister
    internal enum ModbusMasterRegister
    {
        /// <summary>
        /// The order differs from the mapping-kind enums, where InputWords is 0 and OutputWords is
        /// 1, so same-named members do not share integers across these types. ModbusSlaveRegister
        /// below uses this same order.
        /// </summary>
        OutputWords = 0,
        OutputBits = 1,
        InputWords = 2,
        InputBits = 3
    }
    #endregion Nested Type: ModbusMasterRegister

    #region Nested Type: ModbusSlaveRegister
    internal enum ModbusSlaveRegister
    {
        OutputWords = 0,
        OutputBits,
        InputWords,
        InputBits
    }
    #endregion Nested Type: ModbusSlaveRegister

    #region Nested Type: ModbusStatus
    [Flags]
    internal enum ModbusStatus
    {
        /// <summary>
        /// Status bits combine by OR; for example, Connected | ModbusException is 5, and None means
        /// no bit is set.
        /// </summary>
        None = 0,
        Connected = 1,
        SocketError = 2,
        ModbusException = 4,
        SystemError = 8,
        SystemInitializing = 16,
        ShortHeaderReceived = 32,
        ShortPacketReceived = 64
    }
    #endregion Nested Type: ModbusStatus

    #region Nested Type: PCModbusMasterMappingKind
    internal enum PCModbusMasterMappingKind
    {
        InputWords = 0,
        OutputWords,
        InputBits,
        OutputBits,
        OutputWordsStatus,
        OutputBitsStatus
    }
    #endregion Nested Type: PCModbusMasterMappingKind

    #region Nested Type: PCModbusSlaveMappingKind
    internal enum PCModbusSlaveMappingKind
    {
        /// <summary>
        /// Same first four values as PCModbusMasterMappingKind, without the two status kinds.
        /// </summary>
        InputWords = 0,
        OutputWords,
        InputBits,
        OutputBits,
    }
    #endregion Nested Type: PCModbusSlaveMappingKind

    #region Nested Type: ParameterContext
    internal enum ParameterContext
    {
        Axis = 0,
        Task,
        System
    }
    #endregion Nested Type: ParameterContext

    #region Nested Type: PathKind
    internal enum PathKind
    {
        Object,
        Source
    }
    #endregion Nested Type: PathKind

    #region Nested Type: ProgramAutomationMode
    internal enum ProgramAutomationMode
    {
        Include,
        Download,
        RunSilent,
        Run,
        /// <summary>
        /// The explicit 5 leaves 4 unnamed.
        /// </summary>
        DownloadAndAssociate = 5
    }
    #endregion Nested Type: ProgramAutomationMode

    #region Nested Type: PulseOutputMode
    internal enum PulseOutputMode
    {
        ClockDirection = 0,
        Quadrature,
        Null
    }
    #endregion Nested Type: PulseOutputMode

    #region Nested Type: QueueStatus
    [Flags]
    public enum QueueStatus
    {
        None = 0,
        QueueModeActive = 1,
        QueueBufferEmpty = 2,
        QueueBufferFull = 4,
        QueueBufferStarted = 8,
        QueueBufferPaused = 16,
        QueueLargeProgramExecuting = 32
    }
    #endregion Nested Type: QueueStatus

    #region Nested Type: RegisterType
    internal enum RegisterType
    {
        /// <summary>
        /// Master and slave kinds alternate, so each slave member is one above its master
        /// counterpart; for example, MasterInputBits is 4 and SlaveInputBits is 5.
        /// </summary>
        MasterInputWords,
        SlaveInputWords,
        MasterOutputWords,
        SlaveOutputWords,
        MasterInputBits,
        SlaveInputBits,
        MasterOutputBits,
        SlaveOutputBits
    }
    #endregion Nested Type: RegisterType

    #region Nested Type: RegistryID
    internal enum RegistryID
    {
        InstallDir,
        A3200IniFile,
        /// <summary>
        /// The explicit 3 skips 2, and DefaultTeachFile follows as 4.
        /// </summary>
        A3200MMIPosFile = 3,
        DefaultTeachFile,
        /// <summary>
        /// The explicit 7 skips 5 and 6, and the members after it are 8, 9 and 10.
        /// </summary>
        ProgramDir = 7,
        RTX_InstallDir,
        RTX_VersionString,
        RT_TCP_IP_VersionString,
    }
    #endregion Nested Type: RegistryID

    #region Nested Type: ScopeTrigId
    internal enum ScopeTrigId
    {
        Default = 0,
        DigitalScope,
        MotionDesigner,
        MotionSimulator,
    }
    #endregion Nested Type: ScopeTrigId

    #region Nested Type: SettingID
    internal enum SettingID
    {
        UNIDEX_DEFAULT = 0,
        AUTOMATION_3200 = 3200,
        AUTOMATION_3200_ETHERNET = 3210,
        /// <summary>
        /// CARD_DEFAULT shares 0 with UNIDEX_DEFAULT, and the CARD_ numbers then run 1 to 4.
        /// </summary>
        CARD_DEFAULT = 0,
        CARD_1 = 1,
        CARD_2,
        CARD_3,
        CARD_4
    }
    #endregion Nested Type: SettingID

    #region Nested Type: SocketInterfaceOperation
    internal enum SocketInterfaceOperation
    {
        Connect,
        Listen,
        Accept,
        Close,
        PendingClient,
        PendingOctets,
        Read,
        Write,
        Flush,
        AutoFlush,
        Timeout,
    }
    #endregion Nested Type: SocketInterfaceOperation

    #region Nested Type: StartKind
    internal enum StartKind
    {
        /// <summary>
        /// Apart from the first member, the names and values 1 to 5 match TriggerKind, which adds
        /// TimePoints as 6.
        /// </summary>
        Immediate = 0,
        OnDigitalInput,
        OnDigitalOutput,
        OnPsoEvent,
        OnPsoOutput,
        OnPsoWindow
    }
    #endregion Nested Type: StartKind

    #region Nested Type: TriggerKind
    internal enum TriggerKind
    {
        TimeInterval = 0,
        OnDigitalInput,
        OnDigitalOutput,
        OnPsoEvent,
        OnPsoOutput,
        OnPsoWindow,
        TimePoints
    }
    #endregion Nested Type: TriggerKind

    #region Nested Type: TypeCast
    internal enum TypeCast
    {
        /// <summary>
        /// Values run 0 to 21 and differ from VariableType for the same names; Double is 18 here
        /// but 0 there, so casting one type to the other by integer gives a different name.
        /// </summary>
        None = 0,
        Int32,
        DInt,
        UInt32,
        UDInt,
        DWord,
        Int16,
        Int,
        UInt16,
        UInt,
        Word,
        Int8,
        SInt,
        UInt8,
        USInt,
        Byte,
        Bit,
        Bool,
        Double,
        LReal,
        Single,
        Real
    }
    #endregion Nested Type: TypeCast

    #region Nested Type: VariableContext
    internal enum VariableContext
    {
        Program = 0,
        Task,
        Global,
        Stack,
        /// <summary>
        /// TaskInfo = 5 leaves 4 unnamed, and the rest count on from there, so FieldbusOutput is
        /// 28.
        /// </summary>
        TaskInfo = 5,
        TaskReturn,
        VirtualBinaryInput,
        VirtualBinaryOutput,
        VirtualRegisterInput,
        VirtualRegisterOutput,
        ModbusMasterInputWord,
        ModbusMasterOutputWord,
        ModbusMasterOutputWordStatus,
        ModbusMasterInputBit,
        ModbusMasterOutputBit,
        ModbusMasterOutputBitStatus,
        ModbusSlaveInputWord,
        ModbusSlaveOutputWord,
        ModbusSlaveInputBit,
        ModbusSlaveOutputBit,
        DriveModbusMasterInputWord,
        DriveModbusMasterOutputWord,
        DriveModbusMasterOutputWordStatus,
        DriveModbusMasterInputBit,
        DriveModbusMasterOutputBit,
        DriveModbusMasterOutputBitStatus,
        FieldbusInput,
        FieldbusOutput
    }
    #endregion Nested Type: VariableContext

    #region Nested Type: VariableType
    internal enum VariableType
    {
        /// <summary>
        /// Implicit values run 0 to 23, with VirtualBinaryIO at 15 and VirtualRegisterIO at 16.
        /// </summary>
        Double = 0,
        String,
        Bit,
        Bool,
        Byte,
        Word,
        DWord,
        SInt,
        Int,
        DInt,
        USInt,
        UInt,
        UDInt,
        Real,
        LReal,
        VirtualBinaryIO,
        VirtualRegisterIO,
        Int8,
        Int16,
        Int32,
        UInt8,
        UInt16,
        UInt32,
        Single
    }
    #endregion Nested Type: VariableType

    #region Nested Type: Wait
    internal enum Wait
    {
        /// <summary>
        /// The enum's only member is fixed at -1 rather than the implicit 0.
        /// </summary>
        WAIT_INFINITE = -1
    }
    #endregion Nested Type: Wait

    #region Nested Type: WaitOption
    internal enum WaitOption
    {
        MotionDone,
        InPosition
    }
    #endregion Nested Type: WaitOption

    #region Nested Type: WindowEvent
    internal enum WindowEvent
    {
        /// <summary>
        /// EnteringOrExiting is its own value, 2, not Entering | Exiting, which would be 1 because
        /// Entering is 0.
        /// </summary>
        Entering,
        Exiting,
        EnteringOrExiting
    }
    #endregion Nested Type: WindowEvent
}
#pragma warning restore 1591
