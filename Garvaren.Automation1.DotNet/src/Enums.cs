/*
 * Declares three integer-backed enumerations with explicit values: a catalog of axis data signal
 * codes, a bit-flag set of axis fault conditions, and an internal result code for axis name
 * validation. None of them carries behavior. Each member's meaning rests on its fixed integer, so
 * converting to or from int yields exactly the numbers written here. The fault enum keeps
 * deprecated aliases that share values with their replacement names, so both spellings compare
 * equal.
 */
using System;

namespace Garvaren.Automation1.DotNet;

/// <summary>
/// Signal codes are numbered explicitly and not contiguously: 17, 27 through 30, 40 and many others
/// have no member. Casting such an integer to AxisDataSignal still succeeds, but Enum.IsDefined
/// rejects the result and ToString prints it as the bare number, so code receiving raw ints should
/// check before switching on them. Renumbering a member changes the integer any cast produces, so
/// values must stay as written.
/// </summary>
public enum AxisDataSignal : int
{
	/// <summary>
	/// PositionFeedback holds 0, so default(AxisDataSignal), an unset field or a zeroed array
	/// element all read as PositionFeedback rather than as a distinct "no signal" value.
	/// </summary>
	PositionFeedback = 0,
	PositionCommand = 1,
	PositionError = 2,
	VelocityFeedback = 3,
	VelocityCommand = 4,
	VelocityError = 5,
	AccelerationCommand = 6,
	CurrentFeedback = 7,
	CurrentCommand = 8,
	CurrentError = 9,
	AnalogInput0 = 10,
	AnalogInput1 = 11,
	PositionCommandRaw = 12,
	VelocityCommandRaw = 13,
	AuxiliaryFeedback = 14,
	DigitalInput = 15,
	DigitalOutput = 16,
	/// <summary>
	/// No member has value 17; the numbering skips from DigitalOutput at 16 to 18.
	/// </summary>
	WorkOffsetValue = 18,
	PhaseACurrentFeedback = 19,
	PhaseBCurrentFeedback = 20,
	EncoderSine = 21,
	EncoderCosine = 22,
	AnalogInput2 = 23,
	AnalogInput3 = 24,
	FrequencyResponseBefore = 25,
	FrequencyResponseAfter = 26,
	AnalogOutput0 = 31,
	AnalogOutput1 = 32,
	AnalogOutput2 = 33,
	AnalogOutput3 = 34,
	/// <summary>
	/// The typed variants are not grouped: the Int16 and Int8 forms sit at 125 and 126 and the
	/// unsigned forms at 454 to 456, so the signal for a given type cannot be computed as an offset
	/// from DriveMemoryInt32.
	/// </summary>
	DriveMemoryInt32 = 35,
	DriveMemoryFloat = 36,
	DriveMemoryDouble = 37,
	PsoStatus = 38,
	DriveTimerDebug = 39,
	CoordinatedPositionTarget = 41,
	DriveStatus = 42,
	AxisStatus = 43,
	AxisFault = 44,
	AccelerationCommandRaw = 45,
	PositionCalibrationAll = 50,
	PositionFeedbackRollover = 63,
	PositionCommandRollover = 64,
	VelocityFeedbackAverage = 65,
	CurrentFeedbackAverage = 66,
	AxisParameter = 68,
	Backlash = 72,
	HomeState = 73,
	PositionCalibration2D = 74,
	NormalcyDebug = 75,
	TotalMoveTime = 76,
	PositionFeedbackDrive = 77,
	JerkCommandRaw = 78,
	ProgramPositionCommand = 79,
	PositionOffset = 80,
	PositionCommandRawBackwardsDiff = 82,
	VelocityCommandRawBackwardsDiffDelta = 83,
	PositionCommandDrive = 84,
	DriveStatusActual = 85,
	WorkOffsetIndex = 88,
	ProgramPositionFeedback = 89,
	JogTrajectoryStatus = 94,
	PingTest = 95,
	AccelerationTime = 109,
	DecelerationTime = 110,
	AccelerationRate = 111,
	DecelerationRate = 112,
	AccelerationType = 113,
	DecelerationType = 114,
	AccelerationMode = 115,
	DecelerationMode = 116,
	ProgramPosition = 124,
	DriveMemoryInt16 = 125,
	DriveMemoryInt8 = 126,
	SpeedTarget = 128,
	PositionCommandPacket = 131,
	DriveSmcMotionState = 132,
	PositionCommandRawCal = 140,
	VelocityCommandRawCal = 141,
	VelocityCommandDrive = 142,
	AccelerationCommandDrive = 143,
	GalvoLaserOutputRaw = 144,
	/// <summary>
	/// The request forms run 147 to 151 and the response forms 189 to 193 in the same type order,
	/// so each response code is its request code plus 42. The Bit pair at 194 and 195 does not
	/// follow that offset.
	/// </summary>
	DriveInterfacePacketInt32 = 147,
	DriveInterfacePacketInt16 = 148,
	DriveInterfacePacketInt8 = 149,
	DriveInterfacePacketDouble = 150,
	DriveInterfacePacketFloat = 151,
	DriveInterfaceCommandCode = 152,
	AccelerationFeedback = 153,
	AccelerationCommandRawCal = 154,
	PositionCalibrationAllDrive = 155,
	BacklashTarget = 156,
	DriveMotionRate = 158,
	DriveMotionDelay = 159,
	CalibrationAdjustmentValue = 160,
	ServoRounding = 161,
	ServoLoopFeedforwardControlEffortRaw = 162,
	DriveInterfacePacketInfoBitValue = 164,
	AccelerationError = 165,
	SuppressedFaults = 167,
	DriveInterfacePacketStreamingData = 168,
	PositionCommandRawUnfiltered = 169,
	TransitionOffsetErrors = 170,
	PsoCounter0 = 171,
	PsoCounter1 = 172,
	PsoCounter2 = 173,
	PsoWindow0 = 174,
	PsoWindow1 = 175,
	DriveDataCaptureSamples = 176,
	PositionCommandGalvo = 178,
	FreezeVelocityCommand = 179,
	FreezeVelocityFeedback = 180,
	InternalPositionOffsets = 181,
	StatusHighLevelOffsetsLastMsec = 182,
	ProgramVelocityCommand = 183,
	ProgramVelocityFeedback = 184,
	DriveMotionDelayLive = 185,
	DriveCommunicationDelay = 186,
	DriveCommunicationDelayLive = 187,
	DriveInterfacePacketResponseInt32 = 189,
	DriveInterfacePacketResponseInt16 = 190,
	DriveInterfacePacketResponseInt8 = 191,
	DriveInterfacePacketResponseDouble = 192,
	DriveInterfacePacketResponseFloat = 193,
	DriveInterfacePacketBit = 194,
	DriveInterfacePacketResponseBit = 195,
	SpeedTargetActual = 196,
	PrimaryEnDatAbsolutePosition = 197,
	CoordinatedDistanceRemaining = 199,
	ServoLoopControlEffort = 201,
	PhaseAVoltageCommand = 208,
	PhaseBVoltageCommand = 209,
	PhaseCVoltageCommand = 210,
	AmplifierPeakCurrent = 211,
	FpgaVersion = 212,
	DriveTypeId = 213,
	PsoWindow0ArrayIndex = 214,
	PsoWindow1ArrayIndex = 215,
	PsoDistanceArrayIndex = 216,
	AmplifierTemperature = 217,
	PsoBitArrayIndex = 218,
	MxAbsolutePosition = 219,
	ServoUpdateRate = 220,
	SettlingTime = 221,
	InternalStatusCode = 222,
	FirmwareVersionMajor = 223,
	FirmwareVersionMinor = 224,
	FirmwareVersionPatch = 225,
	FirmwareVersionBuild = 226,
	DriveTimerDebugMax = 227,
	MarkerSearchDistance = 228,
	SafeZoneState = 230,
	PositionFeedbackGalvo = 234,
	PositionErrorGalvo = 235,
	LatchedMarkerPosition = 236,
	MoveReferencePosition = 237,
	MoveReferenceOffsetCutterRadius = 250,
	MoveReferenceOffsetCornerRounding = 251,
	MoveReferenceOffsetTotal = 252,
	PrimaryBissAbsolutePosition = 255,
	FaultPositionFeedback = 258,
	MotorCommutationAngle = 259,
	ExpansionBoardOption = 260,
	BusVoltage = 261,
	PiezoVoltageCommand = 262,
	PiezoVoltageFeedback = 263,
	DistanceLog = 264,
	TimeSinceReset = 273,
	MaximumVoltage = 274,
	CommandOutputType = 275,
	ServoLoopFeedforwardControlEffort = 290,
	LastTickCounter = 291,
	BoardRevision = 292,
	GalvoLaserOutput = 294,
	GalvoLaserOutputRawAdvance = 296,
	GalvoLaserOnDelay = 297,
	GalvoLaserOffDelay = 298,
	GalvoLaserPowerCorrectionOutput = 299,
	CapacitanceSensorRawPosition = 300,
	CalibrationAdjustmentState = 301,
	AccuracyCorrectionStartingPosition = 302,
	AccuracyCorrectionEndingPosition = 303,
	PositionCalibrationGalvo = 304,
	DriveCommandsDelayed = 309,
	DriveCommandsLost = 310,
	BusVoltageNegative = 325,
	ProcessorTemperature = 326,
	StoStatus = 327,
	InternalStatusTimestamp = 328,
	AnalogSensorInput = 329,
	MotorTemperature = 330,
	PrimaryBissStatus = 332,
	DriveAssert = 336,
	PsoExternalSyncFrequency = 337,
	EncoderSineRaw = 346,
	EncoderCosineRaw = 347,
	FpgaTemperature = 353,
	PrimaryEnDatStatus = 355,
	DriveTimerHighPriorityThread = 356,
	DriveTimerLowPriorityThread = 357,
	DriveTimerLowPriorityPacket = 358,
	DriveTimerServoPacket = 359,
	DriveTimerServoThread = 360,
	DriveTimerCurrentPacket = 361,
	DriveTimerCommonCoreThread = 362,
	DriveTimerServoCorePacket = 363,
	MultiplierOption = 365,
	PrimaryFeedback = 366,
	ServoLoopFeedbackInput0 = 367,
	ServoLoopFeedbackInput1 = 368,
	AccelerationSCurvePercentage = 371,
	DecelerationSCurvePercentage = 372,
	FaultSubcode = 376,
	ProcessorTemperatureMax = 378,
	DriveTimerHyperWireDma = 381,
	AmplifierTemperatureMax = 382,
	AuxiliaryEnDatAbsolutePosition = 383,
	AuxiliaryEnDatStatus = 384,
	AuxiliaryBissAbsolutePosition = 385,
	AuxiliaryBissStatus = 386,
	PsoOption = 387,
	DriveArraySize = 388,
	RatedMotorSupplyVoltageOption = 389,
	GantryMarkerDifference = 390,
	AbsoluteEncoderOption = 391,
	PrimaryFeedbackStatus = 392,
	AuxiliaryFeedbackStatus = 393,
	AmplifierStatus = 394,
	LatchedCwLimitPosition = 395,
	LatchedCcwLimitPosition = 396,
	GalvoLaserFpgaTransitionDelay = 397,
	HomeTargetPosition = 398,
	GantryRealignmentMoveTargetPosition = 399,
	GantryDriveControlRealignmentState = 400,
	PiezoAccumulatedCharge = 401,
	PiezoChargingTime = 402,
	PrimarySsiAbsolutePosition = 403,
	PrimarySsiStatus = 404,
	AuxiliarySsiAbsolutePosition = 405,
	AuxiliarySsiStatus = 406,
	PsoDistanceActiveDistance = 407,
	PsoWindow0ActiveLowerBound = 408,
	PsoWindow0ActiveUpperBound = 409,
	PsoWindow1ActiveLowerBound = 410,
	PsoWindow1ActiveUpperBound = 411,
	PsoWaveformActiveTotalTime = 412,
	PsoWaveformActiveOnTime = 413,
	PsoWaveformActivePulseCount = 414,
	PsoEventActiveBitValue = 415,
	DriveTimerDriveBasedControllerOutputDma = 419,
	DriveTimerPcieInboundFsm = 420,
	PrimaryFeedbackServo = 425,
	AuxiliaryFeedbackServo = 426,
	DriveStackUsage = 427,
	DriveInterfacePositionCommandPhysical = 434,
	DriveControlReason = 435,
	ShuntResistorTemperature = 436,
	SyncPortAPosition = 444,
	SyncPortBPosition = 445,
	HighSpeedOutputEncoderPosition = 446,
	AuxiliaryEncoderOutputPosition = 447,
	SyncPortAStatus = 448,
	SyncPortBStatus = 449,
	HighSpeedOutputEncoderStatus = 450,
	AuxiliaryEncoderOutputStatus = 451,
	DriveMemoryUInt32 = 454,
	DriveMemoryUInt16 = 455,
	DriveMemoryUInt8 = 456,
	CurrentLoopFeedbackControlEffort = 458,
	CurrentLoopFeedforwardControlEffort = 459,
	HighSpeedInput = 460,
	PositionCommandEncoder = 461,
	PositionFeedbackEncoder = 462,
	ServoLoopFeedbackControlEffort = 463,
	AnalogOutputHardwareStatus = 464,
	DigitalOutputHardwareStatus = 465,
	EnhancedScannerControlOption = 466,
	AnalogOutput4 = 467,
	AnalogOutput5 = 468,
	/// <summary>
	/// MoveReferenceOffsetCutterOffset at 471 is the highest code, and it sits apart from the other
	/// MoveReferenceOffset members at 250 to 252.
	/// </summary>
	MoveReferenceOffsetCutterOffset = 471,
}

/// <summary>
/// Marked Flags because each named fault is a single bit, so several faults can be held at once as
/// their bitwise OR. For example, 6 is OverCurrentFault (2) combined with CwEndOfTravelLimitFault
/// (4). ToString lists one name per set bit, but which of two aliased names appears is not
/// guaranteed. Bits 14, 16, 20, 21, 29 and 31 have no name, and a value carrying any of them prints
/// as a plain number.
/// </summary>
[Flags]
public enum AxisFault : int
{
	/// <summary>
	/// None is zero, so a value with no bits set means no fault. HasFlag(AxisFault.None) is true
	/// for every value, so test for the absence of faults by comparing for equality with None.
	/// </summary>
	None = 0,
	/// <summary>
	/// Each deprecated member below has the same integer as one current member further down, so the
	/// two names are interchangeable in comparisons and bit tests. A switch cannot list an alias
	/// and its replacement as separate case labels, because they are the same constant. Referencing
	/// an old name only draws a build-time warning, because the attribute is not marked as an
	/// error.
	/// </summary>
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to PositionErrorFault. " +
			  "Use PositionErrorFault instead of this enum value.")]
	PositionError = 1,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to OverCurrentFault. " +
			  "Use OverCurrentFault instead of this enum value.")]
	OverCurrent = 2,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to CwEndOfTravelLimitFault. " +
			  "Use CwEndOfTravelLimitFault instead of this enum value.")]
	CwEotLimit = 4,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to CcwEndOfTravelLimitFault. " +
			  "Use CcwEndOfTravelLimitFault instead of this enum value.")]
	CcwEotLimit = 8,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to CwSoftwareLimitFault. " +
			  "Use CwSoftwareLimitFault instead of this enum value.")]
	CwSoftLimit = 16,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to CcwSoftwareLimitFault. " +
			  "Use CcwSoftwareLimitFault instead of this enum value.")]
	CcwSoftLimit = 32,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to FeedbackInput0Fault. " +
			  "Use FeedbackInput0Fault instead of this enum value.")]
	FbkInput0 = 128,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to FeedbackInput1Fault. " +
			  "Use FeedbackInput1Fault instead of this enum value.")]
	FbkInput1 = 256,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to HallSensorFault. " +
			  "Use HallSensorFault instead of this enum value.")]
	HallFault = 512,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to MaxVelocityCommandFault. " +
			  "Use MaxVelocityCommandFault instead of this enum value.")]
	MaxVelocity = 1024,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to EmergencyStopFault. " +
			  "Use EmergencyStopFault instead of this enum value.")]
	EstopFault = 2048,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to VelocityErrorFault. " +
			  "Use VelocityErrorFault instead of this enum value.")]
	VelocityError = 4096,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to MotorTemperatureFault. " +
			  "Use MotorTemperatureFault instead of this enum value.")]
	MotorTemp = 131072,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to AmplifierTemperatureFault. " +
			  "Use AmplifierTemperatureFault instead of this enum value.")]
	AmplifierTemp = 262144,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to GantryMisalignmentFault. " +
			  "Use GantryMisalignmentFault instead of this enum value.")]
	MisalignmentFault = 4194304,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to FeedbackScalingFault. " +
			  "Use FeedbackScalingFault instead of this enum value.")]
	FbkScalingFault = 8388608,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to MarkerSearchFault. " +
			  "Use MarkerSearchFault instead of this enum value.")]
	MrkSearchFault = 16777216,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to InPositionTimeoutFault. " +
			  "Use InPositionTimeoutFault instead of this enum value.")]
	InPosTimeout = 67108864,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to VoltageClampFault. " +
			  "Use VoltageClampFault instead of this enum value.")]
	VoltageClamp = 134217728,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to MotorSupplyFault. " +
			  "Use MotorSupplyFault instead of this enum value.")]
	MotorSupply = 268435456,
	[Obsolete("This enum value is deprecated and will be removed in the next major version of " +
			  "Automation1 software. This enum value has been renamed to InternalFault. " +
			  "Use InternalFault instead of this enum value.")]
	Internal = 1073741824,
	/// <summary>
	/// Current names start here. PositionErrorFault through InternalFault repeat the bit values of
	/// the deprecated aliases above and add bits that have no alias: AmplifierFault,
	/// CommutationFault, ExternalFault, EncoderFault and SafeZoneFault.
	/// </summary>
	PositionErrorFault = 1,
	OverCurrentFault = 2,
	CwEndOfTravelLimitFault = 4,
	CcwEndOfTravelLimitFault = 8,
	CwSoftwareLimitFault = 16,
	CcwSoftwareLimitFault = 32,
	AmplifierFault = 64,
	FeedbackInput0Fault = 128,
	FeedbackInput1Fault = 256,
	HallSensorFault = 512,
	MaxVelocityCommandFault = 1024,
	EmergencyStopFault = 2048,
	VelocityErrorFault = 4096,
	CommutationFault = 8192,
	/// <summary>
	/// ExternalFault at 32768 follows CommutationFault at 8192 directly, leaving bit 14 (16384)
	/// unnamed.
	/// </summary>
	ExternalFault = 32768,
	MotorTemperatureFault = 131072,
	AmplifierTemperatureFault = 262144,
	EncoderFault = 524288,
	/// <summary>
	/// EncoderFault is bit 19 and GantryMisalignmentFault is bit 22, so a mask covering this range
	/// as a contiguous run of bits would also include the unnamed bits 20 and 21.
	/// </summary>
	GantryMisalignmentFault = 4194304,
	FeedbackScalingFault = 8388608,
	MarkerSearchFault = 16777216,
	SafeZoneFault = 33554432,
	InPositionTimeoutFault = 67108864,
	VoltageClampFault = 134217728,
	MotorSupplyFault = 268435456,
	/// <summary>
	/// InternalFault is bit 30 and bit 31 has no name, so no combination of named faults makes the
	/// int negative, and any negative raw value carries an unnamed bit.
	/// </summary>
	InternalFault = 1073741824,
}

/// <summary>
/// Values are sequential codes, not bits, so they cannot be combined: OR-ing InvalidEmpty (1) with
/// InvalidTooLong (2) gives 3, which reads as InvalidUnsupportedCharacter. Because the enum is
/// internal, it is visible only inside this assembly.
/// </summary>
internal enum AxisNameValidity : int
{
	/// <summary>
	/// Valid is zero and every other member is nonzero, so default(AxisNameValidity) reads as
	/// Valid, and success is tested by comparing with Valid.
	/// </summary>
	Valid = 0,
	InvalidEmpty = 1,
	InvalidTooLong = 2,
	InvalidUnsupportedCharacter = 3,
	InvalidIsGCodeLetter = 4,
	InvalidIsKeyword = 5,
	InvalidDuplicate = 6,
	InvalidUsesFeedrate = 7,
	/// <summary>
	/// InvalidSubstring is the highest code at 8. Integers above 8 or below 0 cast to this type are
	/// not defined members.
	/// </summary>
	InvalidSubstring = 8,
}
