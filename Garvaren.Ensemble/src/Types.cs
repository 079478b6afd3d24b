/*
 * Declares the enums that name tasks, controller and amplifier models, axes, flash and plugin
 * operations, and command options, whose numbers are exchanged as plain ints. Most members have
 * explicit values. Where two enums describe similar choices their numbers do not always match, so
 * convert between them by name or by an explicit mapping, not by a cast.
 */
using System;
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble
{
	#region Ensemble

	/// <summary>
	/// Values run from 0 to 5: the library task is 0, the numbered tasks 1 to 4 match their values,
	/// and the auxiliary task is 5.
	/// </summary>
	public enum TaskId
	{
		[CustomDisplayNameAttribute("Library Task")]
		TLibrary = 0x0,
		[CustomDisplayNameAttribute("Task 1")]
		T01 = 0x1,
		[CustomDisplayNameAttribute("Task 2")]
		T02 = 0x2,
		[CustomDisplayNameAttribute("Task 3")]
		T03 = 0x3,
		[CustomDisplayNameAttribute("Task 4")]
		T04 = 0x4,
		[CustomDisplayNameAttribute("Auxiliary Task")]
		TAuxiliary = 0x5,
	}

	/// <summary>
	/// CP to QLab take implicit values 0 to 7. Eight is skipped, so QDe is 9, QL is 10 and QLe is
	/// 11.
	/// </summary>
	internal enum ControllerType
	{
		[CustomDisplayName("CP")]
		CP,
		[CustomDisplayName("MP")]
		MP,
		[CustomDisplayName("CL")]
		CL,
		[CustomDisplayName("HPE")]
		HPE,
		[CustomDisplayName("HLE")]
		HLE,
		[CustomDisplayName("Control")]
		Control,
		[CustomDisplayName("Lab")]
		Lab,
		[CustomDisplayName("QLab")]
		QLab,
		[CustomDisplayName("QDe")]
		QDe = 9,
		[CustomDisplayName("QL")]
		QL = 10,
		[CustomDisplayName("QLe")]
		QLe = 11
	}

	/// <summary>
	/// EnsembleMP and CL both equal 13. The value 13 cannot tell them apart, the two compare equal,
	/// and ToString returns only one of the names.
	/// </summary>
	internal enum AmplifierType
	{
		SoloistMP = 14,
		EnsembleMP = 13,
		CP = 15,
		CL = 13,
		HPE10 = 30,
		HPE20 = 29,
		HPE30 = 27,
		HPE102030Adjustable = 31,
		HPE50 = 20,
		HPE75 = 24,
		HPE100 = 28,
		HPE150 = 19,
		HLE10_80 = 21,
		HLE10_40 = 23,
		HLE20_40 = 22
	}

	public enum ServoRateParameter
	{
		// Order is used be the firmware and cannot be changed.
		[CustomDisplayName("One kHz")]
		OnekHz = 0,
		[CustomDisplayName("Two kHz")]
		TwokHz = 1,
		[CustomDisplayName("Four kHz")]
		FourkHz = 2,
		[CustomDisplayName("Five kHz")]
		FivekHz = 3,
		[CustomDisplayName("Ten kHz")]
		TenkHz = 4,
		[CustomDisplayName("Twenty kHz")]
		TwentykHz = 5
	}

	/// <summary>
	/// Bit n selects axis n. All is 0x3FF, the ten bits A0 to A9, and A0 | A3 is 0x09.
	/// </summary>
	[Flags]
	public enum AxisMask : int
	{
		None = 0x00,
		A0 = 0x01,
		A1 = 0x02,
		A2 = 0x04,
		A3 = 0x08,
		A4 = 0x10,
		A5 = 0x20,
		A6 = 0x40,
		A7 = 0x80,
		A8 = 0x100,
		A9 = 0x200,
		All = 0x3FF,
	}

	/// <summary>
	/// Values are implicit, 0 to 4 in declaration order, so inserting a member renumbers every
	/// member after it.
	/// </summary>
	internal enum ControllerTask
	{
		[CustomDisplayName("Task0")]
		Task0,
		[CustomDisplayName("Task1")]
		Task1,
		[CustomDisplayName("Task2")]
		Task2,
		[CustomDisplayName("Task3")]
		Task3,
		[CustomDisplayName("Task4")]
		Task4
	}

	/// <summary>
	/// None is 0 and the operations run from 1 to 13.
	/// </summary>
	internal enum ProgressType
	{
		[CustomDisplayName("None")]
		None = 0,
		[CustomDisplayName("SendFile")]
		SendFile = 1,
		[CustomDisplayName("GetFile")]
		GetFile = 2,
		[CustomDisplayName("GetDir")]
		GetDir = 3,
		[CustomDisplayName("LoadProg")]
		LoadProg = 4,
		[CustomDisplayName("Scope")]
		Scope = 5,
		[CustomDisplayName("FirmLoad")]
		FirmLoad = 6,
		[CustomDisplayName("FirmBurn")]
		FirmBurn = 7,
		[CustomDisplayName("RegisterRetrieve")]
		RegisterRetrieve = 8,
		[CustomDisplayName("RegisterSend")]
		RegisterSend = 9,
		[CustomDisplayName("FlashConfigRead")]
		FlashConfigRead = 10,
		[CustomDisplayName("FlashConfigWrite")]
		FlashConfigWrite = 11,
		[CustomDisplayName("FlashConfigRetrieve")]
		FlashConfigRetrieve = 12,
		[CustomDisplayName("FlashConfigCommit")]
		FlashConfigCommit = 13
	}

	internal enum CallbackType
	{

		[CustomDisplayName("Print")]
		Print = 0,
		[CustomDisplayName("Input")]
		Input = 1
	}

	/// <summary>
	/// Starts at 1, so 0, the default of an unset field, has no name.
	/// </summary>
	internal enum FlashMode
	{
		[CustomDisplayName("Erase")]
		Erase = 1,
		[CustomDisplayName("Save")]
		Save = 2,
		[CustomDisplayName("Read")]
		Read = 3,
		[CustomDisplayName("Write")]
		Write = 4
	}

	/// <summary>
	/// Also starts at 1, so an unset value of 0 matches no member.
	/// </summary>
	internal enum FlashType
	{
		[CustomDisplayName("Integer")]
		Integer = 1,
		[CustomDisplayName("Float")]
		Float = 2,
		[CustomDisplayName("Long")]
		Long = 3,
		[CustomDisplayName("Double")]
		Double = 4
	}

	/// <summary>
	/// None is 2, so the default value 0 reads as Debug, not None.
	/// </summary>
	internal enum PluginAccessType
	{
		[CustomDisplayName("Debug")]
		Debug = 0,
		[CustomDisplayName("Custom")]
		Custom = 1,
		[CustomDisplayName("None")]
		None = 2
	}

	internal enum PluginMode
	{
		[CustomDisplayName("Load")]
		Load = 0,
		[CustomDisplayName("EnableScan")]
		EnableScan = 1,
		[CustomDisplayName("DisableScan")]
		DisableScan = 2
	}

	internal enum ResultFormat
	{
		[CustomDisplayName("DataOnly")]
		DataOnly = 0,
		[CustomDisplayName("DataWithLabels")]
		DataWithLabels = 1
	}
	#endregion Ensemble

	namespace Commands
	{
		/// <summary>
		/// MoveDone is 1 here and in WaitOption, but in-position is 2 here and 0 there. Casting
		/// WaitOption.InPosition to this type therefore gives NoWait.
		/// </summary>
		public enum WaitType
		{
			[CustomDisplayName("No Wait")]
			NoWait = 0,
			[CustomDisplayName("Move Done")]
			MoveDone = 1,
			[CustomDisplayName("In Position")]
			InPos = 2
		}

		public enum RampMode
		{
			[CustomDisplayName("Dist")]
			Dist = 0,
			[CustomDisplayName("Rate")]
			Rate = 1,
			[CustomDisplayName("Time")]
			Time = 2
		}

		public enum RampType
		{
			[CustomDisplayName("Linear")]
			Linear = 0,
			[CustomDisplayName("Scurve")]
			Scurve = 1,
			[CustomDisplayName("Sine")]
			Sine = 2
		}

		public enum PsoMode
		{
			[CustomDisplayName("Reset")]
			Reset = 0,
			[CustomDisplayName("Off")]
			Off = 1,
			[CustomDisplayName("Arm")]
			Arm = 2,
			[CustomDisplayName("Fire")]
			Fire = 3,
			[CustomDisplayName("On")]
			On = 4,
			[CustomDisplayName("Fire Continuous")]
			FireContinuous = 5
		}

		/// <summary>
		/// Values are implicit: Off is 0 and On is 1.
		/// </summary>
		public enum OnOff
		{
			[CustomDisplayName("Off")]
			Off,
			[CustomDisplayName("On")]
			On
		}

		public enum WaitOption
		{
			[CustomDisplayNameAttribute("In Position")]
			InPosition = 0,
			[CustomDisplayNameAttribute("Move Done")]
			MoveDone = 1
		}

		/// <summary>
		/// These are bits, so 3 means data is pending in both the transmitter and the receiver.
		/// </summary>
		[Flags]
		public enum EthernetStatus
		{
			[CustomDisplayName("Data In Transmitter")]
			DataInTransmitter = 1,
			[CustomDisplayName("Data In Receiver")]
			DataInReceiver = 2,
		}

		/// <summary>
		/// Values run from 0 to 12, then 13 is skipped, so Plane is 14.
		/// </summary>
		public enum ModeType
		{
			[CustomDisplayName("Motion Mode")]
			MotionMode = 0,
			[CustomDisplayName("Wait Mode")]
			WaitMode = 1,
			[CustomDisplayName("Ramp Mode")]
			RampMode = 2,
			[CustomDisplayName("Velocity Mode")]
			VelocityMode = 3,
			[CustomDisplayName("Scurve Value")]
			ScurveValue = 4,
			[CustomDisplayName("Time Scale Value")]
			TimeScaleValue = 5,
			[CustomDisplayName("Default Velocity Value")]
			DefaultVelocityValue = 6,
			[CustomDisplayName("Accel Rate Value")]
			AccelRateValue = 7,
			[CustomDisplayName("Accel Time Value")]
			AccelTimeValue = 8,
			[CustomDisplayName("Accel Dist Value")]
			AccelDistValue = 9,
			[CustomDisplayName("Decel Rate Value")]
			DecelRateValue = 10,
			[CustomDisplayName("Decel Time Value")]
			DecelTimeValue = 11,
			[CustomDisplayName("Decel Dist Value")]
			DecelDistValue = 12,
			[CustomDisplayName("Plane")]
			Plane = 14
		}

		public enum LoopTransmissionMode
		{
			[CustomDisplayName("Off")]
			Off = 0,
			[CustomDisplayName("Sinusoid")]
			Sinusoid = 1,
			[CustomDisplayName("Sinusoid Gantry")]
			SinusoidGantry = 2,
			[CustomDisplayName("White Noise")]
			WhiteNoise = 3,
			[CustomDisplayName("White Noise Gantry")]
			WhiteNoiseGantry = 4
		}

		public enum LoopTransmissionType
		{
			[CustomDisplayName("Open Loop")]
			OpenLoop = 0,
			[CustomDisplayName("Closed Loop")]
			ClosedLoop = 1,
			[CustomDisplayName("Current Loop")]
			CurrentLoop = 2,
			[CustomDisplayName("AF Open Loop")]
			AFOpenLoop = 3,
			[CustomDisplayName("AF Closed Loop")]
			AFClosedLoop = 4
		}

		/// <summary>
		/// GlobalIntegers is 1 here and 0 in RegisterType, and GlobalDoubles is 2 here and 1 there.
		/// A cast between the two enums therefore changes the meaning.
		/// </summary>
		public enum Semaphores
		{
			[CustomDisplayName("Modbus Registers")]
			ModbusRegisters = 0,
			[CustomDisplayName("Global Integers")]
			GlobalIntegers = 1,
			[CustomDisplayName("Global Doubles")]
			GlobalDoubles = 2
		}

		/// <summary>
		/// Values are consecutive from 0 to 14, with the Modbus master kinds before the Modbus
		/// slave kinds.
		/// </summary>
		public enum RegisterType
		{
			[CustomDisplayName("GlobalIntegers")]
			GlobalIntegers = 0,
			[CustomDisplayName("GlobalDoubles")]
			GlobalDoubles = 1,
			[CustomDisplayName("ConversionRegisters")]
			ConversionRegisters = 2,
			[CustomDisplayName("ModbusMasterInputWords")]
			ModbusMasterInputWords = 3,
			[CustomDisplayName("ModbusMasterOutputWords")]
			ModbusMasterOutputWords = 4,
			[CustomDisplayName("ModbusMasterInputBits")]
			ModbusMasterInputBits = 5,
			[CustomDisplayName("ModbusMasterOutputBits")]
			ModbusMasterOutputBits = 6,
			[CustomDisplayName("ModbusMasterStatusWords")]
			ModbusMasterStatusWords = 7,
			[CustomDisplayName("ModbusMasterStatusBits")]
			ModbusMasterStatusBits = 8,
			[CustomDisplayName("ModbusMasterVirtualInputs")]
			ModbusMasterVirtualInputs = 9,
			[CustomDisplayName("ModbusMasterVirtualOutputs")]
			ModbusMasterVirtualOutputs = 10,
			[CustomDisplayName("ModbusSlaveInputWords")]
			ModbusSlaveInputWords = 11,
			[CustomDisplayName("ModbusSlaveOutputWords")]
			ModbusSlaveOutputWords = 12,
			[CustomDisplayName("ModbusSlaveInputBits")]
			ModbusSlaveInputBits = 13,
			[CustomDisplayName("ModbusSlaveOutputBits")]
			ModbusSlaveOutputBits = 14
		}
	}
}
