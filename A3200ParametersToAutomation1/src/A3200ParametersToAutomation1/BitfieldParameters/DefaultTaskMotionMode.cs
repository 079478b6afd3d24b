namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bits 0 and 1 select the default move type for tasks. All four values have a name.
	/// </summary>
	public class DefaultTaskMotionMode
	{
		/// <summary>
		/// Raw value for the DefaultTaskMotionMode parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Default motion type for task moves.
		/// </summary>
		public MotionMode MotionModeValue
		{
			// Every 2-bit value maps to one of the four named G-code modes.
			get { return (MotionMode)BitHelper.GetSection(RawValue, MotionMode_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, MotionMode_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in DefaultTaskMotionMode.
		/// </summary>
		public static uint RawValue_AllBits => MotionMode_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the motionMode section of the DefaultTaskMotionMode bitfield.
		/// </summary>
		public static uint MotionMode_AllBits => 0b11u;

		#region Enumerations
		
		/// <summary>
		/// Default motion type for task moves.
		/// </summary>
		public enum MotionMode : uint
		{
			RapidG0 = 0b00,
			LinearG1 = 0b01,
			CWCircleG2 = 0b10,
			CCWCircleG3 = 0b11,
			
		}

		#endregion
	}
}
