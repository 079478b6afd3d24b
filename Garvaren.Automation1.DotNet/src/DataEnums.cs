using System;
using System.Threading;
#pragma warning disable CS0618 // Type or member is obsolete
namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The numbers are sparse and follow no step, and none of them is 0. An unset field of this
	/// type therefore holds 0, which matches no member, so ToString prints "0" and Enum.IsDefined
	/// returns false for it.
	/// </summary>
	public enum SystemDataSignal : Int32
	{
		VirtualBinaryInput = 46,
		VirtualBinaryOutput = 47,
		VirtualRegisterInput = 48,
		VirtualRegisterOutput = 49,
		Timer = 51,
		TimerPerformance = 52,
		GlobalReal = 67,
		CommunicationRealTimeErrors = 81,
		LibraryCommand = 119,
		DataCollectionSampleTime = 120,
		DataCollectionSampleIndex = 129,
		ModbusClientConnected = 134,
		ModbusServerConnected = 135,
		ModbusClientError = 136,
		ModbusServerError = 137,
		StopWatchTimer = 157,
		ScopetrigId = 163,
		EstimatedProcessorUsage = 177,
		DataCollectionStatus = 188,
		SignalLogState = 198,
		SafeZoneViolationMask = 207,
		SafeZoneActiveMask = 229,
		ModbusClientInputWords = 240,
		ModbusClientOutputWords = 241,
		ModbusClientInputBits = 242,
		ModbusClientOutputBits = 243,
		ModbusClientOutputBitsStatus = 244,
		ModbusClientOutputWordsStatus = 245,
		ModbusServerInputWords = 246,
		ModbusServerOutputWords = 247,
		ModbusServerInputBits = 248,
		ModbusServerOutputBits = 249,
		SystemParameter = 265,
		ThermoCompSensorTemperature = 305,
		ThermoCompControllingTemperature = 306,
		ThermoCompCompensatingTemperature = 307,
		ThermoCompStatus = 308,
		GlobalInteger = 345,
		AliveAxesMask = 348,
		SignalLogPointsStored = 377,
		ControllerInitializationWarning = 379,
		StopWatchTimerMin = 416,
		StopWatchTimerMax = 417,
		StopWatchTimerAvg = 418,
		EthercatEnabled = 428,
		EthercatError = 429,
		EthercatTxPdo = 430,
		EthercatTxPdoSize = 431,
		EthercatRxPdo = 432,
		EthercatRxPdoSize = 433,
		EthercatState = 437,
		ModbusClientEnabled = 438,
		ModbusServerEnabled = 439,
		HyperWireExternalSynchronizationActive = 440,
		HyperWireExternalSynchronizationFrequency = 441,
		HyperWireExternalSynchronizationLagging = 442,
		HyperWireExternalSynchronizationAdjustmentNanoseconds = 443,
		CallbackSlotProcessingState = 453,
		ControllerAssertCount = 457,
		VirtualBinaryInputBit = 472,
		VirtualBinaryOutputBit = 473,
		EtherNetIpAdapterEnabled = 474,
		EtherNetIpAdapterConnected = 475,
		EtherNetIpAdapterError = 476,
		EtherNetIpAdapterInputIntegerSize = 477,
		EtherNetIpAdapterInputFloatSize = 478,
		EtherNetIpAdapterOutputIntegerSize = 479,
		EtherNetIpAdapterOutputFloatSize = 480,
	}
	/// <summary>
	/// Holds the same names with the same numbers as SystemDataSignal, member for member, so a cast
	/// through Int32 keeps the name. For example,
	/// (SystemStatusItem)(int)SystemDataSignal.EthercatState is EthercatState, 437. An edit to one
	/// list has to be copied to the other for that to keep holding.
	/// </summary>
	public enum SystemStatusItem : Int32
	{
		VirtualBinaryInput = 46,
		VirtualBinaryOutput = 47,
		VirtualRegisterInput = 48,
		VirtualRegisterOutput = 49,
		Timer = 51,
		TimerPerformance = 52,
		GlobalReal = 67,
		CommunicationRealTimeErrors = 81,
		LibraryCommand = 119,
		DataCollectionSampleTime = 120,
		DataCollectionSampleIndex = 129,
		ModbusClientConnected = 134,
		ModbusServerConnected = 135,
		ModbusClientError = 136,
		ModbusServerError = 137,
		StopWatchTimer = 157,
		ScopetrigId = 163,
		EstimatedProcessorUsage = 177,
		DataCollectionStatus = 188,
		SignalLogState = 198,
		SafeZoneViolationMask = 207,
		SafeZoneActiveMask = 229,
		ModbusClientInputWords = 240,
		ModbusClientOutputWords = 241,
		ModbusClientInputBits = 242,
		ModbusClientOutputBits = 243,
		ModbusClientOutputBitsStatus = 244,
		ModbusClientOutputWordsStatus = 245,
		ModbusServerInputWords = 246,
		ModbusServerOutputWords = 247,
		ModbusServerInputBits = 248,
		ModbusServerOutputBits = 249,
		SystemParameter = 265,
		ThermoCompSensorTemperature = 305,
		ThermoCompControllingTemperature = 306,
		ThermoCompCompensatingTemperature = 307,
		ThermoCompStatus = 308,
		GlobalInteger = 345,
		AliveAxesMask = 348,
		SignalLogPointsStored = 377,
		ControllerInitializationWarning = 379,
		StopWatchTimerMin = 416,
		StopWatchTimerMax = 417,
		StopWatchTimerAvg = 418,
		EthercatEnabled = 428,
		EthercatError = 429,
		EthercatTxPdo = 430,
		EthercatTxPdoSize = 431,
		EthercatRxPdo = 432,
		EthercatRxPdoSize = 433,
		EthercatState = 437,
		ModbusClientEnabled = 438,
		ModbusServerEnabled = 439,
		HyperWireExternalSynchronizationActive = 440,
		HyperWireExternalSynchronizationFrequency = 441,
		HyperWireExternalSynchronizationLagging = 442,
		HyperWireExternalSynchronizationAdjustmentNanoseconds = 443,
		CallbackSlotProcessingState = 453,
		ControllerAssertCount = 457,
		VirtualBinaryInputBit = 472,
		VirtualBinaryOutputBit = 473,
		EtherNetIpAdapterEnabled = 474,
		EtherNetIpAdapterConnected = 475,
		EtherNetIpAdapterError = 476,
		EtherNetIpAdapterInputIntegerSize = 477,
		EtherNetIpAdapterInputFloatSize = 478,
		EtherNetIpAdapterOutputIntegerSize = 479,
		EtherNetIpAdapterOutputFloatSize = 480,
	}
	/// <summary>
	/// Parameter numbers are independent of the signal numbers above. For example, 265 is
	/// SecondaryUnitsName here but SystemParameter in SystemDataSignal, so a raw integer cast
	/// across these types changes its meaning. As in the signal enums, 0 is not a member.
	/// </summary>
	public enum SystemParameterId : Int32
	{
		DataCollectionPoints = 75,
		DataCollectionItems = 76,
		GlobalReals = 93,
		AsciiInterfacePort = 96,
		AsciiInterfaceSetup = 100,
		RequiredAxes = 101,
		AsciiInterfaceTerminatingCharacter = 117,
		AsciiInterfaceSuccessCharacter = 118,
		AsciiInterfaceInvalidCharacter = 119,
		AsciiInterfaceFaultCharacter = 120,
		GlobalStrings = 173,
		DependentSpeedScaleFactor = 214,
		SecondaryUnitsScaleFactor = 263,
		PrimaryUnitsMapping = 264,
		SecondaryUnitsName = 265,
		EnabledTasks = 278,
		FaultAckMoveOutOfLimit = 279,
		SoftwareExternalFaultInput = 348,
		SignalLogSetup = 355,
		SignalLogAxes = 356,
		SignalLogTasks = 357,
		SignalLogFaultMaskTrigger = 358,
		SignalLogSamplePeriod = 359,
		SignalLogPointsBeforeTrigger = 360,
		SignalLogPointsAfterTrigger = 361,
		IfovConfigurations = 391,
		IfovMaximumTime = 393,
		SignalLogItems = 397,
		GlobalIntegers = 482,
		TransformationEnableMode = 492,
		SoftwareEmergencyStopInput = 493,
		TransformationExecutionOrder = 551,
	}
	/// <summary>
	/// Backed by Int64 rather than Int32, unlike most types here, so casts to and from it take or
	/// give a long; its two values match the internal TaskTargetMode further down.
	/// </summary>
	public enum TargetMode : Int64
	{
		Incremental = 0,
		Absolute = 1,
	}
	/// <summary>
	/// Uses the same name-and-number list as TaskStatusItem further down. Members such as
	/// TaskStatus0, TaskMode and TaskState share names with enum types in this file, but here they
	/// are only the numbers 90, 108 and 117.
	/// </summary>
	public enum TaskDataSignal : Int32
	{
		ProgramLineNumber = 17,
		CoordinatedFlags = 40,
		CoordinatedArcStartAngle = 53,
		CoordinatedArcEndAngle = 54,
		CoordinatedArcRadius = 55,
		CoordinatedArcRadiusError = 56,
		CoordinatedPositionCommand = 57,
		CoordinatedSpeedCommand = 58,
		CoordinatedAccelerationCommand = 59,
		CoordinatedTotalDistance = 60,
		CoordinatedPercentDone = 61,
		CoordinatedPositionCommandBackwardsDiff = 62,
		TaskParameter = 69,
		TaskError = 70,
		TaskWarning = 71,
		CoordinatedSpeedTargetActual = 86,
		DependentCoordinatedSpeedTargetActual = 87,
		TaskStatus0 = 90,
		TaskStatus1 = 91,
		TaskStatus2 = 92,
		SpindleSpeedTarget = 93,
		CoordinateSystem1I = 96,
		CoordinateSystem1J = 97,
		CoordinateSystem1K = 98,
		CoordinateSystem1Plane = 99,
		Mfo = 101,
		CoordinatedSpeedTarget = 102,
		DependentCoordinatedSpeedTarget = 103,
		CoordinatedAccelerationRate = 104,
		CoordinatedDecelerationRate = 105,
		CoordinatedAccelerationTime = 106,
		CoordinatedDecelerationTime = 107,
		TaskMode = 108,
		TaskState = 117,
		TaskStateInternal = 118,
		ExecutionMode = 121,
		EnableAlignmentAxes = 127,
		CoordinatedGalvoLaserOutput = 133,
		CoordinatedMotionRate = 145,
		CoordinatedTaskCommand = 146,
		EnableState = 166,
		LookaheadMovesExamined = 200,
		ProfileControlMask = 231,
		CoordinatedArcRadiusReciprocal = 253,
		MotionEngineStage = 254,
		CoordinatedTimeScale = 256,
		CoordinatedTimeScaleDerivative = 257,
		IfovSpeedScale = 266,
		IfovSpeedScaleAverage = 267,
		IfovGenerationFrameCounter = 268,
		IfovGenerationTimeOriginal = 269,
		IfovGenerationTimeModified = 270,
		IfovCoordinatedPositionCommand = 271,
		IfovCoordinatedSpeedCommand = 272,
		IfovCenterPointH = 276,
		IfovCenterPointV = 277,
		IfovTrajectoryCount = 278,
		IfovTrajectoryIndex = 279,
		IfovAttemptCode = 280,
		IfovGenerationFrameIndex = 281,
		IfovMaximumVelocity = 282,
		IfovIdealVelocity = 283,
		TaskInternalDebug = 284,
		IfovCoordinatedAccelerationCommand = 285,
		IfovFovPositionH = 286,
		IfovFovPositionV = 287,
		IfovFovDimensionH = 288,
		IfovFovDimensionV = 289,
		MotionBufferElements = 311,
		MotionBufferMoves = 312,
		MotionLineNumber = 313,
		MotionBufferRetraceMoves = 314,
		MotionBufferRetraceElements = 315,
		MotionBufferIndex = 316,
		MotionBufferIndexLookahead = 317,
		MotionBufferProcessingBlocked = 318,
		ActiveMoveValid = 319,
		TaskExecutionLines = 320,
		SchedulerTaskHolds = 321,
		SchedulerProgramLoopRuns = 322,
		SchedulerTaskBlocked = 323,
		CriticalSectionsActive = 324,
		AxesSlowdownReason = 331,
		TaskExecutionTime = 333,
		TaskExecutionTimeMaximum = 334,
		TaskExecutionLinesMaximum = 335,
		LookaheadDecelReason = 338,
		LookaheadDecelMoves = 339,
		LookaheadDecelDistance = 340,
		ProgramCounter = 341,
		StackPointer = 342,
		FramePointer = 343,
		StringStackPointer = 344,
		ProgramLineNumberSourceFileId = 349,
		MotionLineNumberSourceFileId = 350,
		ProgramLineNumberSourcePathId = 351,
		MotionLineNumberSourcePathId = 352,
		StringArgumentStackPointer = 354,
		CoordinatedAccelerationSCurvePercentage = 369,
		CoordinatedDecelerationSCurvePercentage = 370,
		DependentCoordinatedAccelerationRate = 373,
		DependentCoordinatedDecelerationRate = 374,
		CriticalSectionTimeout = 375,
		CommandQueueCapacity = 421,
		CommandQueueUnexecutedCount = 422,
		CommandQueueTimesEmptied = 423,
		CommandQueueExecutedCount = 424,
		CommandQueueLineNumber = 452,
		TaskReal = 469,
		TaskInteger = 470,
	}
	/// <summary>
	/// Each member is a distinct single bit, so values combine with |. For example, Absolute |
	/// MotionContinuous is 2 + 32 = 34, and ToString on 34 gives "Absolute, MotionContinuous". A
	/// value that also carries a bit with no member, such as 64 or 256, makes ToString fall back to
	/// the plain number, so 98 prints as "98".
	/// </summary>
	[Flags]
	public enum TaskMode : Int32
	{
		/// <summary>
		/// None is the zero value and the default, so a test like (mode &amp; TaskMode.None) != 0
		/// is never true; test for None with equality instead.
		/// </summary>
		None = 0,
		Secondary = 1,
		Absolute = 2,
		AccelTypeLinear = 4,
		AccelModeRate = 8,
		InverseDominance = 16,
		MotionContinuous = 32,
		SpindleStopOnProgramHalt = 128,
		OptionalPause = 512,
		/// <summary>
		/// AccelTypeSCurve and AccelTypeLinear are separate bits rather than two values of one
		/// field, and the same holds for the DecelType pair at 8192 and 16384. The type itself does
		/// not stop both bits of a pair from being set.
		/// </summary>
		AccelTypeSCurve = 1024,
		MfoLock = 2048,
		MsoLock = 4096,
		DecelTypeLinear = 8192,
		DecelTypeSCurve = 16384,
		ProgramFeedrateInverseTime = 65536,
		ProgramFeedrateUnitsPerSpindleRev = 131072,
		DecelModeRate = 16777216,
		MfoActiveOnJog = 67108864,
		WaitForInPos = 134217728,
		Minutes = 268435456,
		/// <summary>
		/// The highest bit used is 2^30, so any combination of members stays positive in Int32 and
		/// never sets bit 31.
		/// </summary>
		WaitAuto = 1073741824,
	}
	/// <summary>
	/// None of these numbers also appears in SystemParameterId, so a defined parameter number
	/// belongs to at most one of the two enums. TaskName at 1 is the lowest, and 0 has no name.
	/// </summary>
	public enum TaskParameterId : Int32
	{
		TaskName = 1,
		DefaultTaskWaitMode = 73,
		DefaultCoordinatedSCurvePercentage = 74,
		TaskErrorAbortAxes = 94,
		JoystickInput1MinVoltage = 102,
		JoystickInput1MaxVoltage = 103,
		JoystickInput1Deadband = 104,
		JoystickInput0MinVoltage = 105,
		JoystickInput0MaxVoltage = 106,
		JoystickInput0Deadband = 107,
		TaskTerminationAxes = 111,
		TaskStopAbortAxes = 112,
		DefaultCoordinatedSpeed = 114,
		DefaultCoordinatedRampRate = 115,
		DefaultDependentCoordinatedRampRate = 116,
		DefaultCoordinatedRampMode = 174,
		DefaultCoordinatedRampTime = 175,
		DefaultDependentCoordinatedSpeed = 219,
		DefaultCoordinatedAccelLimit = 220,
		DefaultDependentCoordinatedAccelLimit = 221,
		DefaultCoordinatedCircularAccelLimit = 222,
		CoordinatedAccelLimitSetup = 223,
		MaxLookaheadMoves = 224,
		RadiusCorrectionThreshold = 225,
		RadiusErrorThreshold = 226,
		CutterTolerance = 227,
		FeedholdInput = 228,
		FeedholdSetup = 229,
		MfoAnalogInput = 230,
		SpindleMsoInput = 231,
		SpindleAxis = 235,
		MotionUpdateRate = 245,
		ExecuteNumLines = 246,
		CoordinatedMoveDurationMinimum = 247,
		DefaultTaskMotionMode = 248,
		JoystickInput0 = 249,
		JoystickInput1 = 250,
		JoystickAxesSelect = 251,
		JoystickSpeedSelect = 252,
		JoystickInterlock = 253,
		JoystickInput2 = 254,
		MfoAnalogMinVoltage = 255,
		MfoAnalogMaxVoltage = 256,
		MfoMaximum = 257,
		JoystickInput2MinVoltage = 258,
		JoystickInput2MaxVoltage = 259,
		JoystickInput2Deadband = 260,
		MfoMinimum = 261,
		MfoAnalogStep = 262,
		DefaultTaskTargetMode = 267,
		DefaultCoordinatedRampType = 268,
		DefaultSpindleSpeed = 272,
		MotionInterpolationMode = 332,
		DefaultTaskTimeUnits = 349,
		MaxRetraceMoves = 411,
		ExecuteNumLinesAfterMove = 412,
		StringStackSize = 480,
		StackSize = 481,
		TaskReals = 548,
		TaskIntegers = 549,
		TaskStrings = 550,
	}
	/// <summary>
	/// Values run from 0 through 10 without gaps, so an integer in that range always has a name,
	/// and anything outside it prints as a number. Unavailable is 0 and is therefore what an unset
	/// field reads as.
	/// </summary>
	public enum TaskState : Int32
	{
		Unavailable = 0,
		Inactive = 1,
		Idle = 2,
		ProgramReady = 3,
		ProgramRunning = 4,
		ProgramFeedhold = 5,
		ProgramPaused = 6,
		ProgramComplete = 7,
		Error = 8,
		QueueRunning = 9,
		QueuePaused = 10,
	}
	/// <summary>
	/// Only the listed bits have names. Two names share bit 27 (134217728), so ToString may print
	/// either SyncFunctionExecuting or SynchronizedFunctionExecuting for that bit.
	/// </summary>
	[Flags]
	public enum TaskStatus0 : Int32
	{
		None = 0,
		/// <summary>
		/// Kept as an alias with the same value as SynchronizedFunctionExecuting, so code using
		/// either name tests the same bit. The false argument makes any use a compiler warning
		/// rather than an error.
		/// </summary>
		[Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to SynchronizedFunctionExecuting. Use SynchronizedFunctionExecuting instead of this enum value.", false)]
		SyncFunctionExecuting = 134217728,
		ProgramAssociated = 1,
		ImmediateExecuting = 8,
		ReturnMotionExecuting = 16,
		ProgramReset = 256,
		PendingAxesStop = 512,
		FeedholdActive = 2048,
		CallbackHoldActive = 4096,
		CallbackResponding = 8192,
		SpindleActive = 16384,
		Retrace = 524288,
		InterruptMotionActive = 2097152,
		JoystickActive = 4194304,
		CornerRounding = 8388608,
		JoystickLowSpeedActive = 33554432,
		SynchronizedFunctionExecuting = 134217728,
		TaskControlRestricted = 536870912,
	}
	/// <summary>
	/// Three obsolete names share the values 512, 1024 and 131072 with their current replacements.
	/// Comparison is by value, so TaskStatus1.CutterOffsetsEnablingPos ==
	/// TaskStatus1.CutterOffsetsEnablingPositive is true.
	/// </summary>
	[Flags]
	public enum TaskStatus1 : Int32
	{
		None = 0,
		[Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CutterOffsetsEnablingPositive. Use CutterOffsetsEnablingPositive instead of this enum value.", false)]
		CutterOffsetsEnablingPos = 512,
		[Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CutterOffsetsEnablingNegative. Use CutterOffsetsEnablingNegative instead of this enum value.", false)]
		CutterOffsetsEnablingNeg = 1024,
		[Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to SynchronizedFunctionPending. Use SynchronizedFunctionPending instead of this enum value.", false)]
		SyncFunctionPending = 131072,
		/// <summary>
		/// Bit values 1 and 4 have no name, so a mask containing them shows those bits only as part
		/// of a bare number from ToString.
		/// </summary>
		AsyncSmcMotionAbortPending = 2,
		RetraceRequested = 8,
		MsoChange = 16,
		SpindleFeedhold = 32,
		FeedholdAxesStopped = 64,
		CutterRadiusEnabling = 128,
		CutterRadiusDisabling = 256,
		CutterOffsetsEnablingPositive = 512,
		CutterOffsetsEnablingNegative = 1024,
		CutterOffsetsDisabling = 2048,
		OnErrorHandlerPending = 8192,
		OnErrorHandlerExecuting = 16384,
		ProgramStopPending = 65536,
		SynchronizedFunctionPending = 131072,
		NoMfoFloor = 262144,
		Interrupted = 524288,
		IfovBufferHold = 33554432,
	}
	/// <summary>
	/// The obsolete aliases sit on 4096 and 32768 and equal CutterOffsetsActivePositive and
	/// CutterOffsetsActiveNegative. Bit values 1, 2, 4, 16, 1024 and 2048 have no member.
	/// </summary>
	[Flags]
	public enum TaskStatus2 : Int32
	{
		None = 0,
		[Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CutterOffsetsActivePositive. Use CutterOffsetsActivePositive instead of this enum value.", false)]
		CutterOffsetsActivePos = 4096,
		[Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CutterOffsetsActiveNegative. Use CutterOffsetsActiveNegative instead of this enum value.", false)]
		CutterOffsetsActiveNeg = 32768,
		ScalingActive = 8,
		ProfileActive = 32,
		MotionModeRapid = 64,
		MotionModeLinear = 128,
		MotionPvt = 256,
		MotionContinuousActive = 512,
		CutterOffsetsActivePositive = 4096,
		CutterRadiusActiveLeft = 8192,
		CutterRadiusActiveRight = 16384,
		CutterOffsetsActiveNegative = 32768,
		NormalcyActiveLeft = 65536,
		NormalcyActiveRight = 131072,
		NormalcyAlignment = 262144,
		MotionModeCw = 524288,
		MotionModeCcw = 1048576,
		LimitFeedrateActive = 2097152,
		LimitMfoActive = 4194304,
		/// <summary>
		/// Six bits from 2^23 to 2^28 are named CoordNPlaneM. Because they are single bits, more
		/// than one can be set at once; for example, Coord1Plane2 | Coord2Plane1 = 16777216 +
		/// 67108864 = 83886080.
		/// </summary>
		Coord1Plane1 = 8388608,
		Coord1Plane2 = 16777216,
		Coord1Plane3 = 33554432,
		Coord2Plane1 = 67108864,
		Coord2Plane2 = 134217728,
		Coord2Plane3 = 268435456,
	}
	/// <summary>
	/// Mirrors TaskDataSignal name for name and number for number, so a cast through Int32 maps,
	/// for instance, TaskDataSignal.TaskState (117) to TaskStatusItem.TaskState. Changes to either
	/// list must be copied to the other to keep that mapping.
	/// </summary>
	public enum TaskStatusItem : Int32
	{
		ProgramLineNumber = 17,
		CoordinatedFlags = 40,
		CoordinatedArcStartAngle = 53,
		CoordinatedArcEndAngle = 54,
		CoordinatedArcRadius = 55,
		CoordinatedArcRadiusError = 56,
		CoordinatedPositionCommand = 57,
		CoordinatedSpeedCommand = 58,
		CoordinatedAccelerationCommand = 59,
		CoordinatedTotalDistance = 60,
		CoordinatedPercentDone = 61,
		CoordinatedPositionCommandBackwardsDiff = 62,
		TaskParameter = 69,
		TaskError = 70,
		TaskWarning = 71,
		CoordinatedSpeedTargetActual = 86,
		DependentCoordinatedSpeedTargetActual = 87,
		TaskStatus0 = 90,
		TaskStatus1 = 91,
		TaskStatus2 = 92,
		SpindleSpeedTarget = 93,
		CoordinateSystem1I = 96,
		CoordinateSystem1J = 97,
		CoordinateSystem1K = 98,
		CoordinateSystem1Plane = 99,
		Mfo = 101,
		CoordinatedSpeedTarget = 102,
		DependentCoordinatedSpeedTarget = 103,
		CoordinatedAccelerationRate = 104,
		CoordinatedDecelerationRate = 105,
		CoordinatedAccelerationTime = 106,
		CoordinatedDecelerationTime = 107,
		TaskMode = 108,
		TaskState = 117,
		TaskStateInternal = 118,
		ExecutionMode = 121,
		EnableAlignmentAxes = 127,
		CoordinatedGalvoLaserOutput = 133,
		CoordinatedMotionRate = 145,
		CoordinatedTaskCommand = 146,
		EnableState = 166,
		LookaheadMovesExamined = 200,
		ProfileControlMask = 231,
		CoordinatedArcRadiusReciprocal = 253,
		MotionEngineStage = 254,
		CoordinatedTimeScale = 256,
		CoordinatedTimeScaleDerivative = 257,
		IfovSpeedScale = 266,
		IfovSpeedScaleAverage = 267,
		IfovGenerationFrameCounter = 268,
		IfovGenerationTimeOriginal = 269,
		IfovGenerationTimeModified = 270,
		IfovCoordinatedPositionCommand = 271,
		IfovCoordinatedSpeedCommand = 272,
		IfovCenterPointH = 276,
		IfovCenterPointV = 277,
		IfovTrajectoryCount = 278,
		IfovTrajectoryIndex = 279,
		IfovAttemptCode = 280,
		IfovGenerationFrameIndex = 281,
		IfovMaximumVelocity = 282,
		IfovIdealVelocity = 283,
		TaskInternalDebug = 284,
		IfovCoordinatedAccelerationCommand = 285,
		IfovFovPositionH = 286,
		IfovFovPositionV = 287,
		IfovFovDimensionH = 288,
		IfovFovDimensionV = 289,
		MotionBufferElements = 311,
		MotionBufferMoves = 312,
		MotionLineNumber = 313,
		MotionBufferRetraceMoves = 314,
		MotionBufferRetraceElements = 315,
		MotionBufferIndex = 316,
		MotionBufferIndexLookahead = 317,
		MotionBufferProcessingBlocked = 318,
		ActiveMoveValid = 319,
		TaskExecutionLines = 320,
		SchedulerTaskHolds = 321,
		SchedulerProgramLoopRuns = 322,
		SchedulerTaskBlocked = 323,
		CriticalSectionsActive = 324,
		AxesSlowdownReason = 331,
		TaskExecutionTime = 333,
		TaskExecutionTimeMaximum = 334,
		TaskExecutionLinesMaximum = 335,
		LookaheadDecelReason = 338,
		LookaheadDecelMoves = 339,
		LookaheadDecelDistance = 340,
		ProgramCounter = 341,
		StackPointer = 342,
		FramePointer = 343,
		StringStackPointer = 344,
		ProgramLineNumberSourceFileId = 349,
		MotionLineNumberSourceFileId = 350,
		ProgramLineNumberSourcePathId = 351,
		MotionLineNumberSourcePathId = 352,
		StringArgumentStackPointer = 354,
		CoordinatedAccelerationSCurvePercentage = 369,
		CoordinatedDecelerationSCurvePercentage = 370,
		DependentCoordinatedAccelerationRate = 373,
		DependentCoordinatedDecelerationRate = 374,
		CriticalSectionTimeout = 375,
		CommandQueueCapacity = 421,
		CommandQueueUnexecutedCount = 422,
		CommandQueueTimesEmptied = 423,
		CommandQueueExecutedCount = 424,
		CommandQueueLineNumber = 452,
		TaskReal = 469,
		TaskInteger = 470,
	}
	/// <summary>
	/// Internal counterpart of the public TargetMode with the same values, but backed by int rather
	/// than Int64. Converting between the two takes an explicit cast, which keeps both value and
	/// name for 0 and 1.
	/// </summary>
	internal enum TaskTargetMode
	{
		Incremental = 0,
		Absolute = 1,
	}
	/// <summary>
	/// Internal and implicitly int-backed, with LinearStage at 0, so an unset value reads as
	/// LinearStage.
	/// </summary>
	internal enum ThermoCompMode
	{
		LinearStage = 0,
		BallScrewStage = 1,
	}
	/// <summary>
	/// Internal flag set whose bits 1, 2 and 4 can combine; for example, Enabled |
	/// TemperatureOutOfRange is 5.
	/// </summary>
	[Flags]
	internal enum ThermoCompStatus
	{
		None = 0,
		Enabled = 1,
		AutomaticUpdateEnabled = 2,
		TemperatureOutOfRange = 4,
	}
	/// <summary>
	/// Int64-backed like TargetMode and WaitMode; Seconds is 0 and therefore the default.
	/// </summary>
	public enum TimeUnits : Int64
	{
		Seconds = 0,
		Minutes = 1,
	}
	/// <summary>
	/// Standard is 0, so an unset TimerMode reads as Standard.
	/// </summary>
	internal enum TimerMode
	{
		Standard = 0,
		Precise = 1,
	}
	/// <summary>
	/// ComputeAutomaticOffset is 0 and is what an unset value reads as.
	/// </summary>
	internal enum TransformationEnableMode
	{
		ComputeAutomaticOffset = 0,
		UpdateProgramPosition = 1,
	}
	/// <summary>
	/// MatrixCIfov is 0 and is the default of an unset field.
	/// </summary>
	internal enum TransformationExecutionOrder
	{
		MatrixCIfov = 0,
		MatrixIfovC = 1,
	}
	/// <summary>
	/// The values are 1, 2, 5 and 6, with no 0 member. An unset TuningDisturbanceType is an unnamed
	/// 0, and 3 or 4 cast in are also unnamed.
	/// </summary>
	public enum TuningDisturbanceType : Int32
	{
		Sinusoid = 1,
		WhiteNoise = 2,
		DriveArray = 5,
		MultisinePlus = 6,
	}
	/// <summary>
	/// ServoOpenLoop takes 0 and is therefore the default; 1 has no name.
	/// </summary>
	public enum TuningMeasurementType : Int32
	{
		ServoOpenLoop = 0,
		CurrentOpenLoop = 2,
		AutoFocusOpenLoop = 3,
	}
	/// <summary>
	/// Secondary is 0 here, so the default is Secondary, not Primary.
	/// </summary>
	internal enum UnitsType
	{
		Secondary = 0,
		Primary = 1,
	}
	/// <summary>
	/// ExpectedVersion is 2 and is not the default; an unset value reads as OlderVersionDetected.
	/// </summary>
	public enum VersionDetection : Int32
	{
		OlderVersionDetected = 0,
		NewerVersionDetected = 1,
		ExpectedVersion = 2,
	}
	/// <summary>
	/// Starts at 1, so a zeroed VirtualDriveRampMode matches neither Servo nor Galvo.
	/// </summary>
	internal enum VirtualDriveRampMode
	{
		Servo = 1,
		Galvo = 2,
	}
	/// <summary>
	/// Int64-backed, with values 1 to 3 and no 0 member. An unset WaitMode is an unnamed 0 and
	/// falls to the default branch of any switch over the named members.
	/// </summary>
	public enum WaitMode : Int64
	{
		MotionDone = 1,
		InPosition = 2,
		Auto = 3,
	}
	/// <summary>
	/// No is 0, so a zeroed field reads as No. (YesOrNo)1 is Yes, and any other number is unnamed.
	/// </summary>
	internal enum YesOrNo
	{
		No = 0,
		Yes = 1,
	}
}
#pragma warning restore CS0618 // Type or member is obsolete
