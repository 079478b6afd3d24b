namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Six unrelated sections share one word. Each enum value keeps its bit position, so the
	/// getters return values that are not shifted down.
	/// </summary>
	public class FeedbackSetup
	{
		/// <summary>
		/// Raw value for the FeedbackSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Primary feedback direction.
		/// </summary>
		public PrimaryFeedbackDirection PrimaryFeedbackDirectionValue
		{
			// Returns either 0 or 0x200 (bit 9).
			get { return (PrimaryFeedbackDirection)BitHelper.GetSection(RawValue, PrimaryFeedbackDirection_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, PrimaryFeedbackDirection_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Auxiliary feedback direction.
		/// </summary>
		public AuxiliaryFeedbackDirection AuxiliaryFeedbackDirectionValue
		{
			// Returns either 0 or 0x400 (bit 10).
			get { return (AuxiliaryFeedbackDirection)BitHelper.GetSection(RawValue, AuxiliaryFeedbackDirection_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, AuxiliaryFeedbackDirection_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// SI4 encoder inputs.
		/// </summary>
		public SI4EncoderInputs SI4EncoderInputsValue
		{
			// Returns either 0 or 0x20 (bit 5).
			get { return (SI4EncoderInputs)BitHelper.GetSection(RawValue, SI4EncoderInputs_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, SI4EncoderInputs_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Feedback averaging select.
		/// </summary>
		public FeedbackAveraging FeedbackAveragingValue
		{
			// Returns either 0 or 0x2000 (bit 13).
			get { return (FeedbackAveraging)BitHelper.GetSection(RawValue, FeedbackAveraging_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, FeedbackAveraging_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Auxiliary encoder marker function select.
		/// </summary>
		public AuxiliaryMarkerFunction AuxiliaryMarkerFunctionValue
		{
			// Returns either 0 or 0x8000 (bit 15).
			get { return (AuxiliaryMarkerFunction)BitHelper.GetSection(RawValue, AuxiliaryMarkerFunction_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, AuxiliaryMarkerFunction_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Inhibit feed-forward input select.
		/// </summary>
		public IFOVInput IFOVInputValue
		{
			// Three bits, 16 to 18, are read as one unit. Values 5, 6 and 7 inside that field have
			// no member.
			get { return (IFOVInput)BitHelper.GetSection(RawValue, IFOVInput_AllBits); }
			// Writing a value clears all three IFOV bits first, so a value from an earlier choice
			// cannot stay mixed in.
			set { RawValue = BitHelper.SetSection(RawValue, IFOVInput_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in FeedbackSetup.
		/// </summary>
		public static uint RawValue_AllBits => PrimaryFeedbackDirection_AllBits | AuxiliaryFeedbackDirection_AllBits | SI4EncoderInputs_AllBits | FeedbackAveraging_AllBits | AuxiliaryMarkerFunction_AllBits | IFOVInput_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the primaryFeedbackDirection section of the FeedbackSetup bitfield.
		/// </summary>
		public static uint PrimaryFeedbackDirection_AllBits => 0b00000000000000000000001000000000u;
		
		/// <summary>
		/// Bitmask for the auxiliaryFeedbackDirection section of the FeedbackSetup bitfield.
		/// </summary>
		public static uint AuxiliaryFeedbackDirection_AllBits => 0b00000000000000000000010000000000u;
		
		/// <summary>
		/// Bitmask for the si4EncoderInputs section of the FeedbackSetup bitfield.
		/// </summary>
		public static uint SI4EncoderInputs_AllBits => 0b00000000000000000000000000100000u;
		
		/// <summary>
		/// Bitmask for the feedbackAveraging section of the FeedbackSetup bitfield.
		/// </summary>
		public static uint FeedbackAveraging_AllBits => 0b00000000000000000010000000000000u;
		
		/// <summary>
		/// Bitmask for the auxiliaryMarkerFunction section of the FeedbackSetup bitfield.
		/// </summary>
		public static uint AuxiliaryMarkerFunction_AllBits => 0b00000000000000001000000000000000u;
		
		/// <summary>
		/// Bitmask for the iFOVInput section of the FeedbackSetup bitfield.
		/// </summary>
		public static uint IFOVInput_AllBits => 0b00000000000001110000000000000000u;

		#region Enumerations
		
		/// <summary>
		/// Auxiliary feedback direction.
		/// </summary>
		public enum AuxiliaryFeedbackDirection : uint
		{
			Normal = 0b0000000,
			/// <summary>
			/// Bit 10, the same as AuxiliaryFeedbackDirection_AllBits.
			/// </summary>
			Inverted = 0b0000000000000000000010000000000,
			
		}

		/// <summary>
		/// Auxiliary encoder marker function select.
		/// </summary>
		public enum AuxiliaryMarkerFunction : uint
		{
			AuxiliaryMarkerInput = 0b0000000000000000,
			/// <summary>
			/// Bit 15, the same as AuxiliaryMarkerFunction_AllBits.
			/// </summary>
			PSOOutput = 0b0000000000000001000000000000000,
			
		}

		/// <summary>
		/// Feedback averaging select.
		/// </summary>
		public enum FeedbackAveraging : uint
		{
			Disabled = 0b0000000000000,
			/// <summary>
			/// Bit 13, the same as FeedbackAveraging_AllBits.
			/// </summary>
			Enabled = 0b0000000000000010000000000000,
			
		}

		/// <summary>
		/// Inhibit feed-forward input select.
		/// </summary>
		public enum IFOVInput : uint
		{
			Default = 0b0000000000,
			/// <summary>
			/// Within bits 16 to 18 these are counts, not flags. For example, SYNCPortA is 3
			/// &lt;&lt; 16, the two lower bits together.
			/// </summary>
			AuxiliaryEncoder1 = 0b00000000000000010000000000000000,
			AuxiliaryEncoder2 = 0b00000000000000100000000000000000,
			SYNCPortA = 0b00000000000000110000000000000000,
			SYNCPortB = 0b00000000000001000000000000000000,
			
		}

		/// <summary>
		/// Primary feedback direction.
		/// </summary>
		public enum PrimaryFeedbackDirection : uint
		{
			Normal = 0b0000000,
			/// <summary>
			/// Bit 9, the same as PrimaryFeedbackDirection_AllBits.
			/// </summary>
			Inverted = 0b0000000000000000000001000000000,
			
		}

		/// <summary>
		/// SI4 encoder inputs.
		/// </summary>
		public enum SI4EncoderInputs : uint
		{
			Differential = 0b000000,
			/// <summary>
			/// Bit 5, the same as SI4EncoderInputs_AllBits.
			/// </summary>
			SingleEnded = 0b0000000000000000000000000100000,
			
		}

		#endregion
	}
}
