using System;
using System.Drawing.Design;
using System.Xml;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Delegate used to create lists of axis parameters. It is generic in nature to also include
	/// the creation of system parameters and allow parameter creation to occur agnostically of the
	/// parent type (system, axis).
	/// </summary>
	internal delegate AxisParameterCategory AxisParametersCreator(IParameterCreator creator, int axisNumber);

	/// <summary>
	/// Only 0 and 1 are defined; any other stored value has no named member.
	/// </summary>
	internal enum BinaryCalibration1DTableNEGCOR
		{
		[CustomDisplayName("NotSpecified")]
		NotSpecified = 0,

		[CustomDisplayName("Specified")]
		Specified = 1
		}

	/// <summary>
	/// Describes the method to use when homing an axis.
	/// </summary>
	public enum HomeType
		{
		/// <summary>
		/// Values 0 to 6 are explicit, so they can be stored and exchanged as plain numbers;
		/// reordering members does not change them.
		/// </summary>
		[CustomDisplayName("Home Past Limit to Marker")]
		PastLimittoMarker = 0,

		[CustomDisplayName("Home to Limit and Reverse to Marker")]
		ToLimitandReversetoMarker = 1,

		[CustomDisplayName("Home to Marker Only")]
		ToMarkerOnly = 2,

		[CustomDisplayName("Home to Limit Only")]
		ToLimitOnly = 3,

		[CustomDisplayName("Home at Current Position")]
		AtCurrentPosition = 4,

		[CustomDisplayName("Home at Current Position Feedback")]
		AtCurrentPositionFeedback = 5,

		[CustomDisplayName("Home at Current Position Absolute")]
		AtCurrentPositionAbsolute = 6
		}

	internal interface IFileParameterCreator : IParameterCreator
		{
		/// <summary>
		/// Exposes the namespace manager alongside the document so lookups in the parameter file
		/// can resolve prefixed names.
		/// </summary>
		XmlNamespaceManager NamespaceManager
			{
			get;
			}

		XmlDocument XmlDocument
			{
			get;
			}
		}

	/// <summary>
	/// Uniform interface used when creating different kinds of no-type parameter descriptions,
	/// e.g. axis parameters, system parameters.
	/// </summary>
	internal interface IParameterCreator
		{
		/// <summary>
		/// The second argument is named unused because a system parameter has no axis or task
		/// index; it keeps the signature parallel to CreateAxis and CreateTask.
		/// </summary>
		Parameter CreateSystem(string name, int unused);

		Parameter CreateAxis(string name, int axis);

		Parameter CreateTask(string name, int task);
		}

	/// <summary>
	/// Type of feedback used by the motor.
	/// </summary>
	public enum MotorType
		{
		/// <summary>
		/// Values are explicit and contiguous from 0 to 10; new motor types should take the next
		/// free number so stored values keep their meaning.
		/// </summary>
		[CustomDisplayName("AC Brushless (Hall-Effect Switches)")]
		ACBrushlessHallEffect = 0,

		[CustomDisplayName("AC Brushless (Auto-MSET)")]
		ACBrushlessAutoMSET = 1,

		[CustomDisplayName("DC Brush")]
		DCBrush = 2,

		[CustomDisplayName("Stepper Motor")]
		StepperMotor = 3,

		[CustomDisplayName("Ceramic")]
		Ceramic = 4,

		[CustomDisplayName("AC Brushless Actuator")]
		ACBrushlessActuator = 5,

		[CustomDisplayName("2-Phase AC Brushless")]
		TwoPhaseACBrushless = 6,

		[CustomDisplayName("AC Brushless Commutation Search")]
		ACBrushlessCommutationSearch = 7,

		[CustomDisplayName("Piezo Actuator")]
		PiezoActuator = 8,

		[CustomDisplayName("Brushless Rotary")]
		BrushlessRotary = 9,

		[CustomDisplayName("Brushless Linear (Phase Finding)")]
		BrushlessLinear_Phasefinding = 10,

		/// <summary>
		/// The names the migration reads for the three brushless types above.
		/// </summary>
		BrushlessLinear = ACBrushlessHallEffect,
		BrushlessLinear_AutoMSE = ACBrushlessAutoMSET,
		BrushlessLinear_Search = ACBrushlessCommutationSearch,
		}

	/// <summary>
	/// Defines the context of a parameter, e.g. it being an axis or a task parameter.
	/// </summary>
	public enum ParameterContext
		{
		/// <summary>
		/// Axis is 0, so an uninitialized context defaults to Axis.
		/// </summary>
		[CustomDisplayName("Axis")]
		Axis = 0,

		[CustomDisplayName("Task")]
		Task = 1,

		[CustomDisplayName("System")]
		System = 2
		}

	/// <summary>
	/// Defines what state the piezo motor should power-up (default) in.
	/// </summary>
	public enum PiezoDefaultServoState
		{
		[CustomDisplayName("Servo Off")]
		Off = 0,

		[CustomDisplayName("Servo On")]
		On = 1
		}

	/// <summary>
	/// Defines the primitive types a programmer can specifiy for function return values.
	/// </summary>
	public enum PrimitiveType
		{
		/// <summary>
		/// Values are explicit, so the order of members does not affect the stored numbers.
		/// </summary>
		Integer = 0,

		Double = 1,

		Single = 2,

		Long = 3,

		String = 4
		}

	/// <summary>
	/// Delegate used to create lists of task parameters. It is generic in nature to also include
	/// the creation of system parameters and allow parameter creation to occur agnostically of the
	/// parent type (system, axis).
	/// </summary>
	internal delegate TaskParameterCategory TaskParametersCreator(IParameterCreator creator, int taskNumber);
	#region Parameter Enums
	/// <summary>
	/// Used with the PositionFeedbackType to identify the channel of data to use as the axis's position feedback.
	/// </summary>
	public enum PositionFeedbackChannel
		{
		/// <summary>
		/// Default is -1, which puts Channel0 at 0 and Channel7 at 7, so a channel member equals
		/// its channel index.
		/// </summary>
		[CustomDisplayName("Default")]
		Default = -1,

		[CustomDisplayName("Channel 0")]
		Channel0,

		[CustomDisplayName("Channel 1")]
		Channel1,

		[CustomDisplayName("Channel 2")]
		Channel2,

		[CustomDisplayName("Channel 3")]
		Channel3,

		[CustomDisplayName("Channel 4")]
		Channel4,

		[CustomDisplayName("Channel 5")]
		Channel5,

		[CustomDisplayName("Channel 6")]
		Channel6,

		[CustomDisplayName("Channel 7")]
		Channel7,
		}

	/// <summary>
	/// Identifies the fetch mode for position feedback.
	/// </summary>
	public enum PositionFeedbackType
		{
		/// <summary>
		/// None is 0 and means open loop, so a zeroed setting runs with no position feedback.
		/// </summary>
		[CustomDisplayName("None (Open-Loop)")]
		None = 0,

		[CustomDisplayName("Local Encoder Counter")]
		LocalEncoderCounter = 1,

		[CustomDisplayName("Encoder Multiplier")]
		EncoderMultiplier = 2,

		[CustomDisplayName("Analog Input")]
		AnalogInput = 3,

		[CustomDisplayName("EnDat Absolute Encoder")]
		EnDatAbsoluteEncoder = 4,

		[CustomDisplayName("Hall-Effect Switches")]
		HallEffectSwitches = 5,

		[CustomDisplayName("Resolver")]
		Resolver = 6,

		[CustomDisplayName("Parallel Laser Interface")]
		ParallelLaserInterface = 7,

		[CustomDisplayName("Serial Encoder")]
		SerialEncoder = 8,

		[CustomDisplayName("Resolute Absolute Encoder")]
		ResoluteAbsoluteEncoder = 9,

		[CustomDisplayName("Position Detector")]
		PositionDetector = 10,

		[CustomDisplayName("Capacitance Sensor")]
		CapacitanceSensor = 11,

		[CustomDisplayName("Latched Index")]
		LatchedIndex = 12,

		[CustomDisplayName("Protocol Encoder")]
		ProtocolEncoder = 13,

		[CustomDisplayName("Vector Encoder 1")]
		VectorEncoder1 = 14,

		[CustomDisplayName("Vector Encoder 2")]
		VectorEncoder2 = 15,

		[CustomDisplayName("Double Shuttle Encoder")]
		DoubleShuttleEncoder = 16,

		/// <summary>
		/// The names the migration reads for the two absolute encoders above.
		/// </summary>
		EnDatEncoder = EnDatAbsoluteEncoder,
		BissEncoder = ResoluteAbsoluteEncoder,
		}

	/// <summary>
	/// Used with the VelocityFeedbackType to identify the channel of data to use as the axis's velocity feedback.
	/// </summary>
	public enum VelocityFeedbackChannel
		{
		/// <summary>
		/// Default is -1, which puts Channel0 at 0 and Channel7 at 7, matching the channel index.
		/// </summary>
		[CustomDisplayName("Default")]
		Default = -1,

		[CustomDisplayName("Channel 0")]
		Channel0,

		[CustomDisplayName("Channel 1")]
		Channel1,

		[CustomDisplayName("Channel 2")]
		Channel2,

		[CustomDisplayName("Channel 3")]
		Channel3,

		[CustomDisplayName("Channel 4")]
		Channel4,

		[CustomDisplayName("Channel 5")]
		Channel5,

		[CustomDisplayName("Channel 6")]
		Channel6,

		[CustomDisplayName("Channel 7")]
		Channel7,
		}

	/// <summary>
	/// Identifies the fetch mode for velocity feedback.
	/// </summary>
	public enum VelocityFeedbackType
		{
		/// <summary>
		/// The numbering follows PositionFeedbackType, so 4 and 5 are left out here and Resolver
		/// stays at 6; a shared value names the same source in both enums.
		/// </summary>
		[CustomDisplayName("None (Use Position Feedback)")]
		None = 0,

		[CustomDisplayName("Local Encoder Counter")]
		LocalEncoderCounter = 1,

		[CustomDisplayName("Encoder Multiplier")]
		EncoderMultiplier = 2,

		[CustomDisplayName("Analog Input")]
		AnalogInput = 3,

		[CustomDisplayName("Resolver")]
		Resolver = 6,

		[CustomDisplayName("Parallel Laser Interface")]
		ParallelLaserInterface = 7,

		[CustomDisplayName("Serial Encoder")]
		SerialEncoder = 8,

		[CustomDisplayName("Latched Index")]
		LatchedIndex = 12,

		[CustomDisplayName("Protocol Encoder")]
		ProtocolEncoder = 13,

		[CustomDisplayName("Vector Encoder 1")]
		VectorEncoder1 = 14,

		[CustomDisplayName("Vector Encoder 2")]
		VectorEncoder2 = 15,
		}
	#endregion
}
