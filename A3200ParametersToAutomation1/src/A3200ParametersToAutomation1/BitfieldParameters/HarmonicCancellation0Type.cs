namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bits 0 and 1 hold the input type; any bits above them are not touched by InputTypeValue.
	/// </summary>
	public class HarmonicCancellation0Type
	{
		/// <summary>
		/// Raw value for the HarmonicCancellation0Type parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Harmonic cancellation input type.
		/// </summary>
		public InputType InputTypeValue
		{
			// Raw value 0b11 has no named member and comes back as an unnamed InputType value.
			get { return (InputType)BitHelper.GetSection(RawValue, InputType_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, InputType_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in HarmonicCancellation0Type.
		/// </summary>
		public static uint RawValue_AllBits => InputType_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the inputType section of the HarmonicCancellation0Type bitfield.
		/// </summary>
		public static uint InputType_AllBits => 0b11u;

		#region Enumerations
		
		/// <summary>
		/// Harmonic cancellation input type.
		/// </summary>
		public enum InputType : uint
		{
			/// <summary>
			/// Zero is a real choice here, so a cleared field reads as Frequency.
			/// </summary>
			Frequency = 0b00,
			PositionFeedback = 0b01,
			AuxiliaryFeedback = 0b10,
			
		}

		#endregion
	}
}
