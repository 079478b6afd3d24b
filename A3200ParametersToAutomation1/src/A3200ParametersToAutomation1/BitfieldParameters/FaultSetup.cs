namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Six one-bit sections in bits 0 to 5. Each one is a separate polarity or behavior switch.
	/// </summary>
	public class FaultSetup
	{
		/// <summary>
		/// Raw value for the FaultSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Feedback Fault Reporting
		/// </summary>
		public FeedbackFaultReporting FeedbackFaultReportingValue
		{
			// Bit 0: when clear, feedback faults are reported only while enabled; when set, they
			// are always reported.
			get { return (FeedbackFaultReporting)BitHelper.GetSection(RawValue, FeedbackFaultReporting_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, FeedbackFaultReporting_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Motor thermistor polarity select.
		/// </summary>
		public MotorThermistorPolarity MotorThermistorPolarityValue
		{
			// Bit 1: selects which level of the motor thermistor signal counts as a fault.
			get { return (MotorThermistorPolarity)BitHelper.GetSection(RawValue, MotorThermistorPolarity_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, MotorThermistorPolarity_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Amplifier fault polarity select.
		/// </summary>
		public AmplifierFaultPolarity AmplifierFaultPolarityValue
		{
			// Bit 2. For this section a cleared bit means ActiveHigh, which is the opposite of the
			// other polarity sections.
			get { return (AmplifierFaultPolarity)BitHelper.GetSection(RawValue, AmplifierFaultPolarity_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, AmplifierFaultPolarity_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Encoder fault polarity select.
		/// </summary>
		public EncoderFaultPolarity EncoderFaultPolarityValue
		{
			// Bit 3: a cleared bit means ActiveLow.
			get { return (EncoderFaultPolarity)BitHelper.GetSection(RawValue, EncoderFaultPolarity_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, EncoderFaultPolarity_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// External Fault Polarity
		/// </summary>
		public ExternalFaultPolarity ExternalFaultPolarityValue
		{
			// Bit 4: a cleared bit means ActiveLow.
			get { return (ExternalFaultPolarity)BitHelper.GetSection(RawValue, ExternalFaultPolarity_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, ExternalFaultPolarity_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Fault outputs
		/// </summary>
		public FaultOutputs FaultOutputsValue
		{
			// Bit 5 controls how fault outputs are cleared.
			get { return (FaultOutputs)BitHelper.GetSection(RawValue, FaultOutputs_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, FaultOutputs_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in FaultSetup.
		/// </summary>
		public static uint RawValue_AllBits => FeedbackFaultReporting_AllBits | MotorThermistorPolarity_AllBits | AmplifierFaultPolarity_AllBits | EncoderFaultPolarity_AllBits | ExternalFaultPolarity_AllBits | FaultOutputs_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the feedbackFaultReporting section of the FaultSetup bitfield.
		/// </summary>
		public static uint FeedbackFaultReporting_AllBits => 0b00000000000000000000000000000001u;
		
		/// <summary>
		/// Bitmask for the motorThermistorPolarity section of the FaultSetup bitfield.
		/// </summary>
		public static uint MotorThermistorPolarity_AllBits => 0b00000000000000000000000000000010u;
		
		/// <summary>
		/// Bitmask for the amplifierFaultPolarity section of the FaultSetup bitfield.
		/// </summary>
		public static uint AmplifierFaultPolarity_AllBits => 0b00000000000000000000000000000100u;
		
		/// <summary>
		/// Bitmask for the encoderFaultPolarity section of the FaultSetup bitfield.
		/// </summary>
		public static uint EncoderFaultPolarity_AllBits => 0b00000000000000000000000000001000u;
		
		/// <summary>
		/// Bitmask for the externalFaultPolarity section of the FaultSetup bitfield.
		/// </summary>
		public static uint ExternalFaultPolarity_AllBits => 0b00000000000000000000000000010000u;
		
		/// <summary>
		/// Bitmask for the faultOutputs section of the FaultSetup bitfield.
		/// </summary>
		public static uint FaultOutputs_AllBits => 0b00000000000000000000000000100000u;

		#region Enumerations
		
		/// <summary>
		/// Amplifier fault polarity select.
		/// </summary>
		public enum AmplifierFaultPolarity : uint
		{
			/// <summary>
			/// Unlike EncoderFaultPolarity, ExternalFaultPolarity and MotorThermistorPolarity, here
			/// zero means ActiveHigh, so the same raw bit reads with the opposite meaning.
			/// </summary>
			ActiveHigh = 0b000000000000000000000000000,
			ActiveLow = 0b0000000000000000000000000000100,
			
		}

		/// <summary>
		/// Encoder fault polarity select.
		/// </summary>
		public enum EncoderFaultPolarity : uint
		{
			ActiveLow = 0b0000000000000000000000000000000,
			ActiveHigh = 0b0000000000000000000000000001000,
			
		}

		/// <summary>
		/// External Fault Polarity
		/// </summary>
		public enum ExternalFaultPolarity : uint
		{
			ActiveLow = 0b0000000000000000000000000000000,
			ActiveHigh = 0b0000000000000000000000000010000,
			
		}

		/// <summary>
		/// Fault outputs
		/// </summary>
		public enum FaultOutputs : uint
		{
			ClearedbyFaultAcknowledge = 0b000000000000000000000000000000,
			/// <summary>
			/// Even with the extra leading zeros, this is bit 5 (0x20).
			/// </summary>
			ManuallyCleared = 0b0000000000000000000000000000000100000,
			
		}

		/// <summary>
		/// Feedback Fault Reporting
		/// </summary>
		public enum FeedbackFaultReporting : uint
		{
			OnlyWhenEnabled = 0b0000000000000000000000000000000,
			Always = 0b0000000000000000000000000000001,
			
		}

		/// <summary>
		/// Motor thermistor polarity select.
		/// </summary>
		public enum MotorThermistorPolarity : uint
		{
			ActiveLow = 0b000000000000000000000000000000,
			ActiveHigh = 0b0000000000000000000000000000010,
			
		}

		#endregion
	}
}
