namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bit 0 turns the command shaper on or off.
	/// </summary>
	public class CommandShaperSetup
	{
		/// <summary>
		/// Raw value for the CommandShaperSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// CommandShaperSetup Value
		/// </summary>
		public Value ValueValue
		{
			// The property is named ValueValue because the enum is already called Value.
			get { return (Value)BitHelper.GetSection(RawValue, Value_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, Value_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in CommandShaperSetup.
		/// </summary>
		public static uint RawValue_AllBits => Value_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the value section of the CommandShaperSetup bitfield.
		/// </summary>
		public static uint Value_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// CommandShaperSetup Value
		/// </summary>
		public enum Value : uint
		{
			Disabled = 0b0,
			Enabled = 0b1,
			
		}

		#endregion
	}
}
