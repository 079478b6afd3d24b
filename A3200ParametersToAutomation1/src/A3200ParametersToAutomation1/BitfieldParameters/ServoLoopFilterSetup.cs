using System;

namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bits 0 to 15 are independent enable flags for filters 0 to 15. The upper 16 bits are outside
	/// the mask and stay untouched.
	/// </summary>
	public class ServoLoopFilterSetup
	{
		/// <summary>
		/// Raw value for the ServoLoopFilterSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Filter Enables
		/// </summary>
		public FilterEnables FilterEnablesFlags
		{
			// The flags can be combined. For example, a raw value of 0x8001 reads as filter 0
			// together with filter 15.
			get { return (FilterEnables)BitHelper.GetSection(RawValue, FilterEnables_AllBits); }
			// Setting the flags replaces all 16 filter bits at once, so any filter whose flag is
			// not in the value is turned off.
			set { RawValue = BitHelper.SetSection(RawValue, FilterEnables_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in ServoLoopFilterSetup.
		/// </summary>
		public static uint RawValue_AllBits => FilterEnables_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the filterEnables section of the ServoLoopFilterSetup bitfield.
		/// </summary>
		public static uint FilterEnables_AllBits => 0b00000000000000001111111111111111u;

		#region Enumerations
		
		/// <summary>
		/// Filter Enables
		/// </summary>
		[Flags]
		public enum FilterEnables : uint
		{
			/// <summary>
			/// The bit number matches the filter index: filter n is 1 &lt;&lt; n.
			/// </summary>
			ServoLoopFilter0Enabled = 0b00000000000000000000000000000001,
			ServoLoopFilter1Enabled = 0b00000000000000000000000000000010,
			ServoLoopFilter2Enabled = 0b00000000000000000000000000000100,
			ServoLoopFilter3Enabled = 0b00000000000000000000000000001000,
			ServoLoopFilter4Enabled = 0b00000000000000000000000000010000,
			ServoLoopFilter5Enabled = 0b00000000000000000000000000100000,
			ServoLoopFilter6Enabled = 0b00000000000000000000000001000000,
			ServoLoopFilter7Enabled = 0b00000000000000000000000010000000,
			ServoLoopFilter8Enabled = 0b00000000000000000000000100000000,
			ServoLoopFilter9Enabled = 0b00000000000000000000001000000000,
			ServoLoopFilter10Enabled = 0b00000000000000000000010000000000,
			ServoLoopFilter11Enabled = 0b00000000000000000000100000000000,
			ServoLoopFilter12Enabled = 0b00000000000000000001000000000000,
			ServoLoopFilter13Enabled = 0b00000000000000000010000000000000,
			ServoLoopFilter14Enabled = 0b00000000000000000100000000000000,
			ServoLoopFilter15Enabled = 0b00000000000000001000000000000000,
			
		}

		#endregion
	}
}
