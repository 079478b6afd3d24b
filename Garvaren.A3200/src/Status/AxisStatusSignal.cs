/*
 * Enumerates the axis status signals as explicit integer codes, each tagged with a
 * CustomDisplayName label, and many also marked EditorBrowsable(Never), which hides the member
 * from IntelliSense in other projects but leaves it public and usable. The codes rise through the
 * file but leave gaps, so the enum is not a dense 0..N range, and arithmetic between members is
 * only meaningful inside the runs noted below. Because every value is written out, reordering or
 * inserting members shifts no other member, but editing a number changes the integer that member
 * casts to and from.
 */
using System;
using System.ComponentModel;

namespace Garvaren.A3200.Status
{
	/// <summary>The axis status signals</summary>	
	public enum AxisStatusSignal
	{
		/// <summary>
		/// Zero is the enum's default, so an unassigned AxisStatusSignal field or
		/// default(AxisStatusSignal) reads as PositionFeedback rather than as "no signal".
		/// </summary>
		[CustomDisplayName("Position Feedback")]
		PositionFeedback = 0,
		[CustomDisplayName("Position Command")]
		PositionCommand = 1,
		[CustomDisplayName("Position Error")]
		PositionError = 2,
		[CustomDisplayName("Velocity Feedback")]
		VelocityFeedback = 3,
		[CustomDisplayName("Velocity Command")]
		VelocityCommand = 4,
		[CustomDisplayName("Velocity Error")]
		VelocityError = 5,
		[CustomDisplayName("Acceleration Command")]
		AccelerationCommand = 6,
		[CustomDisplayName("Current Feedback")]
		CurrentFeedback = 7,
		[CustomDisplayName("Current Command")]
		CurrentCommand = 8,
		[CustomDisplayName("Current Error")]
		CurrentError = 9,
		/// <summary>
		/// Codes 0 through 16 form one unbroken run, so in this range only, casting an int back
		/// gives a named member.
		/// </summary>
		[CustomDisplayName("Analog Input 0")]
		AnalogInput0 = 10,
		[CustomDisplayName("Analog Input 1")]
		AnalogInput1 = 11,
		[CustomDisplayName("Position Command Raw")]
		PositionCommandRaw = 12,
		[CustomDisplayName("Velocity Command Raw")]
		VelocityCommandRaw = 13,
		[CustomDisplayName("Position Feedback Auxiliary")]
		PositionFeedbackAuxiliary = 14,
		[CustomDisplayName("Digital Input")]
		DigitalInput = 15,
		[CustomDisplayName("Digital Output")]
		DigitalOutput = 16,
		/// <summary>
		/// No member has the value 17, so (AxisStatusSignal)17 is a legal but unnamed value:
		/// Enum.IsDefined returns false and ToString gives "17".
		/// </summary>
		[CustomDisplayName("Fixture Offset")]
		FixtureOffset = 18,
		/// <summary>
		/// Analog inputs are split across two runs, 10-11 and 28-29, so AnalogInput0 + n reaches
		/// input n only for n of 0 or 1. For example, AnalogInput0 + 2 is 12, which is
		/// PositionCommandRaw, not AnalogInput2.
		/// </summary>
		[CustomDisplayName("Analog Input 2")]
		AnalogInput2 = 28,
		[CustomDisplayName("Analog Input 3")]
		AnalogInput3 = 29,
		/// <summary>
		/// The four analog outputs are contiguous, 36 to 39, so AnalogOutput0 + n gives output n
		/// for n from 0 to 3.
		/// </summary>
		[CustomDisplayName("Analog Output 0")]
		AnalogOutput0 = 36,
		[CustomDisplayName("Analog Output 1")]
		AnalogOutput1 = 37,
		[CustomDisplayName("Analog Output 2")]
		AnalogOutput2 = 38,
		[CustomDisplayName("Analog Output 3")]
		AnalogOutput3 = 39,
		[CustomDisplayName("Coordinated Position Target")]
		CoordinatedPositionTarget = 46,
		/// <summary>
		/// DriveStatus, AxisStatus and AxisFault sit together at 47-49, and DiagPacket carries the
		/// same three values as int fields.
		/// </summary>
		[CustomDisplayName("Drive Status")]
		DriveStatus = 47,
		[CustomDisplayName("Axis Status")]
		AxisStatus = 48,
		[CustomDisplayName("Axis Fault")]
		AxisFault = 49,
		[CustomDisplayName("Acceleration Command Raw")]
		AccelerationCommandRaw = 50,
		[CustomDisplayName("Position Calibration All")]
		PositionCalibrationAll = 55,
		/// <summary>
		/// The rollover variants use 69-71, with no fixed offset from their base signals:
		/// PositionFeedback is 0, PositionCommand is 1 and PositionFeedbackAuxiliary is 14.
		/// </summary>
		[CustomDisplayName("Position Feedback Rollover")]
		PositionFeedbackRollover = 69,
		[CustomDisplayName("Position Command Rollover")]
		PositionCommandRollover = 70,
		[CustomDisplayName("Position Feedback Auxiliary Rollover")]
		PositionFeedbackAuxiliaryRollover = 71,
		[CustomDisplayName("Velocity Feedback Average")]
		VelocityFeedbackAverage = 72,
		[CustomDisplayName("Current Feedback Average")]
		CurrentFeedbackAverage = 73,
		[CustomDisplayName("Axis Parameter")]
		AxisParameter = 76,
		[CustomDisplayName("Peak Current")]
		PeakCurrent = 78,
		[CustomDisplayName("Backlash")]
		Backlash = 81,
		/// <summary>
		/// HomeState is the first member hidden with EditorBrowsable(Never); it is still returned
		/// by Enum.GetValues and still accepted wherever an AxisStatusSignal is expected.
		/// </summary>
		[CustomDisplayName("Home State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		HomeState = 82,
		[CustomDisplayName("Position Calibration 2D")]
		PositionCalibration2D = 83,
		[CustomDisplayName("Normalcy Debug")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		NormalcyDebug = 84,
		[CustomDisplayName("Total Move Time")]
		TotalMoveTime = 85,
		/// <summary>
		/// The two stability settle times are adjacent codes, 86 and 87, so Stability0SettleTime +
		/// 1 is Stability1SettleTime.
		/// </summary>
		[CustomDisplayName("Stability 0 Settle Time")]
		Stability0SettleTime = 86,
		[CustomDisplayName("Stability 1 Settle Time")]
		Stability1SettleTime = 87,
		[CustomDisplayName("Position Feedback Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionFeedbackDrive = 88,
		[CustomDisplayName("Jerk Command Raw")]
		JerkCommandRaw = 89,
		[CustomDisplayName("Program Position Command")]
		ProgramPositionCommand = 90,
		[CustomDisplayName("Gantry Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GantryOffset = 91,
  
		/// <summary>
		/// Can only be used with axis 31 (.PositionOffset[].  Returns the current offset from one coordinate system into another.  Usage is:  RET.PositionOffset[x].PositionOffset where x is the coordinate system that you are transforming into.
		/// </summary>
		[CustomDisplayName("Position Offset")]
		PositionOffset = 92,
		/// <summary>
		/// CommunicationRealTimeErrors at 93 ends the unbroken run 81-93, and the next value is 96.
		/// </summary>
		[CustomDisplayName("Communication Real Time Errors")]
		CommunicationRealTimeErrors = 93,
		[CustomDisplayName("Position Command Raw Backwards Diff")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandRawBackwardsDiff = 96,
		[CustomDisplayName("Velocity Command Raw Backwards Diff Delta")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		VelocityCommandRawBackwardsDiffDelta = 97,
		[CustomDisplayName("Position Command Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandDrive = 98,
		[CustomDisplayName("Drive Status Actual")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveStatusActual = 99,
		[CustomDisplayName("Gantry Realign State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GantryRealignState = 100,
		[CustomDisplayName("Transform Auto Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		TransformAutoOffset = 101,
		[CustomDisplayName("Program Position Feedback")]
		ProgramPositionFeedback = 107,
		[CustomDisplayName("Jog Trajectory Status")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		JogTrajectoryStatus = 116,
		[CustomDisplayName("Ping Test")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PingTest = 117,
		/// <summary>
		/// The six hidden gain-scale members form the run 126-131; GainKd1Scale and GainKp1Scale
		/// sit far away at 333 and 334.
		/// </summary>
		[CustomDisplayName("GainKpos Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKposScale = 126,
		[CustomDisplayName("GainKi Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKiScale = 127,
		[CustomDisplayName("GainKp Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKpScale = 128,
		[CustomDisplayName("GainKpi Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKpiScale = 129,
		[CustomDisplayName("GainAff Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainAffScale = 130,
		[CustomDisplayName("GainVff Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainVffScale = 131,
		/// <summary>
		/// From 138 to 145 the acceleration and deceleration settings alternate, with acceleration
		/// on even codes and deceleration on the next odd code. For example, AccelerationTime is
		/// 138 and DecelerationTime is 139, so the matching deceleration item is always the
		/// acceleration value + 1 here.
		/// </summary>
		[CustomDisplayName("Acceleration Time")]
		AccelerationTime = 138,
		[CustomDisplayName("Deceleration Time")]
		DecelerationTime = 139,
		[CustomDisplayName("Acceleration Rate")]
		AccelerationRate = 140,
		[CustomDisplayName("Deceleration Rate")]
		DecelerationRate = 141,
		[CustomDisplayName("Acceleration Type")]
		AccelerationType = 142,
		[CustomDisplayName("Deceleration Type")]
		DecelerationType = 143,
		[CustomDisplayName("Acceleration Mode")]
		AccelerationMode = 144,
		[CustomDisplayName("Deceleration Mode")]
		DecelerationMode = 145,
		/// <summary>
		/// ProgramPosition (156) is a separate code from ProgramPositionCommand (90) and
		/// ProgramPositionFeedback (107).
		/// </summary>
		[CustomDisplayName("Program Position")]
		ProgramPosition = 156,
		[CustomDisplayName("Speed Target")]
		SpeedTarget = 160,
		[CustomDisplayName("Position Command Packet")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandPacket = 163,
		[CustomDisplayName("Drive SMC Motion State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveSMCMotionState = 168,
  
		/// <summary>
		/// This signal is used to get .PositionCommand without the application of your feedback tuning table.  The data returned is in the logical units of your feedback tuning table sample space (ex: if your sample space is milliseconds, the sampling units are milliseconds).  If routed from non-motion task and you use target task, returns the last committed .PositionCommandRawCal of the motion task.
		/// </summary>
		[CustomDisplayName("Position Command Raw Cal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandRawCal = 178,
		/// <summary>
		/// The Raw Cal run does not continue past 179: 180 is VelocityCommandDrive, and
		/// AccelerationCommandRawCal is at 193.
		/// </summary>
		[CustomDisplayName("Velocity Command Raw Cal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		VelocityCommandRawCal = 179,
		[CustomDisplayName("Velocity Command Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		VelocityCommandDrive = 180,
		[CustomDisplayName("Acceleration Command Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		AccelerationCommandDrive = 181,
		[CustomDisplayName("Galvo Laser Output Raw")]
		GalvoLaserOutputRaw = 183,
		/// <summary>
		/// The five typed drive interface packet codes run 186-190 in the order Int32, Int16, Int8,
		/// Double, Float. Each response code at 256-260 is its request code + 70, for example 186 +
		/// 70 = 256 for Int32. This holds only for these five: the Bit pair is 261 and 262.
		/// </summary>
		[CustomDisplayName("Drive Interface Packet Int32")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInt32 = 186,
		[CustomDisplayName("Drive Interface Packet Int16")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInt16 = 187,
		[CustomDisplayName("Drive Interface Packet Int8")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInt8 = 188,
		[CustomDisplayName("Drive Interface Packet Double")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketDouble = 189,
		[CustomDisplayName("Drive Interface Packet Float")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketFloat = 190,
		[CustomDisplayName("Drive Interface Command Code")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfaceCommandCode = 191,
		[CustomDisplayName("Acceleration Feedback")]
		AccelerationFeedback = 192,
		[CustomDisplayName("Acceleration Command Raw Cal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		AccelerationCommandRawCal = 193,
		[CustomDisplayName("Position Calibration All Drive")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCalibrationAllDrive = 194,
		[CustomDisplayName("Backlash Target")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		BacklashTarget = 196,
		[CustomDisplayName("Drive Motion Rate")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveMotionRate = 198,
		[CustomDisplayName("Drive Motion Delay")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveMotionDelay = 199,
		[CustomDisplayName("Calibration Adjustment Value")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CalibrationAdjustmentValue = 200,
		[CustomDisplayName("Servo Rounding")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ServoRounding = 201,
		[CustomDisplayName("Feedforward Current")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FeedforwardCurrent = 208,
		[CustomDisplayName("Drive Interface Packet Info Bit Value")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketInfoBitValue = 210,
		/// <summary>
		/// AccelerationError (223) is far from PositionError (2) and VelocityError (5), so the
		/// error signals cannot be reached by offset from their base signals.
		/// </summary>
		[CustomDisplayName("Acceleration Error")]
		AccelerationError = 223,
		[CustomDisplayName("Suppressed Faults")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		SuppressedFaults = 225,
		[CustomDisplayName("Drive Interface Packet Streaming Data")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketStreamingData = 226,
		[CustomDisplayName("Position Command Raw Unfiltered")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		PositionCommandRawUnfiltered = 227,
		[CustomDisplayName("Transition Offset Errors")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		TransitionOffsetErrors = 228,
		[CustomDisplayName("Freeze Velocity Command")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FreezeVelocityCommand = 238,
		[CustomDisplayName("Freeze Velocity Feedback")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FreezeVelocityFeedback = 239,
		[CustomDisplayName("Internal Position Offsets")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		InternalPositionOffsets = 241,
		/// <summary>
		/// Unlike its neighbours, this label is identical to the member name and has no spaces, so
		/// any lookup by display text must use it exactly as written.
		/// </summary>
		[CustomDisplayName("StatusHighLevelOffsetsLastMsec")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		StatusHighLevelOffsetsLastMsec = 242,
		/// <summary>
		/// ProgramVelocityCommand and ProgramVelocityFeedback are adjacent, 250 and 251, in the
		/// same command-then-feedback order as 90 and 107.
		/// </summary>
		[CustomDisplayName("Program Velocity Command")]
		ProgramVelocityCommand = 250,
		[CustomDisplayName("Program Velocity Feedback")]
		ProgramVelocityFeedback = 251,
		[CustomDisplayName("Drive Motion Delay Live")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveMotionDelayLive = 252,
		[CustomDisplayName("Drive Communication Delay")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommunicationDelay = 253,
		[CustomDisplayName("Drive Communication Delay Live")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommunicationDelayLive = 254,
		[CustomDisplayName("Drive Interface Packet Response Int32")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseInt32 = 256,
		[CustomDisplayName("Drive Interface Packet Response Int16")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseInt16 = 257,
		[CustomDisplayName("Drive Interface Packet Response Int8")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseInt8 = 258,
		[CustomDisplayName("Drive Interface Packet Response Double")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseDouble = 259,
		[CustomDisplayName("Drive Interface Packet Response Float")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseFloat = 260,
		[CustomDisplayName("Drive Interface Packet Bit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketBit = 261,
		[CustomDisplayName("Drive Interface Packet Response Bit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveInterfacePacketResponseBit = 262,
		/// <summary>
		/// SpeedTargetActual (266) and SpeedTarget (160) are separate codes.
		/// </summary>
		[CustomDisplayName("Speed Target Actual")]
		SpeedTargetActual = 266,
		[CustomDisplayName("Coordinated Distance Remaining")]
		CoordinatedDistanceRemaining = 272,
		[CustomDisplayName("Safe Zone State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		SafeZoneState = 323,
		[CustomDisplayName("GainKd1 Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKd1Scale = 333,
		[CustomDisplayName("GainKp1 Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GainKp1Scale = 334,
		[CustomDisplayName("Move Reference Position")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferencePosition = 339,
		/// <summary>
		/// The hidden move reference members split into 339 and the run 358-360, which holds
		/// cutter, corner and total offsets in that order.
		/// </summary>
		[CustomDisplayName("Move Reference Cutter Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferenceCutterOffset = 358,
		[CustomDisplayName("Move Reference Corner Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferenceCornerOffset = 359,
		[CustomDisplayName("Move Reference Total Offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MoveReferenceTotalOffset = 360,
		[CustomDisplayName("Gantry Marker Latch Position")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GantryMarkerLatchPosition = 368,
		/// <summary>
		/// PiezoVoltageCommand and PiezoVoltageFeedback are adjacent codes, 376 and 377, and
		/// DiagPacket also carries both as doubles.
		/// </summary>
		[CustomDisplayName("Piezo Voltage Command")]
		PiezoVoltageCommand = 376,
		[CustomDisplayName("Piezo Voltage Feedback")]
		PiezoVoltageFeedback = 377,
		[CustomDisplayName("Distance Log")]
		DistanceLog = 378,
		[CustomDisplayName("AutoFocus Error")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		AutoFocusError = 410,
		[CustomDisplayName("Galvo Laser Output Raw Advance")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		GalvoLaserOutputRawAdvance = 411,
		/// <summary>
		/// The galvo laser codes are spread out: output raw at 183, output raw advance at 411, and
		/// the on and off delays at 412 and 413.
		/// </summary>
		[CustomDisplayName("Galvo Laser On Delay")]
		GalvoLaserOnDelay = 412,
		[CustomDisplayName("Galvo Laser Off Delay")]
		GalvoLaserOffDelay = 413,
		[CustomDisplayName("Calibration Adjustment State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CalibrationAdjustmentState = 416,
		/// <summary>
		/// The two accuracy correction positions are adjacent, with the starting position at 417
		/// and the ending position at 418.
		/// </summary>
		[CustomDisplayName("Accuracy Correction Starting Position")]
		AccuracyCorrectionStartingPosition = 417,
		[CustomDisplayName("Accuracy Correction Ending Position")]
		AccuracyCorrectionEndingPosition = 418,
		[CustomDisplayName("Drive Commands Delayed")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommandsDelayed = 424,
		[CustomDisplayName("Drive Commands Lost")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveCommandsLost = 425,
		/// <summary>
		/// STOStatus (443) is the last member that IntelliSense shows, and DiagPacket also carries
		/// it as an int.
		/// </summary>
		[CustomDisplayName("STO Status")]
		STOStatus = 443,
		/// <summary>
		/// DriveAssert has the highest code, 453. An array indexed directly by these codes
		/// therefore needs at least 454 slots, and most of them would match no member.
		/// </summary>
		[CustomDisplayName("Drive Assert")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DriveAssert = 453,
	}
}
