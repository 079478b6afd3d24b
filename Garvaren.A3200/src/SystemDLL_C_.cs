/*
 * Declares the shared enumerations of the library, spread over the root namespace and its
 * Callbacks, Commands and Configuration sub-namespaces, plus one internal interface for machine
 * configuration components. Most members carry a CustomDisplayName attribute holding readable
 * text, which in places differs from the member name. Values are set explicitly almost everywhere,
 * so an integer maps to a member by its number, not by its position. TaskMask is built from
 * TaskId, so the two must stay aligned. Renumbering a member changes what any stored or converted
 * integer means.
 */
namespace Garvaren.A3200
{
	/// <summary>
	/// Disabled is 0, so a default-initialised field of this type reads as Disabled, not as any
	/// active trigger.
	/// </summary>
	public enum DataCollectionSampleTrigger
	{
		[CustomDisplayName("Disabled")]
		Disabled = 0,
		[CustomDisplayName("On Any Change")]
		OnAnyChange = 1,
		[CustomDisplayName("On Increase")]
		OnIncrease = 2,
		[CustomDisplayName("On Decrease")]
		OnDecrease = 3
	}

	/// <summary>
	/// NoCard is 0, so the default value of this type means no card.
	/// </summary>
	public enum DriveCommunicationType
	{
		[CustomDisplayName("NoCard")]
		NoCard	= 0,
		[CustomDisplayName("HyperWire")]
		HyperWire = 1,
		[CustomDisplayName("FireWire")]
		FireWire = 2
	}
	/// <summary>
	/// Not a flags enum: Rising | Falling evaluates to 1, which is Falling. Either direction must
	/// be requested with RisingOrFalling (2), not by combining the other two.
	/// </summary>
	public enum Edge
	{
		[CustomDisplayName("Rising")]					// Starts when encoder passes the position value while travelling from lower to higher units
		Rising			= 0,
		[CustomDisplayName("Falling")]					// Starts when encoder passes the position value while travelling from higher to lower units
		Falling			= 1,
		[CustomDisplayName("RisingOrFalling")]					// Starts when encoder passes the position value while travelling in either direction
		RisingOrFalling	= 2
	}
	/// <summary>
	/// The hex literals are consecutive (0, 1, 2) and the enum has no Flags attribute, so the
	/// members are single choices rather than bits to combine.
	/// </summary>
	internal enum PulseOutputMode
	{
		[CustomDisplayName("ClockDirection")]
		ClockDirection	= 0x00000000,
		[CustomDisplayName("Quadrature")]
		Quadrature		= 0x00000001,
		[CustomDisplayName("Null")]
		Null			= 0x00000002
	}

    /// <summary>
    /// With no access modifier, this namespace-level enum is internal. Client is 1 here and in
    /// Configuration.ConnectionMode, but ConnectionMode.Server (2) cast to this type gives an
    /// unnamed value. LocalOrServer (0) matches only ConnectionMode.Local.
    /// </summary>
    enum SetupConnectionMode
    {
        [CustomDisplayName("Local Or Server")]
        LocalOrServer = 0,
        [CustomDisplayName("Client")]
        Client = 1
    }

	/// <summary>
	/// The operations are numbered 0 through 10 with no gaps, so any integer outside that range
	/// cast to this type has no name.
	/// </summary>
	internal enum SocketInterfaceOperation
	{
		[CustomDisplayName("Connect")]
		Connect		=  0,
		[CustomDisplayName("Listen")]
		Listen		=  1,
		[CustomDisplayName("Accept")]
		Accept		=  2,
		[CustomDisplayName("Close")]
		Close		=  3,
		[CustomDisplayName("PendingClient")]
		PendingClient = 4,
		[CustomDisplayName("PendingOctets")]
		PendingOctets = 5,
		[CustomDisplayName("Read")]
		Read		=  6,
		[CustomDisplayName("Write")]
		Write		=  7,
		[CustomDisplayName("Flush")]
		Flush		=  8,
		[CustomDisplayName("AutoFlush")]
		AutoFlush	=  9,
		[CustomDisplayName("Timeout")]
		Timeout		= 10
	}
	
	/// <summary>
	/// Shares values 1 to 5 and their names with TriggerKind. Value 0 differs, though: Immediate
	/// here, TimeInterval there. An integer cast from one type to the other is only equivalent for
	/// 1 to 5.
	/// </summary>
	internal enum StartKind
	{
		[CustomDisplayName("Immediate")]
		Immediate		=  0,	// Start immediately
		[CustomDisplayName("OnDigitalInput")]
		OnDigitalInput	=  1,	// Start when a digital input transitions
		[CustomDisplayName("OnDigitalOutput")]
		OnDigitalOutput = 2,	// Start when a digital output transitions
		[CustomDisplayName("OnPsoEvent")]
		OnPsoEvent		=  3,	// Start when a PSO event fires
		[CustomDisplayName("OnPsoOutput")]
		OnPsoOutput		=  4,	// Start on a PSO output edge
		[CustomDisplayName("OnPsoWindow")]
		OnPsoWindow		=  5	// Start based on a PSO window
	}

	
	/// <summary>
	/// Holds 32 values, 0 through 31, one for each bit of an int. TaskMask uses each value as a
	/// shift count, so the task number equals the bit position.
	/// </summary>
	public enum TaskId
	{
		[CustomDisplayName("Library Task")]
		TLibrary = 0,
		[CustomDisplayName("Task 1")]
		T01 = 1,
		[CustomDisplayName("Task 2")]
		T02 = 2,
		[CustomDisplayName("Task 3")]
		T03 = 3,
		[CustomDisplayName("Task 4")]
		T04 = 4,
		[CustomDisplayName("Task 5")]
		T05 = 5,
		[CustomDisplayName("Task 6")]
		T06 = 6,
		[CustomDisplayName("Task 7")]
		T07 = 7,
		[CustomDisplayName("Task 8")]
		T08 = 8,
		[CustomDisplayName("Task 9")]
		T09 = 9,
		[CustomDisplayName("Task 10")]
		T10 = 10,
		[CustomDisplayName("Task 11")]
		T11 = 11,
		[CustomDisplayName("Task 12")]
		T12 = 12,
		[CustomDisplayName("Task 13")]
		T13 = 13,
		[CustomDisplayName("Task 14")]
		T14 = 14,
		[CustomDisplayName("Task 15")]
		T15 = 15,
		[CustomDisplayName("Task 16")]
		T16 = 16,
		[CustomDisplayName("Task 17")]
		T17 = 17,
		[CustomDisplayName("Task 18")]
		T18 = 18,
		[CustomDisplayName("Task 19")]
		T19 = 19,
		[CustomDisplayName("Task 20")]
		T20 = 20,
		[CustomDisplayName("Task 21")]
		T21 = 21,
		[CustomDisplayName("Task 22")]
		T22 = 22,
		[CustomDisplayName("Task 23")]
		T23 = 23,
		[CustomDisplayName("Task 24")]
		T24 = 24,
		[CustomDisplayName("Task 25")]
		T25 = 25,
		[CustomDisplayName("Task 26")]
		T26 = 26,
		[CustomDisplayName("Task 27")]
		T27 = 27,
		[CustomDisplayName("Task 28")]
		T28 = 28,
		[CustomDisplayName("Task 29")]
		T29 = 29,
		[CustomDisplayName("Task 30")]
		T30 = 30,
		[CustomDisplayName("Task 31")]
		T31 = 31
	}
	
	/// <summary>
	/// Each task owns one bit, so several tasks combine with bitwise OR. For example, T03 | T05 is
	/// 8 | 32 = 40. Testing membership works as (mask &amp; TaskMask.T05) != 0.
	/// </summary>
	[System.Flags]
	public enum TaskMask
	{
		[CustomDisplayName("None")]
		None = 0,
		/// <summary>
		/// Written as the literal 1, which equals 1 &lt;&lt; (int)TaskId.TLibrary because TLibrary
		/// is 0. The library task therefore sits in bit 0 like the others sit in their own bits.
		/// </summary>
		[CustomDisplayName("Library Task")]
		TLibrary = 1,
		[CustomDisplayName("Task 1")]
		T01 = 1 << (int)TaskId.T01,
		[CustomDisplayName("Task 2")]
		T02 = 1 << (int)TaskId.T02,
		[CustomDisplayName("Task 3")]
		T03 = 1 << (int)TaskId.T03,
		[CustomDisplayName("Task 4")]
		T04 = 1 << (int)TaskId.T04,
		[CustomDisplayName("Task 5")]
		T05 = 1 << (int)TaskId.T05,
		[CustomDisplayName("Task 6")]
		T06 = 1 << (int)TaskId.T06,
		[CustomDisplayName("Task 7")]
		T07 = 1 << (int)TaskId.T07,
		[CustomDisplayName("Task 8")]
		T08 = 1 << (int)TaskId.T08,
		[CustomDisplayName("Task 9")]
		T09 = 1 << (int)TaskId.T09,
		[CustomDisplayName("Task 10")]
		T10 = 1 << (int)TaskId.T10,
		[CustomDisplayName("Task 11")]
		T11 = 1 << (int)TaskId.T11,
		[CustomDisplayName("Task 12")]
		T12 = 1 << (int)TaskId.T12,
		[CustomDisplayName("Task 13")]
		T13 = 1 << (int)TaskId.T13,
		[CustomDisplayName("Task 14")]
		T14 = 1 << (int)TaskId.T14,
		[CustomDisplayName("Task 15")]
		T15 = 1 << (int)TaskId.T15,
		[CustomDisplayName("Task 16")]
		T16 = 1 << (int)TaskId.T16,
		[CustomDisplayName("Task 17")]
		T17 = 1 << (int)TaskId.T17,
		[CustomDisplayName("Task 18")]
		T18 = 1 << (int)TaskId.T18,
		[CustomDisplayName("Task 19")]
		T19 = 1 << (int)TaskId.T19,
		[CustomDisplayName("Task 20")]
		T20 = 1 << (int)TaskId.T20,
		[CustomDisplayName("Task 21")]
		T21 = 1 << (int)TaskId.T21,
		[CustomDisplayName("Task 22")]
		T22 = 1 << (int)TaskId.T22,
		[CustomDisplayName("Task 23")]
		T23 = 1 << (int)TaskId.T23,
		[CustomDisplayName("Task 24")]
		T24 = 1 << (int)TaskId.T24,
		[CustomDisplayName("Task 25")]
		T25 = 1 << (int)TaskId.T25,
		[CustomDisplayName("Task 26")]
		T26 = 1 << (int)TaskId.T26,
		[CustomDisplayName("Task 27")]
		T27 = 1 << (int)TaskId.T27,
		[CustomDisplayName("Task 28")]
		T28 = 1 << (int)TaskId.T28,
		[CustomDisplayName("Task 29")]
		T29 = 1 << (int)TaskId.T29,
		[CustomDisplayName("Task 30")]
		T30 = 1 << (int)TaskId.T30,
		/// <summary>
		/// 1 &lt;&lt; 31 is int.MinValue (-2147483648), so any mask containing T31 is negative. A
		/// test such as mask &gt; 0 is then false even though tasks are set.
		/// </summary>
		[CustomDisplayName("Task 31")]
		T31 = 1 << (int)TaskId.T31,
		/// <summary>
		/// -1 has all 32 bits set, so it equals TLibrary | T01 | ... | T31. All &amp; X returns X
		/// for every single-task member X.
		/// </summary>
		[CustomDisplayName("All")]
		All	= -1
	}

	/// <summary>
	/// Same values as StartKind for 1 to 5. Here 0 is TimeInterval, and this enum alone adds
	/// TimePoints (6).
	/// </summary>
	internal enum TriggerKind
	{
		[CustomDisplayName("TimeInterval")]
		TimeInterval	= 0,	// Start based on some time interval
		[CustomDisplayName("OnDigitalInput")]
		OnDigitalInput	= 1,	// Start when a digital input transitions
		[CustomDisplayName("OnDigitalOutput")]
		OnDigitalOutput = 2,	// Start when a digital output transitions
		[CustomDisplayName("OnPsoEvent")]
		OnPsoEvent		= 3,	// Start when a PSO event fires
		[CustomDisplayName("OnPsoOutput")]
		OnPsoOutput		= 4,	// Start on a PSO output edge
		[CustomDisplayName("OnPsoWindow")]
		OnPsoWindow		= 5,	// Start based on a PSO window
		[CustomDisplayName("TimePoints")]
		TimePoints		= 6
	}
	/// <summary>
	/// Same single-choice pattern as Edge. Entering | Exiting is 1, which is Exiting, so both
	/// directions need EnteringOrExiting.
	/// </summary>
	public enum WindowEvent
	{
		[CustomDisplayName("Entering")]
		Entering			=  0,
		[CustomDisplayName("Exiting")]
		Exiting				=  1,
		[CustomDisplayName("EnteringOrExiting")]
		EnteringOrExiting	=  2
	}

	
	namespace Callbacks
	{
		/// <summary>
		/// No display attributes and no explicit values beyond Open 0 and Save 1, so only the
		/// member names are available as text.
		/// </summary>
		public enum FileDialogKind
		{
			Open = 0,
			Save = 1,
		}
		
		/// <summary>
		/// Numbering starts at 1, so default(InputBoxClickedButton), which is 0, is not a named
		/// button. An unset field must not be read as Ok or Cancel.
		/// </summary>
		public enum InputBoxClickedButton
		{
			[CustomDisplayName("Ok")]
			Ok = 1,
			[CustomDisplayName("Cancel")]
			Cancel = 2
		}
		
		/// <summary>
		/// Integer (1 &lt;&lt; 23) and String (1 &lt;&lt; 22) are single bits while Double is 0,
		/// and declaration order does not follow numeric order. The type has no Flags attribute, so
		/// treat each value as one choice.
		/// </summary>
		public enum InputBoxKind
		{
			[CustomDisplayName("Double")]
			Double = 0,
			[CustomDisplayName("Integer")]
			Integer = 8388608,
			[CustomDisplayName("String")]
			String = 4194304
		}
	}
	
	namespace Commands
	{
		/// <summary>
		/// Hex values 0 and 1 without a Flags attribute. None is also the default, so an unset
		/// option means normal polarity.
		/// </summary>
		internal enum BarcodeOptions
		{
			[CustomDisplayName("None")]
			None			= 0x00000000,
			[CustomDisplayName("Invert Polarity")]
			InvertPolarity	= 0x00000001
		}
		
		public enum CammingInterpolationType
		{
			[CustomDisplayName("Linear")]
			Linear		= 0,
			[CustomDisplayName("Cubic Spline")]
			CubicSpline	= 1
		}

		/// <summary>
		/// Stop is 0, so a default-initialised mode is Stop.
		/// </summary>
		public enum CammingSyncMode
		{
			[CustomDisplayName("Stop")]
			Stop		= 0,
			[CustomDisplayName("Relative")]
			Relative	= 1,
			[CustomDisplayName("Absolute")]
			Absolute	= 2,
			[CustomDisplayName("Velocity")]
			Velocity	= 3
		}

		/// <summary>
		/// Identical names, values and comments to GearingTrackingMode. They are separate types,
		/// though, so converting between them needs an explicit cast through the integer.
		/// </summary>
		public enum CammingTrackingMode
		{
			[CustomDisplayName("Position Feedback")]
			PositionFeedback	= 0,	// Follow the post-interpolated, filtered position feedback of the master axis
			[CustomDisplayName("Position Command")]
			PositionCommand		= 1,    // Follow the post-interpolated, unfiltered position command of the master axis
			[CustomDisplayName("Auxiliary Encoder")]
			AuxiliaryEncoder	= 2		// Follow the filtered position feedback of the auxiliary encoder input
		}
		

		
		internal enum DataMatrixEncoding
		{
			[CustomDisplayName("Auto")]
			Auto	= 0,
			[CustomDisplayName("Ascii")]
			Ascii	= 1,
			[CustomDisplayName("C40")]
			C40		= 2,
			[CustomDisplayName("Text")]
			Text	= 3,
			[CustomDisplayName("X12")]
			X12		= 4,
			[CustomDisplayName("Edifact")]
			Edifact	= 5,
			[CustomDisplayName("Binary")]
			Binary	= 6
		}
		
		/// <summary>
		/// Square sizes run 0 to 12, rectangular sizes start at 24, and 13 to 23 are not defined.
		/// An integer in that gap, cast to this type, yields an unnamed value.
		/// </summary>
		internal enum DataMatrixFormat
		{
			/// <summary>
			/// The only negative member. Code that checks a format by range, such as value &gt;= 0,
			/// treats Auto separately from every fixed size.
			/// </summary>
			[CustomDisplayName("Auto")]
			SizeAuto = -1,
			[CustomDisplayName("10x10")]
			Size10x10 = 0,
			[CustomDisplayName("12x12")]
			Size12x12 = 1,
			[CustomDisplayName("14x14")]
			Size14x14 = 2,
			[CustomDisplayName("16x16")]
			Size16x16 = 3,
			[CustomDisplayName("18x18")]
			Size18x18 = 4,
			[CustomDisplayName("20x20")]
			Size20x20 = 5,
			[CustomDisplayName("22x22")]
			Size22x22 = 6,
			[CustomDisplayName("24x24")]
			Size24x24 = 7,
			[CustomDisplayName("26x26")]
			Size26x26 = 8,
			[CustomDisplayName("32x32")]
			Size32x32 = 9,
			[CustomDisplayName("36x36")]
			Size36x36 = 10,
			[CustomDisplayName("40x40")]
			Size40x40 = 11,
			[CustomDisplayName("44x44")]
			Size44x44 = 12,
			[CustomDisplayName("8x18")]
			Size8x18 = 24,
			[CustomDisplayName("8x32")]
			Size8x32 = 25,
			[CustomDisplayName("12x26")]
			Size12x26 = 26,
			[CustomDisplayName("12x36")]
			Size12x36 = 27,
			[CustomDisplayName("16x36")]
			Size16x36 = 28,
			[CustomDisplayName("16x48")]
			Size16x48 = 29
		}
		

		
		internal enum GalvoWobbleMode
		{
			[CustomDisplayName("Time-based")]
			TimeBased		= 0,
			[CustomDisplayName("Distance-based")]
			DistanceBased	= 1
		}

		internal enum GalvoWobbleType
		{
			[CustomDisplayName("Ellipse")]
			Ellipse				= 0,			// constant circular or elliptic motion
			[CustomDisplayName("Figure 8 Parallel")]
			Figure8Parallel		= 1,			// figure-8, perpendicular to motion direction
			[CustomDisplayName("Figure 8 Perpendicular")]
			Figure8Perpendicular= 2				// figure-8, constant phasing
		}


		
		public enum GearingTrackingMode
		{
			[CustomDisplayName("Position Feedback")]
			PositionFeedback	= 0,	// Follow the post-interpolated, filtered position feedback of the master axis
			[CustomDisplayName("Position Command")]
			PositionCommand		= 1,    // Follow the post-interpolated, unfiltered position command of the master axis
			[CustomDisplayName("Auxiliary Encoder")]
			AuxiliaryEncoder	= 2		// Follow the filtered position feedback of the auxiliary encoder input
		}
		
		
		/// <summary>
		/// Declared out of numeric order (SinusoidGantry 3 comes before WhiteNoise 2).
		/// Enum.GetValues returns members sorted by value, so any list built from it differs from
		/// the order written here.
		/// </summary>
		public enum LoopTransmissionMode
		{
			[CustomDisplayName("Off")]
			Off				= 0,
			[CustomDisplayName("Sinusoid")]
			Sinusoid		= 1,
			[CustomDisplayName("Sinusoid Gantry")]
			SinusoidGantry	= 3,
			[CustomDisplayName("White Noise")]
			WhiteNoise		= 2,
			[CustomDisplayName("White Noise Gantry")]
			WhiteNoiseGantry= 4,
			[CustomDisplayName("Multsine")]
			Multisine		= 5,
			[CustomDisplayName("Multsine Gantry")]
			MultisineGantry	= 6
		}

		public enum LoopTransmissionType
		{
			[CustomDisplayName("Open Loop")]
			OpenLoop		= 0,
			[CustomDisplayName("Closed Loop")]
			ClosedLoop		= 1,
			[CustomDisplayName("Current Loop")]
			CurrentLoop		= 2,
			[CustomDisplayName("AF Open Loop")]
			AFOpenLoop		= 3,
			[CustomDisplayName("AF Closed Loop")]
			AFClosedLoop	= 4
		}
		
		/// <summary>
		/// Off 0 and On 1 line up with false/true as integers, but this is a distinct type with no
		/// implicit conversion to bool.
		/// </summary>
		public enum OnOff
		{
			[CustomDisplayName("Off")]
			Off = 0,
			[CustomDisplayName("On")]
			On = 1
		}
		
		/// <summary>
		/// Reset is 0, so a default-initialised PSO mode is Reset rather than Off (1).
		/// </summary>
		public enum PsoMode
		{
			[CustomDisplayName("Reset")]
			Reset		= 0,
			[CustomDisplayName("Off")]
			Off			= 1,
			[CustomDisplayName("Arm")]
			Arm			= 2,
			[CustomDisplayName("Fire")]
			Fire		= 3,
			[CustomDisplayName("On")]
			On			= 4,
			[CustomDisplayName("Fire Continuous")]
			FireContinuous= 5,
			[CustomDisplayName("ArmPwm")]
			ArmPwm		= 6
		}
		
		public enum PsoWindowDependance
		{
			[CustomDisplayName("Codependent")]
			CoDependent = 0,
			[CustomDisplayName("Independent")]
			Independent = 1
		}
		
		public enum RampMode
		{
			[CustomDisplayName("Rate")]
			Rate		= 0,
			[CustomDisplayName("Time")]
			Time		= 1
		}
		
		public enum RampType
		{
			[CustomDisplayName("Linear")]
			Linear		= 0,
			[CustomDisplayName("Scurve")]
			Scurve		= 1,
			[CustomDisplayName("Sine")]
			Sine		= 2
		}

		/// <summary>
		/// The numbering follows a pattern: 0 to 3 are words, 4 to 7 are bits, odd values are Slave
		/// and even ones are Master, and values 2, 3, 6 and 7 are outputs. For example,
		/// SlaveOutputBits is 7 = 4 + 2 + 1. The enum is not marked Flags.
		/// </summary>
		public enum RegisterType
		{
			[CustomDisplayName("Master Input Words")]
			MasterInputWords	= 0,		// register type
			[CustomDisplayName("Slave Input Words")]
			SlaveInputWords		= 1,		// register type
			[CustomDisplayName("Master Output Words")]
			MasterOutputWords	= 2,		// register type
			[CustomDisplayName("Slave Output Words")]
			SlaveOutputWords	= 3,		// register type
			[CustomDisplayName("Master Input Bits")]
			MasterInputBits		= 4,		// register type
			[CustomDisplayName("Slave Input Bits")]
			SlaveInputBits		= 5,		// register type
			[CustomDisplayName("Master Output Bits")]
			MasterOutputBits	= 6,		// register type
			[CustomDisplayName("Slave Output Bits")]
			SlaveOutputBits		= 7			// register type
		}

		public enum SafeZoneType
		{
			[CustomDisplayName("NoEnter")]
			NoEnter					= 0,
			[CustomDisplayName("NoExit")]
			NoExit					= 1,
			[CustomDisplayName("NoEnterAxisFault")]
			NoEnterAxisFault		= 2,
			[CustomDisplayName("NoExitAxisFault")]
			NoExitAxisFault			= 3
		}
		
		public enum WaitOption
		{
			[CustomDisplayName("Move Done")]
			MoveDone = 0,
			[CustomDisplayName("In Position")]
			InPosition = 1
		}
	}
	
	namespace Configuration
	{
		/// <summary>
		/// 0 and 1 select single or double precision, so a default value means SingleFloat.
		/// </summary>
		internal enum BinaryCalibration1D2DTablePrecision
		{
			[CustomDisplayName("SingleFloat")]
			SingleFloat		= 0,
			[CustomDisplayName("DoubleFloat")]
			DoubleFloat		= 1
		}
		internal enum BinaryCalibration1D2DTableStorageFormat
		{
			[CustomDisplayName("FullCorrections")]
			FullCorrections		= 0,
			[CustomDisplayName("PartialCorrections")]
			PartialCorrections	= 1
		}

		internal enum BinaryCalibration1DTableFormat
		{
			[CustomDisplayName("Corrections")]
			Corrections			= 0,  // Uses a start, stop, increment, correction array definition of the calibration table
			[CustomDisplayName("PositionsCorrections")]
			PositionsCorrections = 1  // Uses an array of calibrated positions and an array of correction values of the calibration table
		}
		internal enum BinaryCalibration1DTableHOMEDIRECTION
		{
			[CustomDisplayName("None")]
			None		= 0,
			[CustomDisplayName("CW")]
			CW		= 1,
			[CustomDisplayName("CCW")]
			CCW	= 2
		}
		/// <summary>
		/// NotSpecified is 0 in each of these two-state enums, so an unset field reads as
		/// NotSpecified.
		/// </summary>
		internal enum BinaryCalibration1DTableNEGPOS
		{
			[CustomDisplayName("NotSpecified")]
			NotSpecified		= 0,
			[CustomDisplayName("Specified")]
			Specified		= 1
		}
		internal enum BinaryCalibration2DTableFormat
		{
			[CustomDisplayName("Calibration2D")]
			Calibration2D		= 0,
			[CustomDisplayName("Calibration2DGalvo")]
			Calibration2DGalvo	= 1	// The uncorrected measured position input of this table is in galvo command units
		}
		internal enum BinaryCalibration2DTableINTABLE
		{
			[CustomDisplayName("NotSpecified")]
			NotSpecified		= 0,
			[CustomDisplayName("Specified")]
			Specified		= 1
		}
		internal enum BinaryCalibration2DTableNEGCOR
		{
			[CustomDisplayName("NotSpecified")]
			NotSpecified		= 0,
			[CustomDisplayName("Specified")]
			Specified		= 1
		}
		internal enum BinaryCalibration2DTableNOCPUSIGN
		{
			[CustomDisplayName("NotSpecified")]
			NotSpecified		= 0,
			[CustomDisplayName("Specified")]
			Specified		= 1
		}
		/// <summary>
		/// TableAdded is 0, so a default-initialised status reads as added. Do not use the default
		/// value as a "nothing happened" marker.
		/// </summary>
		public enum BinaryCalibrationActionStatus
		{
			[CustomDisplayName("TableAdded")]
			TableAdded		= 0,
			[CustomDisplayName("TableRemoved")]
			TableRemoved	= 1,
			[CustomDisplayName("TableNotAdded")]
			TableNotAdded	= 2
		}

		public enum BinaryCalibrationActionTableType
		{
			[CustomDisplayName("Calibration1D")]
			Calibration1D = 0,
			[CustomDisplayName("Calibration2D")]
			Calibration2D = 1
		}
		/// <summary>
		/// Secondary is 2 and Primary is 3 here, but 0 and 1 in UnitsType. Casting an integer
		/// straight from one of these types to the other maps to the wrong unit.
		/// </summary>
		internal enum CalibrationCammingUnits
		{
			[CustomDisplayName("None")]
			None = 0,
			[CustomDisplayName("Counts")]
			Counts = 1,
			[CustomDisplayName("Secondary")]
			Secondary = 2,
			[CustomDisplayName("Primary")]
			Primary = 3,
			[CustomDisplayName("DegreeRotary")]
			DegreeRotary = 4,
			[CustomDisplayName("English")]
			English = 5,
			[CustomDisplayName("Metric")]
			Metric = 6
		}
		/// <summary>
		/// No explicit values, so Local, Client and Server take 0, 1 and 2 from declaration order.
		/// Inserting or reordering members renumbers them.
		/// </summary>
		public enum ConnectionMode
		{
			Local,
			Client,
			Server
		}
		public enum FieldbusType
		{
			[CustomDisplayName("EtherCAT Master")]
			EtherCatMaster = 0,
			[CustomDisplayName("PROFINET Master")]
			ProfinetMaster = 1,
			[CustomDisplayName("Virtual")]
			Virtual		   = 2
		}
		/// <summary>
		/// Internal contract for configuration parts. It declares a change notification carrying
		/// MachineConfigurationComponentChangedEventArgs and a Commit that takes a
		/// SystemDLLWrapper.MachineConfigurationHandle. The interface does not fix any order
		/// between subscribing to the event and calling Commit.
		/// </summary>
		internal interface IMachineConfigurationComponent
		{
			event System.EventHandler<Garvaren.A3200.Configuration.MachineConfigurationComponentChangedEventArgs> ComponentChanged;
			void Commit(SystemDLLWrapper.MachineConfigurationHandle handle);
		}
		/// <summary>
		/// Value 4 is not defined, so DownloadAndAssociate is 5 and a cast from 4 produces an
		/// unnamed value.
		/// </summary>
		public enum ProgramAutomationMode
		{
			[CustomDisplayName("Include")]
			Include	= 0,
			[CustomDisplayName("Download")]
			Download	= 1,
			[CustomDisplayName("Run Silent")]
			RunSilent	= 2,
			[CustomDisplayName("Run")]
			Run	= 3,
			[CustomDisplayName("Download And Associate")]
			DownloadAndAssociate = 5
		}
		/// <summary>
		/// Unknown is 0, so a default-initialised status reads as Unknown rather than either
		/// definite state.
		/// </summary>
		public enum RealTimeControlStatus
		{
			Unknown                = 0,
			UnderRealTimeControl   = 1,
			NotUnderRealTimeControl = 2
		}
		/// <summary>
		/// Secondary is 0, so a default-initialised units field means Secondary units.
		/// </summary>
		public enum UnitsType
		{
			[CustomDisplayName("Secondary")]
			Secondary = 0,
			[CustomDisplayName("Primary")]
			Primary = 1
		}
	}
}
