/*
 * Declares the enumerations the library shares. Most are plain value sets, some are bit sets
 * marked [System.Flags], and some are code tables whose numbers are sparse rather than sequential.
 * None of them has behaviour. Every member carries an explicit number, so a member's identity is
 * its value: moving a declaration changes nothing, but renumbering one changes every cast,
 * comparison and stored value that uses it. Several public sets use long as the underlying type,
 * and several sets repeat or offset each other's numbers, so a cast between two of them keeps the
 * number but not always the meaning.
 */
namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// None is 0, so a zero-initialised field or default(CommandOutputType) reads as None rather
    /// than Current or Voltage.
    /// </summary>
    internal enum CommandOutputType
    {
        None = 0,
        Current = 1,
        Voltage = 2,
    }

    /// <summary>
    /// Each named option is its own bit, so options combine with OR; for example, CompileLibrary |
    /// OmitDebugSymbols is 1 + 4 = 5, and (value &amp; OmitDebugSymbols) != 0 tests one bit.
    /// CompileLibrary and CompileLibraryDynamicOnly sit on separate bits, so the type itself lets
    /// both be set together.
    /// </summary>
    [System.Flags]
    internal enum CompilerOption
    {
        None = 0,
        CompileLibrary = 1,
        CompileLibraryDynamicOnly = 2,
        OmitDebugSymbols = 4,
    }

    /// <summary>
    /// FeatureCodeCount is 5, which equals the number of members before it (None through
    /// DriveArrayRead, 0 to 4). A loop that stops before it therefore visits each code once, and a
    /// new code placed before it would need it renumbered. These numbers differ from
    /// FeedforwardGain: GainAff is 0 there but FeedforwardGainAff is 2 here, so a cast between the
    /// two does not keep the name.
    /// </summary>
    internal enum ConfigurableRegionFeatureCode
    {
        None = 0,
        DriveArrayWrite = 1,
        FeedforwardGainAff = 2,
        FeedforwardGainVff = 3,
        DriveArrayRead = 4,
        FeatureCodeCount = 5,
    }

    /// <summary>
    /// Unchanged is 0 here and in ControllerFileChangeType, so a default value of either type reads
    /// as no change.
    /// </summary>
    public enum ConfigurationChangeType
    {
        Unchanged = 0,
        Set = 1,
        Removed = 2,
    }

    /// <summary>
    /// The values are spaced by 1000, so the range is not contiguous. A cast of 1 gives an unnamed
    /// value, and Enum.IsDefined returns false for it.
    /// </summary>
    internal enum ControllerContext
    {
        None = 0,
        Axis = 1000,
        Task = 2000,
        System = 3000,
    }

    /// <summary>
    /// Primary and Secondary have the same numbers as in DistanceUnits, but this type adds Counts =
    /// 2 and uses int rather than long. Counts cast to DistanceUnits gives an unnamed value.
    /// </summary>
    public enum ControllerDistanceUnit
    {
        Primary = 0,
        Secondary = 1,
        Counts = 2,
    }

    public enum ControllerFileChangeType
    {
        Unchanged = 0,
        Modified = 1,
        Deleted = 2,
    }

    /// <summary>
    /// The numbers do not follow the size of the unit: Minutes is 1, between Seconds at 0 and
    /// Milliseconds at 2. Comparing values therefore does not rank units from largest to smallest.
    /// </summary>
    public enum ControllerTimeUnit
    {
        Seconds = 0,
        Minutes = 1,
        Milliseconds = 2,
        Microseconds = 3,
    }

    /// <summary>
    /// Because the underlying type is long, Enum.GetUnderlyingType returns Int64 and a cast to int
    /// is an explicit narrowing. The same holds for every other enum here declared ": long".
    /// </summary>
    public enum DataCollectionFileType : long
    {
        Plt = 0L,
        Csv = 1L,
        Json = 2L,
    }

    /// <summary>
    /// The bits are not contiguous: 1, 128, 256, 1024 and 4096 through 32768 have no name. A set
    /// such as Initializing | Triggered is 2 + 4 = 6. HasFlag(None) is true for any value, since a
    /// zero mask always matches, so a test for "no flags" must compare with None directly.
    /// </summary>
    [System.Flags]
    internal enum DataCollectionFlags
    {
        None = 0,
        Initializing = 2,
        Triggered = 4,
        Done = 8,
        Overflow = 16,
        SampleTrigger = 32,
        FirstMillisecond = 64,
        ContinuousMode = 512,
        IsScopeTrigInitiated = 2048,
        UploadingDriveBuffers = 65536,
    }

    /// <summary>
    /// The numbers do not rise with frequency: Frequency5kHz is 6, after Frequency200kHz at 5.
    /// Ordering by value does not order by rate. Undefined is 0, so an unset value reads as
    /// Undefined.
    /// </summary>
    public enum DataCollectionFrequency
    {
        Undefined = 0,
        Frequency1kHz = 1,
        Frequency10kHz = 2,
        Frequency20kHz = 3,
        Frequency100kHz = 4,
        Frequency200kHz = 5,
        Frequency5kHz = 6,
    }

    public enum DataCollectionMode
    {
        Snapshot = 0,
        Continuous = 1,
    }

    /// <summary>
    /// Time is 0, so default(DataCollectionSampleTrigger) is Time rather than one of the
    /// change-based members.
    /// </summary>
    internal enum DataCollectionSampleTrigger
    {
        Time = 0,
        OnAnyChange = 1,
        OnIncrease = 2,
        OnDecrease = 3,
    }

    /// <summary>
    /// The values 0, 3 and 9 leave gaps. Continuous is 3 here but 1 in DataCollectionMode, so
    /// casting one type to the other does not carry the name across.
    /// </summary>
    internal enum DataCollectionTriggerType
    {
        Immediate = 0,
        Continuous = 3,
        ScopeTrig = 9,
    }

    internal enum DateTimeStringFormat
    {
        Default = 0,
        Iso8601Local = 1,
        Iso8601Utc = 2,
        Iso8601UtcWithOffset = 3,
    }

    /// <summary>
    /// Each value equals the G number in its name, from RapidG0 = 0 to CcwCircleG3 = 3, and RapidG0
    /// is also the default.
    /// </summary>
    internal enum DefaultTaskMotionMode
    {
        RapidG0 = 0,
        LinearG1 = 1,
        CwCircleG2 = 2,
        CcwCircleG3 = 3,
    }

    /// <summary>
    /// None is -1, so default(DerivativeLevel) and any zero-initialised field are Position, not
    /// None. A check for "not set" must compare with None explicitly. The other members rise one
    /// step per derivative: Position 0, Velocity 1, Acceleration 2, Jerk 3.
    /// </summary>
    internal enum DerivativeLevel
    {
        None = -1,
        Position = 0,
        Velocity = 1,
        Acceleration = 2,
        Jerk = 3,
    }

    /// <summary>
    /// This type has the same two numbers as ControllerDistanceUnit, but it has no Counts member
    /// and its underlying type is long.
    /// </summary>
    public enum DistanceUnits : long
    {
        Primary = 0L,
        Secondary = 1L,
    }

    /// <summary>
    /// Not a flag set. The values fall into a small group 0 to 4 and two higher runs starting at
    /// 32769 and 49153, each with gaps. Declaration order does not follow numeric order; for
    /// example, HARDWARE_TYPE_NSERVO2_REV_A = 32812 is declared right after 32773. Code that
    /// enumerates members should use Enum.GetValues, which sorts by value, rather than assume a
    /// contiguous range.
    /// </summary>
    internal enum Drive
    {
        HARDWARE_TYPE_INVALID = 0,
        HARDWARE_REPEATER = 1,
        HARDWARE_THIRDPARTY = 2,
        HARDWARE_PC = 3,
        HARDWARE_NDRIVEHL_REV_A = 4,
        HARDWARE_TYPE_NDRIVEHP_REV_DASH = 32769,
        HARDWARE_TYPE_NPAQ_REV_DASH = 32770,
        HARDWARE_TYPE_NDRIVEHP_REV_A = 32771,
        HARDWARE_TYPE_NDRIVECP_REV_DASH = 32772,
        HARDWARE_TYPE_NSERVO2_REV_DASH = 32773,
        HARDWARE_TYPE_NSERVO2_REV_A = 32812,
        HARDWARE_TYPE_NSERVO4_REV_DASH = 32774,
        HARDWARE_TYPE_NSERVO4_REV_A = 32813,
        HARDWARE_TYPE_NPAQ_REV_A = 32775,
        HARDWARE_TYPE_NSERVO1_REV_DASH = 32776,
        HARDWARE_TYPE_NSERVO1_REV_A = 32814,
        HARDWARE_TYPE_NSERVO3_REV_DASH = 32777,
        HARDWARE_TYPE_NSERVO3_REV_A = 32815,
        HARDWARE_TYPE_NDRIVECP_REV_A = 32778,
        HARDWARE_TYPE_NDRIVEMP_REV_DASH = 32782,
        HARDWARE_TYPE_NSTEP1_REV_DASH = 32783,
        HARDWARE_TYPE_NSTEP1_REV_A = 32816,
        HARDWARE_TYPE_NSTEP2_REV_DASH = 32784,
        HARDWARE_TYPE_NSTEP2_REV_A = 32817,
        HARDWARE_TYPE_NSTEP3_REV_DASH = 32785,
        HARDWARE_TYPE_NSTEP3_REV_A = 32818,
        HARDWARE_TYPE_NSTEP4_REV_DASH = 32786,
        HARDWARE_TYPE_NSTEP4_REV_A = 32819,
        HARDWARE_TYPE_NDRIVECL_REV_DASH = 32787,
        HARDWARE_TYPE_NDRIVECP_REV_B = 32788,
        HARDWARE_TYPE_NDRIVEHPE_REV_DASH = 32789,
        HARDWARE_TYPE_NMARKSSAM2_REV_DASH = 32790,
        HARDWARE_TYPE_NMARKSSAM3_REV_DASH = 32791,
        HARDWARE_TYPE_NDRIVEHLE_REV_DASH = 32794,
        HARDWARE_TYPE_NDRIVEML_REV_DASH = 32795,
        HARDWARE_TYPE_NDRIVEPMT_REV_DASH = 32796,
        HARDWARE_TYPE_NDRIVECL_REV_A = 32797,
        HARDWARE_TYPE_SF4_REV_DASH = 32798,
        HARDWARE_TYPE_NMARKCLS2_REV_DASH = 32799,
        HARDWARE_TYPE_NMARKCLS3_REV_DASH = 32800,
        HARDWARE_TYPE_NDRIVEFLS_REV_DASH = 32801,
        HARDWARE_TYPE_NMARKCLS2_REV_A = 32802,
        HARDWARE_TYPE_NMARKSSAM2_REV_A = 32803,
        HARDWARE_TYPE_NMARKSSAM3_REV_A = 32804,
        HARDWARE_TYPE_NDRIVEFLS_REV_A = 32805,
        HARDWARE_TYPE_NDRIVEQL_REV_DASH = 32808,
        HARDWARE_TYPE_NDRIVEQLE_REV_DASH = 32809,
        HARDWARE_TYPE_NMARKGCL_REV_DASH = 32810,
        HARDWARE_TYPE_NMARKGCL_REV_A = 32820,
        HARDWARE_TYPE_NDRIVEFCL_REV_DASH = 32811,
        HARDWARE_TYPE_NDRIVEFCL_REV_A = 32821,
        /// <summary>
        /// The second high run starts here and, unlike the first, is declared in rising order up to
        /// 49198.
        /// </summary>
        HARDWARE_TYPE_HYPERWIRE_GL4_REV_DASH = 49153,
        HARDWARE_TYPE_HYPERWIRE_XL4S_REV_DASH = 49154,
        HARDWARE_TYPE_XR3_REV_DASH_AMP_NONE = 49155,
        HARDWARE_TYPE_XR3_REV_DASH_AMP_XSP3 = 49156,
        HARDWARE_TYPE_XR3_REV_DASH_AMP_XSL3 = 49157,
        HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_QSL3E = 49158,
        HARDWARE_TYPE_XC4_REV_DASH = 49159,
        HARDWARE_TYPE_XC4E_REV_DASH = 49160,
        HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_NONE = 49161,
        HARDWARE_TYPE_XL5E_REV_DASH = 49162,
        HARDWARE_TYPE_XC2_REV_DASH = 49163,
        HARDWARE_TYPE_UNIDENTIFIED_HYPERWIRE = 49164,
        HARDWARE_TYPE_XC2E_REV_DASH = 49165,
        HARDWARE_TYPE_SI4_4_AXIS_REV_DASH = 49166,
        HARDWARE_TYPE_XC6E_REV_DASH = 49167,
        HARDWARE_TYPE_IXC4_REV_DASH = 49168,
        HARDWARE_TYPE_IXC4E_REV_DASH = 49169,
        HARDWARE_TYPE_XL2E_REV_DASH = 49170,
        HARDWARE_TYPE_SI4_2_AXIS_REV_DASH = 49171,
        HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_QSL3_2 = 49172,
        HARDWARE_TYPE_XI4_2_AXIS_REV_DASH = 49173,
        HARDWARE_TYPE_XI4_4_AXIS_REV_DASH = 49174,
        HARDWARE_TYPE_IXL5E_REV_DASH = 49175,
        HARDWARE_TYPE_IXC6E_REV_DASH = 49176,
        HARDWARE_TYPE_IXR3_REV_DASH_AMP_NONE = 49177,
        HARDWARE_TYPE_IXR3_REV_DASH_AMP_XSP3 = 49178,
        HARDWARE_TYPE_IXR3_REV_DASH_AMP_XSL3 = 49179,
        HARDWARE_TYPE_IXR3_PIEZO_REV_DASH_AMP_NONE = 49180,
        HARDWARE_TYPE_IXR3_PIEZO_REV_DASH_AMP_QSL3E = 49181,
        HARDWARE_TYPE_IXR3_PIEZO_REV_DASH_AMP_QSL3_2 = 49182,
        HARDWARE_TYPE_GI4_REV_DASH = 49183,
        HARDWARE_TYPE_IXC2_REV_DASH = 49184,
        HARDWARE_TYPE_IXC2E_REV_DASH = 49185,
        HARDWARE_TYPE_IXL2E_REV_DASH = 49186,
        HARDWARE_TYPE_IXI4_2_AXIS_REV_DASH = 49187,
        HARDWARE_TYPE_IXI4_4_AXIS_REV_DASH = 49188,
        HARDWARE_TYPE_FLEX_REV_DASH = 49189,
        HARDWARE_TYPE_IFLEX_REV_DASH = 49190,
        HARDWARE_TYPE_XA4_1_AXIS_REV_DASH = 49191,
        HARDWARE_TYPE_XA4_2_AXIS_REV_DASH = 49192,
        HARDWARE_TYPE_XA4_3_AXIS_REV_DASH = 49193,
        HARDWARE_TYPE_XA4_4_AXIS_REV_DASH = 49194,
        HARDWARE_TYPE_IXA4_1_AXIS_REV_DASH = 49195,
        HARDWARE_TYPE_IXA4_2_AXIS_REV_DASH = 49196,
        HARDWARE_TYPE_IXA4_3_AXIS_REV_DASH = 49197,
        HARDWARE_TYPE_IXA4_4_AXIS_REV_DASH = 49198,
    }

    /// <summary>
    /// Numbering starts at 6, so 0, the default, is an unnamed value and Enum.IsDefined returns
    /// false for it.
    /// </summary>
    public enum DriveArrayType : long
    {
        AnalogOutputVoltages = 6L,
        DataCapturePositions = 7L,
        PsoBitmapBits = 8L,
        PsoDistanceEventDistances = 9L,
        PsoPulseTimes = 10L,
        PsoPulseCounts = 11L,
        PsoWindowRanges = 12L,
    }

    /// <summary>
    /// NoCard is 0, so a zero-initialised value reads as NoCard.
    /// </summary>
    internal enum DriveCommunicationType
    {
        NoCard = 0,
        HyperWire = 1,
    }

    /// <summary>
    /// The values run without gaps from 0 to 24, so a range test from None to AbortWhileDisabled
    /// accepts exactly the named members.
    /// </summary>
    internal enum DriveControlReason
    {
        None = 0,
        DriveAbort = 1,
        DriveDisable = 2,
        GalvoSoftLimitFault = 3,
        IfovActiveFalling = 4,
        MovePastCwLimit = 5,
        MovePastCcwLimit = 6,
        CommandPositionSet = 7,
        CommandEnableDisable = 8,
        CommandMoveToLimit = 9,
        CommandMoveOutOfLimit = 10,
        CommandStepperReturnToMarker = 11,
        CommandFreerun = 12,
        CommandMotorAngleSet = 13,
        CommandMotorCurrentSet = 14,
        CommandMotorVoltageSet = 15,
        CommandAnalogControl = 16,
        CommandGalvoEncoderScaleFactor = 17,
        CommandCopyVelocityFeedbackToPositionFeedback = 18,
        CommandServoOnOff = 19,
        CommandAutoFocus = 20,
        CommandCommutationInitialize = 21,
        GantryAbortSync = 22,
        RigidGantrySync = 23,
        AbortWhileDisabled = 24,
    }

    /// <summary>
    /// The first seven numbers match FeedbackInput0 and FeedbackInput1 member for member. This type
    /// then adds PositionFeedback 7, SyncPortA 8 and SyncPortB 9, which have no counterpart there.
    /// </summary>
    public enum DriveDataCaptureInput : long
    {
        PositionCommand = 0L,
        PrimaryFeedback = 1L,
        AuxiliaryFeedback = 2L,
        AnalogInput0 = 3L,
        AnalogInput1 = 4L,
        AnalogInput2 = 5L,
        AnalogInput3 = 6L,
        PositionFeedback = 7L,
        SyncPortA = 8L,
        SyncPortB = 9L,
    }

    /// <summary>
    /// The values run from 0 to 7 with no gaps, and each high-speed input or marker has a rising
    /// edge followed by a falling edge.
    /// </summary>
    public enum DriveDataCaptureTrigger : long
    {
        PsoOutput = 0L,
        PsoEvent = 1L,
        HighSpeedInput0RisingEdge = 2L,
        HighSpeedInput0FallingEdge = 3L,
        HighSpeedInput1RisingEdge = 4L,
        HighSpeedInput1FallingEdge = 5L,
        AuxiliaryMarkerRisingEdge = 6L,
        AuxiliaryMarkerFallingEdge = 7L,
    }

    /// <summary>
    /// These four numbers match the first four of EncoderOutputChannel, but this type uses int and
    /// has no EncoderOutputConnector. EncoderInputChannel numbers differently (AuxiliaryEncoder is
    /// 1 there), so a cast between the input and output sets changes the name.
    /// </summary>
    public enum DriveEncoderChannel
    {
        AuxiliaryEncoder = 0,
        SyncPortA = 1,
        SyncPortB = 2,
        HighSpeedOutputs = 3,
    }

    /// <summary>
    /// The numbering is sparse, with gaps at 14 to 17, 28, 30, 35 to 38, 45, 58 and 63. Some names
    /// are out of numeric order; for example, EFN01814_XX_06_ID = 59 comes before EFN01814_XX_03_ID
    /// = 60. Match on the value, not on declaration position or suffix.
    /// </summary>
    internal enum DriveID
    {
        UNPROGRAMMED_DRIVE_ID = 0,
        EFN01712_02_ID = 1,
        EFN01740_XX_01_ID = 2,
        EFN01740_XX_02_ID = 3,
        EFN01740_XX_03_ID = 4,
        EFN01740_XX_04_ID = 5,
        EFN01744_XX_01_ID = 6,
        EFN01744_XX_02_ID = 7,
        EFN01744_XX_03_ID = 8,
        EFN01744_XX_04_ID = 9,
        EFN01744_XX_09_ID = 10,
        EFN01744_XX_10_ID = 11,
        EFN01744_XX_11_ID = 12,
        EFN01744_XX_12_ID = 13,
        EFN01760_XX_01_ID = 18,
        EFN01760_XX_02_ID = 19,
        EFN01760_XX_03_ID = 20,
        EFN01760_XX_04_ID = 21,
        EFN01760_XX_05_ID = 22,
        EFN01760_XX_06_ID = 23,
        EFN01760_XX_07_ID = 24,
        EFN01760_XX_08_ID = 25,
        EFN01760_XX_09_ID = 26,
        EFN01758_XX_01_ID = 27,
        EFN01758_XX_03_ID = 29,
        EFN01758_XX_05_XI4_ID = 31,
        EFN01758_XX_06_ID = 32,
        EFN01758_XX_07_ID = 33,
        EFN01758_XX_08_ID = 34,
        EFN01758_XX_09_ID = 39,
        EFN01758_XX_10_ID = 40,
        EFN01758_XX_11_ID = 41,
        EFN01758_XX_12_ID = 42,
        EFN01744_XX_13_ID = 43,
        EFN01744_XX_15_ID = 44,
        EFN01740_XX_05_ID = 46,
        EFN01740_XX_06_ID = 47,
        EFN01740_XX_07_ID = 48,
        EFN01740_XX_08_ID = 49,
        XL4S_UNIQUE_ID = 50,
        EFN01758_XX_05_GI4_ID = 51,
        EFN01821_XX_01_ID = 52,
        EFN01821_XX_02_ID = 53,
        EFN01821_XX_03_ID = 54,
        EFN01821_XX_04_ID = 55,
        EFN01814_XX_01_ID = 56,
        EFN01814_XX_02_ID = 57,
        EFN01814_XX_06_ID = 59,
        EFN01814_XX_03_ID = 60,
        EFN01814_XX_05_ID = 61,
        EFN01814_XX_04_ID = 62,
        EFN01814_XX_07_ID = 64,
        EFN01814_XX_08_ID = 65,
        EFN01814_XX_09_ID = 66,
        EFN01814_XX_13_ID = 67,
        EFN01814_XX_10_ID = 68,
        EFN01814_XX_12_ID = 69,
        EFN01814_XX_11_ID = 70,
        EFN01814_XX_14_ID = 71,
    }

    /// <summary>
    /// The codes are sparse, from 19 to 466, and 0 has no name. A default DriveItem is therefore
    /// undefined, and a cast from an arbitrary integer passes without any check that the code
    /// exists.
    /// </summary>
    public enum DriveItem : long
    {
        PhaseACurrentFeedback = 19L,
        PhaseBCurrentFeedback = 20L,
        EncoderSine = 21L,
        EncoderCosine = 22L,
        FrequencyResponseBefore = 25L,
        FrequencyResponseAfter = 26L,
        DriveMemoryInt32 = 35L,
        DriveMemoryFloat = 36L,
        DriveMemoryDouble = 37L,
        DriveTimerDebug = 39L,
        /// <summary>
        /// The memory-access items are split across ranges: the signed and floating types sit at 35
        /// to 37 and 125 to 126, and the unsigned ones at 454 to 456.
        /// </summary>
        DriveMemoryInt16 = 125L,
        DriveMemoryInt8 = 126L,
        ServoRounding = 161L,
        PsoCounter0 = 171L,
        PsoCounter1 = 172L,
        PsoCounter2 = 173L,
        PsoWindow0 = 174L,
        PsoWindow1 = 175L,
        DriveDataCaptureSamples = 176L,
        PositionCommandGalvo = 178L,
        PrimaryEnDatAbsolutePosition = 197L,
        ServoLoopControlEffort = 201L,
        PhaseAVoltageCommand = 208L,
        PhaseBVoltageCommand = 209L,
        PhaseCVoltageCommand = 210L,
        FpgaVersion = 212L,
        DriveTypeId = 213L,
        PsoWindow0ArrayIndex = 214L,
        PsoWindow1ArrayIndex = 215L,
        PsoDistanceArrayIndex = 216L,
        AmplifierTemperature = 217L,
        PsoBitArrayIndex = 218L,
        MxAbsolutePosition = 219L,
        SettlingTime = 221L,
        InternalStatusCode = 222L,
        FirmwareVersionMajor = 223L,
        FirmwareVersionMinor = 224L,
        FirmwareVersionPatch = 225L,
        FirmwareVersionBuild = 226L,
        DriveTimerDebugMax = 227L,
        MarkerSearchDistance = 228L,
        PositionFeedbackGalvo = 234L,
        LatchedMarkerPosition = 236L,
        PrimaryBissAbsolutePosition = 255L,
        FaultPositionFeedback = 258L,
        MotorCommutationAngle = 259L,
        ExpansionBoardOption = 260L,
        BusVoltage = 261L,
        TimeSinceReset = 273L,
        ServoLoopFeedforwardControlEffort = 290L,
        LastTickCounter = 291L,
        BoardRevision = 292L,
        GalvoLaserOutput = 294L,
        GalvoLaserPowerCorrectionOutput = 299L,
        CapacitanceSensorRawPosition = 300L,
        PositionCalibrationGalvo = 304L,
        BusVoltageNegative = 325L,
        ProcessorTemperature = 326L,
        InternalStatusTimestamp = 328L,
        AnalogSensorInput = 329L,
        MotorTemperature = 330L,
        PrimaryBissStatus = 332L,
        PsoExternalSyncFrequency = 337L,
        EncoderSineRaw = 346L,
        EncoderCosineRaw = 347L,
        FpgaTemperature = 353L,
        PrimaryEnDatStatus = 355L,
        DriveTimerHighPriorityThread = 356L,
        DriveTimerLowPriorityThread = 357L,
        DriveTimerLowPriorityPacket = 358L,
        DriveTimerServoPacket = 359L,
        DriveTimerServoThread = 360L,
        DriveTimerCurrentPacket = 361L,
        DriveTimerCommonCoreThread = 362L,
        DriveTimerServoCorePacket = 363L,
        MultiplierOption = 365L,
        ServoLoopFeedbackInput0 = 367L,
        ServoLoopFeedbackInput1 = 368L,
        FaultSubcode = 376L,
        ProcessorTemperatureMax = 378L,
        DriveTimerHyperWireDma = 381L,
        AmplifierTemperatureMax = 382L,
        AuxiliaryEnDatAbsolutePosition = 383L,
        AuxiliaryEnDatStatus = 384L,
        AuxiliaryBissAbsolutePosition = 385L,
        AuxiliaryBissStatus = 386L,
        PsoOption = 387L,
        RatedMotorSupplyVoltageOption = 389L,
        AbsoluteEncoderOption = 391L,
        AuxiliaryFeedbackStatus = 393L,
        AmplifierStatus = 394L,
        LatchedCwLimitPosition = 395L,
        LatchedCcwLimitPosition = 396L,
        GalvoLaserFpgaTransitionDelay = 397L,
        PiezoAccumulatedCharge = 401L,
        PiezoChargingTime = 402L,
        PrimarySsiAbsolutePosition = 403L,
        PrimarySsiStatus = 404L,
        AuxiliarySsiAbsolutePosition = 405L,
        AuxiliarySsiStatus = 406L,
        PsoDistanceActiveDistance = 407L,
        PsoWindow0ActiveLowerBound = 408L,
        PsoWindow0ActiveUpperBound = 409L,
        PsoWindow1ActiveLowerBound = 410L,
        PsoWindow1ActiveUpperBound = 411L,
        PsoWaveformActiveTotalTime = 412L,
        PsoWaveformActiveOnTime = 413L,
        PsoWaveformActivePulseCount = 414L,
        PsoEventActiveBitValue = 415L,
        DriveTimerDriveBasedControllerOutputDma = 419L,
        DriveTimerPcieInboundFsm = 420L,
        PrimaryFeedbackServo = 425L,
        AuxiliaryFeedbackServo = 426L,
        DriveStackUsage = 427L,
        ShuntResistorTemperature = 436L,
        HighSpeedOutputEncoderPosition = 446L,
        AuxiliaryEncoderOutputPosition = 447L,
        SyncPortAStatus = 448L,
        SyncPortBStatus = 449L,
        HighSpeedOutputEncoderStatus = 450L,
        AuxiliaryEncoderOutputStatus = 451L,
        DriveMemoryUInt32 = 454L,
        DriveMemoryUInt16 = 455L,
        DriveMemoryUInt8 = 456L,
        CurrentLoopFeedbackControlEffort = 458L,
        CurrentLoopFeedforwardControlEffort = 459L,
        HighSpeedInput = 460L,
        PositionCommandEncoder = 461L,
        PositionFeedbackEncoder = 462L,
        ServoLoopFeedbackControlEffort = 463L,
        AnalogOutputHardwareStatus = 464L,
        DigitalOutputHardwareStatus = 465L,
        EnhancedScannerControlOption = 466L,
    }

    public enum DrivePulseStreamSignalMode
    {
        Quadrature = 0,
        ClockDirection = 1,
    }

    /// <summary>
    /// Each Obsolete alias has the same value as its newer name; for example, CwEotLimit and
    /// CwEndOfTravelLimitInput are both 2. Enum.ToString or GetName may return either name for a
    /// shared value. The false argument makes a use of an alias a compiler warning, not an error.
    /// Flags combine by OR: Enabled | InPosition is 1 + 33554432 = 33554433. The bits 262144,
    /// 524288, 8388608 and the sign bit have no name.
    /// </summary>
    [System.Flags]
    public enum DriveStatus
    {
        None = 0,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CwEndOfTravelLimitInput. Use CwEndOfTravelLimitInput instead of this enum value.", false)]
        CwEotLimit = 2,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CcwEndOfTravelLimitInput. Use CcwEndOfTravelLimitInput instead of this enum value.", false)]
        CcwEotLimit = 4,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to HomeLimitInput. Use HomeLimitInput instead of this enum value.", false)]
        HomeLimit = 8,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to EmergencyStopInput. Use EmergencyStopInput instead of this enum value.", false)]
        EstopInput = 1024,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to GalvoCalibrationEnabled. Use GalvoCalibrationEnabled instead of this enum value.", false)]
        GalvoCalEnabled = 1048576,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to ProgrammingFlash. Use ProgrammingFlash instead of this enum value.", false)]
        ProgramFlash = 4194304,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to AccelerationPhase. Use AccelerationPhase instead of this enum value.", false)]
        AccelPhase = 134217728,
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to DecelerationPhase. Use DecelerationPhase instead of this enum value.", false)]
        DecelPhase = 268435456,
        /// <summary>
        /// The current names follow the aliases in declaration order. Order has no effect on
        /// values, and only the numbers decide which bit a name tests.
        /// </summary>
        Enabled = 1,
        CwEndOfTravelLimitInput = 2,
        CcwEndOfTravelLimitInput = 4,
        HomeLimitInput = 8,
        MarkerInput = 16,
        HallAInput = 32,
        HallBInput = 64,
        HallCInput = 128,
        SineEncoderError = 256,
        CosineEncoderError = 512,
        EmergencyStopInput = 1024,
        BrakeOutput = 2048,
        GalvoPowerCorrection = 4096,
        AmplifierActive = 8192,
        NoMotorSupply = 16384,
        CurrentClamp = 32768,
        MarkerLatch = 65536,
        PowerLimiting = 131072,
        GalvoCalibrationEnabled = 1048576,
        AutofocusActive = 2097152,
        ProgrammingFlash = 4194304,
        ServoControl = 16777216,
        InPosition = 33554432,
        MoveActive = 67108864,
        AccelerationPhase = 134217728,
        DecelerationPhase = 268435456,
        EncoderClipping = 536870912,
        DualLoopActive = 1073741824,
    }

    /// <summary>
    /// Each error is its own bit, so several can be reported at once; CrcError | TimeoutError is 1
    /// + 4 = 5.
    /// </summary>
    [System.Flags]
    public enum EnDatStatus
    {
        None = 0,
        CrcError = 1,
        ReceiveError = 2,
        TimeoutError = 4,
    }

    /// <summary>
    /// Warning and error are separate bits, so both set together gives 3.
    /// </summary>
    [System.Flags]
    internal enum EncoderConnectorStatus
    {
        None = 0,
        QuadratureWarning = 1,
        QuadratureError = 2,
    }

    /// <summary>
    /// PrimaryEncoder takes 0 here, which shifts AuxiliaryEncoder, SyncPortA and SyncPortB up by
    /// one compared with EncoderOutputChannel.
    /// </summary>
    public enum EncoderInputChannel : long
    {
        PrimaryEncoder = 0L,
        AuxiliaryEncoder = 1L,
        SyncPortA = 2L,
        SyncPortB = 3L,
        PulseStream = 4L,
    }

    public enum EncoderOutputChannel : long
    {
        AuxiliaryEncoder = 0L,
        SyncPortA = 1L,
        SyncPortB = 2L,
        HighSpeedOutputs = 3L,
        EncoderOutputConnector = 4L,
    }

    /// <summary>
    /// Quadrature and Default are both 0. Parsing either name yields the same value, and no
    /// comparison can tell them apart.
    /// </summary>
    public enum EncoderOutputMode : long
    {
        [System.Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to Default. Use Default instead of this enum value.", false)]
        Quadrature = 0L,
        Default = 0L,
    }

    /// <summary>
    /// NotSupported is -1, so default(EnhancedScannerControlOption) is ESC0, not NotSupported.
    /// ExpansionBoardOption follows the same pattern, with EB0 as its default.
    /// </summary>
    internal enum EnhancedScannerControlOption
    {
        NotSupported = -1,
        ESC0 = 0,
        ESC1 = 1,
        ESC2 = 2,
    }

    /// <summary>
    /// These values 0 to 3, plus 14, line up in order with FieldbusRegisterType's EtherNetIpAdapter
    /// members 14 to 17.
    /// </summary>
    internal enum EtherNetIpAdapterRegister
    {
        InputInteger = 0,
        InputFloats = 1,
        OutputInteger = 2,
        OutputFloats = 3,
    }

    /// <summary>
    /// The members and numbers are the same as EthercatRegisterDataType, so a numeric cast between
    /// the two keeps the name. 7 is skipped, and Bit starts at 1, so 0 has no name.
    /// </summary>
    internal enum EtherNetIpRegisterDataType
    {
        Bit = 1,
        Float32 = 2,
        Float64 = 3,
        UInt8 = 4,
        UInt16 = 5,
        UInt32 = 6,
        Int8 = 8,
        Int16 = 9,
        Int32 = 10,
    }

    internal enum EthercatRegisterDataType
    {
        Bit = 1,
        Float32 = 2,
        Float64 = 3,
        UInt8 = 4,
        UInt16 = 5,
        UInt32 = 6,
        Int8 = 8,
        Int16 = 9,
        Int32 = 10,
    }

    /// <summary>
    /// Adding 12 to RxPdo 0 and TxPdo 1 gives FieldbusRegisterType's EthercatSlaveRxPdo 12 and
    /// EthercatSlaveTxPdo 13.
    /// </summary>
    internal enum EthercatSlaveRegister
    {
        RxPdo = 0,
        TxPdo = 1,
    }

    /// <summary>
    /// Not marked [System.Flags], although Op is 8 and Error is 16. A combined value such as SafeOp
    /// | Error = 20 prints as "20" rather than as names.
    /// </summary>
    internal enum EthercatSlaveState
    {
        Off = 0,
        Init = 1,
        PreOp = 2,
        Boot = 3,
        SafeOp = 4,
        Op = 8,
        Error = 16,
    }

    internal enum ExpansionBoardOption
    {
        NotSupported = -1,
        EB0 = 0,
        EB1 = 1,
        EB2 = 2,
    }

    /// <summary>
    /// FeedbackInput0 and FeedbackInput1 are the same set with the same numbers, so converting
    /// between them by cast keeps every name.
    /// </summary>
    public enum FeedbackInput0
    {
        PositionCommand = 0,
        PrimaryFeedback = 1,
        AuxiliaryFeedback = 2,
        AnalogInput0 = 3,
        AnalogInput1 = 4,
        AnalogInput2 = 5,
        AnalogInput3 = 6,
    }

    public enum FeedbackInput1
    {
        PositionCommand = 0,
        PrimaryFeedback = 1,
        AuxiliaryFeedback = 2,
        AnalogInput0 = 3,
        AnalogInput1 = 4,
        AnalogInput2 = 5,
        AnalogInput3 = 6,
    }

    /// <summary>
    /// The values run from 0 to 4 without gaps, with GainAff as the default.
    /// </summary>
    public enum FeedforwardGain : long
    {
        GainAff = 0L,
        GainVff = 1L,
        GainJff = 2L,
        GainPff = 3L,
        GainSff = 4L,
    }

    /// <summary>
    /// Numbering starts at 2, so 0, 1 and the default have no name. The members form runs by
    /// protocol and direction, and the EtherCAT and EtherNet/IP runs are offsets of their own
    /// register enums.
    /// </summary>
    internal enum FieldbusRegisterType
    {
        ModbusClientInputWord = 2,
        ModbusClientOutputWord = 3,
        ModbusClientInputBit = 4,
        ModbusClientOutputBit = 5,
        ModbusClientOutputWordStatus = 6,
        ModbusClientOutputBitStatus = 7,
        ModbusServerInputWord = 8,
        ModbusServerOutputWord = 9,
        ModbusServerInputBit = 10,
        ModbusServerOutputBit = 11,
        EthercatSlaveRxPdo = 12,
        EthercatSlaveTxPdo = 13,
        EtherNetIpAdapterInputInteger = 14,
        EtherNetIpAdapterInputFloat = 15,
        EtherNetIpAdapterOutputInteger = 16,
        EtherNetIpAdapterOutputFloat = 17,
    }

    /// <summary>
    /// Inside this namespace the unqualified name FileMode resolves to this enum before any
    /// using-imported System.IO.FileMode. Code here must write System.IO.FileMode in full to get
    /// the library type.
    /// </summary>
    internal enum FileMode
    {
        Overwrite = 0,
        Read = 1,
        Append = 2,
    }

    /// <summary>
    /// Csv 1 and Json 2 have the same numbers as in DataCollectionFileType, and both types use
    /// long. Only the value 0 differs in name between them.
    /// </summary>
    public enum FrequencyResponseFileType : long
    {
        Fr = 0L,
        Csv = 1L,
        Json = 2L,
    }

    /// <summary>
    /// 3 and 4 have no name, so Multisine = 5 sits after a gap.
    /// </summary>
    internal enum FrequencyResponseMode
    {
        Off = 0,
        Sinusoid = 1,
        WhiteNoise = 2,
        Multisine = 5,
    }

    /// <summary>
    /// MaxCommandCode is 14, one past the last real subcode SetIfovScaleFactor = 13. A check for
    /// value &lt; MaxCommandCode therefore accepts 0 through 13.
    /// </summary>
    internal enum GalvoConfigureCommandSubcode
    {
        NullCommand = 0,
        GetCalibrationState = 1,
        GetPowerCorrectionState = 2,
        SetLaserOnDelay = 3,
        SetLaserOffDelay = 4,
        SetLaserMode = 5,
        SetLaserOutputPeriod = 6,
        SetLaser1PulseWidth = 7,
        SetLaser2PulseWidth = 8,
        SetLaserSuppressionPulseWidth = 9,
        SetStandbyPeriod = 10,
        SetStandbyPulseWidth = 11,
        SetEncoderScaleFactor = 12,
        SetIfovScaleFactor = 13,
        MaxCommandCode = 14,
    }

    /// <summary>
    /// Off is 0, so a default GalvoLaser is Off.
    /// </summary>
    public enum GalvoLaser : long
    {
        Off = 0L,
        On = 1L,
        Auto = 2L,
    }

    /// <summary>
    /// None is 0, so a zero-initialised value reads as no interface.
    /// </summary>
    internal enum GalvoScannerInterface
    {
        None = 0,
        XY2100 = 1,
        XY2100CustomVariant = 2,
        XY3100TwentyBit = 3,
    }

    public enum GalvoWobbleMode : long
    {
        TimeBased = 0L,
        DistanceBased = 1L,
    }

    public enum GalvoWobbleType : long
    {
        Ellipse = 0L,
        Figure8Parallel = 1L,
        Figure8Perpendicular = 2L,
    }

    /// <summary>
    /// R is 0, so default(GantryLogicalType) is R. Likewise, Rigid is the default design in
    /// GantryMechanicalDesign.
    /// </summary>
    internal enum GantryLogicalType
    {
        R = 0,
        Theta = 1,
    }

    internal enum GantryMechanicalDesign
    {
        Rigid = 0,
        Flexible = 1,
    }

    /// <summary>
    /// None is 1, not 0, so default(GearingFilter) is an unnamed value distinct from None, and code
    /// that expects None must set it explicitly.
    /// </summary>
    public enum GearingFilter : long
    {
        None = 1L,
        Filtered = 2L,
    }

    /// <summary>
    /// PositionFeedback takes 0 here, whereas 0 means PositionCommand in FeedbackInput0, so a cast
    /// between these types changes the meaning.
    /// </summary>
    public enum GearingSource : long
    {
        PositionFeedback = 0L,
        PositionCommand = 1L,
        AuxiliaryFeedback = 2L,
        SyncPortA = 3L,
        SyncPortB = 4L,
    }

    internal enum HarmonicCancellationInputType
    {
        Frequency = 0,
        Position = 1,
    }

    /// <summary>
    /// The three values have the same numbers and names as the first three members of
    /// FeedbackInput0.
    /// </summary>
    internal enum HarmonicCancellationPositionInput
    {
        PositionCommand = 0,
        PrimaryFeedback = 1,
        AuxiliaryFeedback = 2,
    }

    /// <summary>
    /// The values run from 0 to 6 without gaps, with PastLimittoMarker as the default.
    /// </summary>
    public enum HomeType
    {
        PastLimittoMarker = 0,
        ToLimitandReversetoMarker = 1,
        ToMarkerOnly = 2,
        ToLimitOnly = 3,
        AtCurrentPosition = 4,
        AtCurrentPositionFeedback = 5,
        AtCurrentPositionAbsolute = 6,
    }

    /// <summary>
    /// Any is 0, so a default HostAddressType accepts either address family by name rather than
    /// choosing IPv4.
    /// </summary>
    internal enum HostAddressType
    {
        Any = 0,
        IPv4 = 1,
        IPv6 = 2,
    }
}
