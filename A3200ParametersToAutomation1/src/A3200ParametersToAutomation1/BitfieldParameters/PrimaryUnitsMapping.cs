namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bit 0 chooses between metric and English units.
	/// </summary>
	public class PrimaryUnitsMapping
	{
		/// <summary>
		/// Raw value for the PrimaryUnitsMapping parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Primary units mapping setup.
		/// </summary>
		public PrimaryUnitsMappingEnum PrimaryUnitsMappingValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (PrimaryUnitsMappingEnum)BitHelper.GetSection(RawValue, PrimaryUnitsMapping_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, PrimaryUnitsMapping_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in PrimaryUnitsMapping.
		/// </summary>
		public static uint RawValue_AllBits => PrimaryUnitsMapping_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the primaryUnitsMapping section of the PrimaryUnitsMapping bitfield.
		/// </summary>
		public static uint PrimaryUnitsMapping_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Primary units mapping setup.
		/// </summary>
		public enum PrimaryUnitsMappingEnum : uint
		{
			Metric = 0b0,
			English = 0b1,
			
		}

		#endregion
	}
}
