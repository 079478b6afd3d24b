using System;

namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Each analog input has its own section. Inputs 0 and 1 have two filter bits each, while
	/// inputs 2 and 3 have one bit each, at bit 4 and bit 6.
	/// </summary>
	public class AnalogFilterSetup
	{
		/// <summary>
		/// Raw value for the AnalogFilterSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Analog Input0 filter selections.
		/// </summary>
		public Input0Filters Input0FiltersFlags
		{
			// Bits 0 and 1. Both filters can be enabled at once.
			get { return (Input0Filters)BitHelper.GetSection(RawValue, Input0Filters_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, Input0Filters_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Analog Input1 filter selections.
		/// </summary>
		public Input1Filters Input1FiltersFlags
		{
			// Bits 2 and 3. The values are not shifted, so Filter0Enabled reads as 4 and not 1.
			get { return (Input1Filters)BitHelper.GetSection(RawValue, Input1Filters_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, Input1Filters_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Analog Input2 filter selection.
		/// </summary>
		public Input2Filter Input2FilterFlags
		{
			// Bit 4. Bit 5 is not in any mask.
			get { return (Input2Filter)BitHelper.GetSection(RawValue, Input2Filter_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, Input2Filter_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Analog Input3 filter selection.
		/// </summary>
		public Input3Filter Input3FilterFlags
		{
			// Bit 6.
			get { return (Input3Filter)BitHelper.GetSection(RawValue, Input3Filter_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, Input3Filter_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in AnalogFilterSetup.
		/// </summary>
		public static uint RawValue_AllBits => Input0Filters_AllBits | Input1Filters_AllBits | Input2Filter_AllBits | Input3Filter_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the input0Filters section of the AnalogFilterSetup bitfield.
		/// </summary>
		public static uint Input0Filters_AllBits => 0b00000000000000000000000000000011u;
		
		/// <summary>
		/// Bitmask for the input1Filters section of the AnalogFilterSetup bitfield.
		/// </summary>
		public static uint Input1Filters_AllBits => 0b00000000000000000000000000001100u;
		
		/// <summary>
		/// Bitmask for the input2Filter section of the AnalogFilterSetup bitfield.
		/// </summary>
		public static uint Input2Filter_AllBits => 0b00000000000000000000000000010000u;
		
		/// <summary>
		/// Bitmask for the input3Filter section of the AnalogFilterSetup bitfield.
		/// </summary>
		public static uint Input3Filter_AllBits => 0b00000000000000000000000001000000u;

		#region Enumerations
		
		/// <summary>
		/// Analog Input0 filter selections.
		/// </summary>
		[Flags]
		public enum Input0Filters : uint
		{
			Filter0Enabled = 0b00000000000000000000000000000001,
			Filter1Enabled = 0b00000000000000000000000000000010,
			
		}

		/// <summary>
		/// Analog Input1 filter selections.
		/// </summary>
		[Flags]
		public enum Input1Filters : uint
		{
			/// <summary>
			/// Same filter names as Input0Filters, but at bits 2 and 3. Values from the two enums
			/// must not be mixed.
			/// </summary>
			Filter0Enabled = 0b00000000000000000000000000000100,
			Filter1Enabled = 0b00000000000000000000000000001000,
			
		}

		/// <summary>
		/// Analog Input2 filter selection.
		/// </summary>
		[Flags]
		public enum Input2Filter : uint
		{
			Fixed250HzLowPass = 0b00000000000000000000000000010000,
			
		}

		/// <summary>
		/// Analog Input3 filter selection.
		/// </summary>
		[Flags]
		public enum Input3Filter : uint
		{
			Fixed250HzLowPass = 0b00000000000000000000000001000000,
			
		}

		#endregion
	}
}
