namespace Garvaren.A3200.DataCollection
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Defines the axis data signals exposed by A3200 data collection.
	/// </summary>
	public enum AxisDataSignal
	{
		/// <summary>
		/// Position Feedback
		/// </summary>
		[CustomDisplayName("Position Feedback")]
		PositionFeedback = 0,
		/// <summary>
		/// Position Command
		/// </summary>
		[CustomDisplayName("Position Command")]
		PositionCommand = 1,
		/// <summary>
		/// Position Error
		/// </summary>
		[CustomDisplayName("Position Error")]
		PositionError = 2,
		/// <summary>
		/// Velocity Feedback
		/// </summary>
		[CustomDisplayName("Velocity Feedback")]
		VelocityFeedback = 3,
		/// <summary>
		/// Velocity Command
		/// </summary>
		[CustomDisplayName("Velocity Command")]
		VelocityCommand = 4,
		/// <summary>
		/// Velocity Error
		/// </summary>
		[CustomDisplayName("Velocity Error")]
		VelocityError = 5,
		/// <summary>
		/// Acceleration Command
		/// </summary>
		[CustomDisplayName("Acceleration Command")]
		AccelerationCommand = 6,
		/// <summary>
		/// Current Error
		/// </summary>
		[CustomDisplayName("Current Error")]
		CurrentError = 9,
		/// <summary>
		/// Position Command Raw
		/// </summary>
		[CustomDisplayName("Position Command Raw")]
		PositionCommandRaw = 12,
		/// <summary>
		/// Velocity Command Raw
		/// </summary>
		[CustomDisplayName("Velocity Command Raw")]
		VelocityCommandRaw = 13,
		/// <summary>
		/// Position Feedback Auxiliary
		/// </summary>
		[CustomDisplayName("Position Feedback Auxiliary")]
		PositionFeedbackAuxiliary = 14,
		/// <summary>
		/// Digital Input
		/// </summary>
		[CustomDisplayName("Digital Input")]
		DigitalInput = 15,
		/// <summary>
		/// Digital Output
		/// </summary>
		[CustomDisplayName("Digital Output")]
		DigitalOutput = 16,
		/// <summary>
		/// Fixture Offset
		/// </summary>
		[CustomDisplayName("Fixture Offset")]
		FixtureOffset = 18,
		/// <summary>
		/// Coordinated Position Target
		/// </summary>
		[CustomDisplayName("Coordinated Position Target")]
		CoordinatedPositionTarget = 46,
		/// <summary>
		/// Drive Status
		/// </summary>
		[CustomDisplayName("Drive Status")]
		DriveStatus = 47,
		/// <summary>
		/// Axis Status
		/// </summary>
		[CustomDisplayName("Axis Status")]
		AxisStatus = 48,
		/// <summary>
		/// Axis Fault
		/// </summary>
		[CustomDisplayName("Axis Fault")]
		AxisFault = 49,
		/// <summary>
		/// Acceleration Command Raw
		/// </summary>
		[CustomDisplayName("Acceleration Command Raw")]
		AccelerationCommandRaw = 50,
		/// <summary>
		/// Position Calibration All
		/// </summary>
		[CustomDisplayName("Position Calibration All")]
		PositionCalibrationAll = 55,
		/// <summary>
		/// Position Feedback Rollover
		/// </summary>
		[CustomDisplayName("Position Feedback Rollover")]
		PositionFeedbackRollover = 69,
		/// <summary>
		/// Position Command Rollover
		/// </summary>
		[CustomDisplayName("Position Command Rollover")]
		PositionCommandRollover = 70,
		/// <summary>
		/// Position Feedback Auxiliary Rollover
		/// </summary>
		[CustomDisplayName("Position Feedback Auxiliary Rollover")]
		PositionFeedbackAuxiliaryRollover = 71,
		/// <summary>
		/// Velocity Feedback Average
		/// </summary>
		[CustomDisplayName("Velocity Feedback Average")]
		VelocityFeedbackAverage = 72,
		/// <summary>
		/// Current Feedback Average
		/// </summary>
		[CustomDisplayName("Current Feedback Average")]
		CurrentFeedbackAverage = 73,
		/// <summary>
		/// Axis Parameter
		/// </summary>
		[CustomDisplayName("Axis Parameter")]
		AxisParameter = 76,
		/// <summary>
		/// Peak Current
		/// </summary>
		[CustomDisplayName("Peak Current")]
		PeakCurrent = 78,
		/// <summary>
		/// Backlash
		/// </summary>
		[CustomDisplayName("Backlash")]
		Backlash = 81,
		/// <summary>
		/// Home State
		/// </summary>
		[CustomDisplayName("Home State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		HomeState = 82,
		/// <summary>
		/// Position Calibration 2D
		/// </summary>
		[CustomDisplayName("Position Calibration 2D")]
		PositionCalibration2D = 83,
		/// <summary>
		/// Normalcy Debug
		/// </summary>
		[CustomDisplayName("Normalcy Debug")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		NormalcyDebug = 84,
		/// <summary>
		/// Total Move Time
		/// </summary>
		[CustomDisplayName("Total Move Time")]
		TotalMoveTime = 85,
		/// <summary>
		/// Stability 0 Settle Time
		/// </summary>
		[CustomDisplayName("Stability 0 Settle Time")]
		Stability0SettleTime = 86,
		/// <summary>
		/// Stability 1 Settle Time
		/// </summary>
		[CustomDisplayName("Stability 1 Settle Time")]
		Stability1SettleTime = 87,
		/// <summary>
		/// Jerk Command Raw
		/// </summary>
		[CustomDisplayName("Jerk Command Raw")]
		JerkCommandRaw = 89,
		/// <summary>
		/// Program Position Command
		/// </summary>
		[CustomDisplayName("Program Position Command")]
		ProgramPositionCommand = 90,
		/// <summary>
		/// Gantry Offset
		/// </summary>
		[CustomDisplayName("Gantry Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GantryOffset = 91,
		/// <summary>
		/// Position Offset
		/// </summary>
		[CustomDisplayName("Position Offset")]
		PositionOffset = 92,
		/// <summary>
		/// Communication Real Time Errors
		/// </summary>
		[CustomDisplayName("Communication Real Time Errors")]
		CommunicationRealTimeErrors = 93,
		/// <summary>
		/// Position Command Raw Backwards Diff
		/// </summary>
		[CustomDisplayName("Position Command Raw Backwards Diff")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandRawBackwardsDiff = 96,
		/// <summary>
		/// Velocity Command Raw Backwards Diff Delta
		/// </summary>
		[CustomDisplayName("Velocity Command Raw Backwards Diff Delta")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		VelocityCommandRawBackwardsDiffDelta = 97,
		/// <summary>
		/// Drive Status Actual
		/// </summary>
		[CustomDisplayName("Drive Status Actual")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveStatusActual = 99,
		/// <summary>
		/// Gantry Realign State
		/// </summary>
		[CustomDisplayName("Gantry Realign State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GantryRealignState = 100,
		/// <summary>
		/// Transform Auto Offset
		/// </summary>
		[CustomDisplayName("Transform Auto Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		TransformAutoOffset = 101,
		/// <summary>
		/// Program Position Feedback
		/// </summary>
		[CustomDisplayName("Program Position Feedback")]
		ProgramPositionFeedback = 107,
		/// <summary>
		/// Jog Trajectory Status
		/// </summary>
		[CustomDisplayName("Jog Trajectory Status")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		JogTrajectoryStatus = 116,
		/// <summary>
		/// Ping Test
		/// </summary>
		[CustomDisplayName("Ping Test")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PingTest = 117,
		/// <summary>
		/// GainKpos Scale
		/// </summary>
		[CustomDisplayName("GainKpos Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKposScale = 126,
		/// <summary>
		/// GainKi Scale
		/// </summary>
		[CustomDisplayName("GainKi Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKiScale = 127,
		/// <summary>
		/// GainKp Scale
		/// </summary>
		[CustomDisplayName("GainKp Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKpScale = 128,
		/// <summary>
		/// GainKpi Scale
		/// </summary>
		[CustomDisplayName("GainKpi Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKpiScale = 129,
		/// <summary>
		/// GainAff Scale
		/// </summary>
		[CustomDisplayName("GainAff Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainAffScale = 130,
		/// <summary>
		/// GainVff Scale
		/// </summary>
		[CustomDisplayName("GainVff Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainVffScale = 131,
		/// <summary>
		/// Acceleration Time
		/// </summary>
		[CustomDisplayName("Acceleration Time")]
		AccelerationTime = 138,
		/// <summary>
		/// Deceleration Time
		/// </summary>
		[CustomDisplayName("Deceleration Time")]
		DecelerationTime = 139,
		/// <summary>
		/// Acceleration Rate
		/// </summary>
		[CustomDisplayName("Acceleration Rate")]
		AccelerationRate = 140,
		/// <summary>
		/// Deceleration Rate
		/// </summary>
		[CustomDisplayName("Deceleration Rate")]
		DecelerationRate = 141,
		/// <summary>
		/// Acceleration Type
		/// </summary>
		[CustomDisplayName("Acceleration Type")]
		AccelerationType = 142,
		/// <summary>
		/// Deceleration Type
		/// </summary>
		[CustomDisplayName("Deceleration Type")]
		DecelerationType = 143,
		/// <summary>
		/// Acceleration Mode
		/// </summary>
		[CustomDisplayName("Acceleration Mode")]
		AccelerationMode = 144,
		/// <summary>
		/// Deceleration Mode
		/// </summary>
		[CustomDisplayName("Deceleration Mode")]
		DecelerationMode = 145,
		/// <summary>
		/// Program Position
		/// </summary>
		[CustomDisplayName("Program Position")]
		ProgramPosition = 156,
		/// <summary>
		/// Speed Target
		/// </summary>
		[CustomDisplayName("Speed Target")]
		SpeedTarget = 160,
		/// <summary>
		/// Position Command Packet
		/// </summary>
		[CustomDisplayName("Position Command Packet")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandPacket = 163,
		/// <summary>
		/// Drive SMC Motion State
		/// </summary>
		[CustomDisplayName("Drive SMC Motion State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveSMCMotionState = 168,
		/// <summary>
		/// Position Command Raw Calibrated
		/// </summary>
		[CustomDisplayName("Position Command Raw Cal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandRawCal = 178,
		/// <summary>
		/// Velocity Command Raw Calibrated
		/// </summary>
		[CustomDisplayName("Velocity Command Raw Cal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		VelocityCommandRawCal = 179,
		/// <summary>
		/// Velocity Command Drive
		/// </summary>
		[CustomDisplayName("Velocity Command Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		VelocityCommandDrive = 180,
		/// <summary>
		/// Acceleration Command Drive
		/// </summary>
		[CustomDisplayName("Acceleration Command Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		AccelerationCommandDrive = 181,
		/// <summary>
		/// Galvo Laser Output Raw
		/// </summary>
		[CustomDisplayName("Galvo Laser Output Raw")]
		GalvoLaserOutputRaw = 183,
		/// <summary>
		/// Drive Interface Packet Int32
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Int32")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInt32 = 186,
		/// <summary>
		/// Drive Interface Packet Int16
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Int16")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInt16 = 187,
		/// <summary>
		/// Drive Interface Packet Int8
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Int8")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInt8 = 188,
		/// <summary>
		/// Drive Interface Packet Double
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Double")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketDouble = 189,
		/// <summary>
		/// Drive Interface Packet Float
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Float")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketFloat = 190,
		/// <summary>
		/// Drive Interface Packet Command Code
		/// </summary>
		[CustomDisplayName("Drive Interface Command Code")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfaceCommandCode = 191,
		/// <summary>
		/// Acceleration Feedback
		/// </summary>
		[CustomDisplayName("Acceleration Feedback")]
		AccelerationFeedback = 192,
		/// <summary>
		/// Acceleration Command Raw Calibrated
		/// </summary>
		[CustomDisplayName("Acceleration Command Raw Cal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		AccelerationCommandRawCal = 193,
		/// <summary>
		/// Position Calibration All Drive
		/// </summary>
		[CustomDisplayName("Position Calibration All Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCalibrationAllDrive = 194,
		/// <summary>
		/// Backlash Target
		/// </summary>
		[CustomDisplayName("Backlash Target")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		BacklashTarget = 196,
		/// <summary>
		/// Drive Motion Rate
		/// </summary>
		[CustomDisplayName("Drive Motion Rate")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveMotionRate = 198,
		/// <summary>
		/// Drive Motion Delay
		/// </summary>
		[CustomDisplayName("Drive Motion Delay")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveMotionDelay = 199,
		/// <summary>
		/// Calibration Adjustment Value
		/// </summary>
		[CustomDisplayName("Calibration Adjustment Value")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CalibrationAdjustmentValue = 200,
		/// <summary>
		/// Servo Rounding
		/// </summary>
		[CustomDisplayName("Servo Rounding")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ServoRounding = 201,
		/// <summary>
		/// Feedforward Current
		/// </summary>
		[CustomDisplayName("Feedforward Current")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FeedforwardCurrent = 208,
		/// <summary>
		/// Drive Interface Packet Info Bit Value
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Info Bit Value")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInfoBitValue = 210,
		/// <summary>
		/// Acceleration Error
		/// </summary>
		[CustomDisplayName("Acceleration Error")]
		AccelerationError = 223,
		/// <summary>
		/// Suppressed Faults
		/// </summary>
		[CustomDisplayName("Suppressed Faults")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		SuppressedFaults = 225,
		/// <summary>
		/// Drive Interface Packet Streaming Data
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Streaming Data")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketStreamingData = 226,
		/// <summary>
		/// Position Command Raw Unfiltered
		/// </summary>
		[CustomDisplayName("Position Command Raw Unfiltered")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandRawUnfiltered = 227,
		/// <summary>
		/// Transition Offset Errors
		/// </summary>
		[CustomDisplayName("Transition Offset Errors")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		TransitionOffsetErrors = 228,
		/// <summary>
		/// Freeze Velocity Command
		/// </summary>
		[CustomDisplayName("Freeze Velocity Command")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FreezeVelocityCommand = 238,
		/// <summary>
		/// Freeze Velocity Feedback
		/// </summary>
		[CustomDisplayName("Freeze Velocity Feedback")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FreezeVelocityFeedback = 239,
		/// <summary>
		/// Internal Position Offsets
		/// </summary>
		[CustomDisplayName("Internal Position Offsets")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		InternalPositionOffsets = 241,
		/// <summary>
		/// Status High Level Offsets Last Msec
		/// </summary>
		[CustomDisplayName("StatusHighLevelOffsetsLastMsec")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		StatusHighLevelOffsetsLastMsec = 242,
		/// <summary>
		/// Program Velocity Command
		/// </summary>
		[CustomDisplayName("Program Velocity Command")]
		ProgramVelocityCommand = 250,
		/// <summary>
		/// Program Velocity Feedback
		/// </summary>
		[CustomDisplayName("Program Velocity Feedback")]
		ProgramVelocityFeedback = 251,
		/// <summary>
		/// Drive Motion Delay Live
		/// </summary>
		[CustomDisplayName("Drive Motion Delay Live")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveMotionDelayLive = 252,
		/// <summary>
		/// Drive Communication Delay
		/// </summary>
		[CustomDisplayName("Drive Communication Delay")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommunicationDelay = 253,
		/// <summary>
		/// Drive Communication Delay Live
		/// </summary>
		[CustomDisplayName("Drive Communication Delay Live")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommunicationDelayLive = 254,
		/// <summary>
		/// Drive Interface Packet Response Int32
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Response Int32")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseInt32 = 256,
		/// <summary>
		/// Drive Interface Packet Response Int16
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Response Int16")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseInt16 = 257,
		/// <summary>
		/// Drive Interface Packet Response Int8
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Response Int8")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseInt8 = 258,
		/// <summary>
		/// Drive Interface Packet Response Double
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Response Double")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseDouble = 259,
		/// <summary>
		/// Drive Interface Packet Response Float
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Response Float")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseFloat = 260,
		/// <summary>
		/// Drive Interface Packet Bit
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Bit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketBit = 261,
		/// <summary>
		/// Drive Interface Packet Response Bit
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Response Bit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseBit = 262,
		/// <summary>
		/// Speed Target Actual
		/// </summary>
		[CustomDisplayName("Speed Target Actual")]
		SpeedTargetActual = 266,
		/// <summary>
		/// Coordinated Distance Remaining
		/// </summary>
		[CustomDisplayName("Coordinated Distance Remaining")]
		CoordinatedDistanceRemaining = 272,
		/// <summary>
		/// Safe Zone State
		/// </summary>
		[CustomDisplayName("Safe Zone State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		SafeZoneState = 323,
		/// <summary>
		/// Position Error Galvo
		/// </summary>
		[CustomDisplayName("Position Error Galvo")]
		PositionErrorGalvo = 328,
		/// <summary>
		/// GainKd1 Scale
		/// </summary>
		[CustomDisplayName("GainKd1 Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKd1Scale = 333,
		/// <summary>
		/// GainKp1 Scale
		/// </summary>
		[CustomDisplayName("GainKp1 Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKp1Scale = 334,
		/// <summary>
		/// Move Reference Position
		/// </summary>
		[CustomDisplayName("Move Reference Position")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferencePosition = 339,
		/// <summary>
		/// Move Reference Cutter Offset
		/// </summary>
		[CustomDisplayName("Move Reference Cutter Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferenceCutterOffset = 358,
		/// <summary>
		/// Move Reference Corner Offset
		/// </summary>
		[CustomDisplayName("Move Reference Corner Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferenceCornerOffset = 359,
		/// <summary>
		/// Move Reference Total Offset
		/// </summary>
		[CustomDisplayName("Move Reference Total Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferenceTotalOffset = 360,
		/// <summary>
		/// Gantry Marker Latch Position
		/// </summary>
		[CustomDisplayName("Gantry Marker Latch Position")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GantryMarkerLatchPosition = 368,
		/// <summary>
		/// Distance Log
		/// </summary>
		[CustomDisplayName("Distance Log")]
		DistanceLog = 378,
		/// <summary>
		/// AutoFocus Error
		/// </summary>
		[CustomDisplayName("AutoFocus Error")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		AutoFocusError = 410,
		/// <summary>
		/// Galvo Laser Output Raw Advance
		/// </summary>
		[CustomDisplayName("Galvo Laser Output Raw Advance")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GalvoLaserOutputRawAdvance = 411,
		/// <summary>
		/// Galvo Laser On Delay
		/// </summary>
		[CustomDisplayName("Galvo Laser On Delay")]
		GalvoLaserOnDelay = 412,
		/// <summary>
		/// Galvo Laser Off Delay
		/// </summary>
		[CustomDisplayName("Galvo Laser Off Delay")]
		GalvoLaserOffDelay = 413,
		/// <summary>
		/// Calibration Adjustment State
		/// </summary>
		[CustomDisplayName("Calibration Adjustment State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CalibrationAdjustmentState = 416,
		/// <summary>
		/// Accuracy Correction Starting Position
		/// </summary>
		[CustomDisplayName("Accuracy Correction Starting Position")]
		AccuracyCorrectionStartingPosition = 417,
		/// <summary>
		/// Accuracy Correction Ending Position
		/// </summary>
		[CustomDisplayName("Accuracy Correction Ending Position")]
		AccuracyCorrectionEndingPosition = 418,
		/// <summary>
		/// Drive Commands Delayed
		/// </summary>
		[CustomDisplayName("Drive Commands Delayed")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommandsDelayed = 424,
		/// <summary>
		/// Drive Commands Lost
		/// </summary>
		[CustomDisplayName("Drive Commands Lost")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommandsLost = 425,
		/// <summary>
		/// Safe Torque Off Status
		/// </summary>
		[CustomDisplayName("STO Status")]
		STOStatus = 443,
		/// <summary>
		/// Drive assert mode active
		/// </summary>
		[CustomDisplayName("Drive Assert")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveAssert = 453,
	}
}
