namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bit 0 chooses between incremental and absolute targets for task moves.
	/// </summary>
	public class DefaultTaskTargetMode
	{
		/// <summary>
		/// Raw value for the DefaultTaskTargetMode parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Default target mode for task moves.
		/// </summary>
		public TargetMode TargetModeValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (TargetMode)BitHelper.GetSection(RawValue, TargetMode_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, TargetMode_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in DefaultTaskTargetMode.
		/// </summary>
		public static uint RawValue_AllBits => TargetMode_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the targetMode section of the DefaultTaskTargetMode bitfield.
		/// </summary>
		public static uint TargetMode_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Default target mode for task moves.
		/// </summary>
		public enum TargetMode : uint
		{
			Incremental = 0b0,
			Absolute = 0b1,
			
		}

		#endregion
	}
}
