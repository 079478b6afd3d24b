using System;

namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Wraps the raw AsciiInterfaceSetup word; only bit 2 and bit 16 are exposed, and every other
	/// bit is kept as it is in RawValue.
	/// </summary>
	public class AsciiInterfaceSetup
	{
		/// <summary>
		/// Raw value for the AsciiInterfaceSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// ASCII Interface Options
		/// </summary>
		public ASCIIInterfaceOptions ASCIIInterfaceOptionsFlags
		{
			// The masked section is returned unshifted, so Enabled reads as 0b100 and not 1.
			get { return (ASCIIInterfaceOptions)BitHelper.GetSection(RawValue, ASCIIInterfaceOptions_AllBits); }
			// Only the option bit is replaced; the AdvancedOptions bit and any unmapped bits stay
			// untouched.
			set { RawValue = BitHelper.SetSection(RawValue, ASCIIInterfaceOptions_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Advanced options.
		/// </summary>
		public AdvancedOptions AdvancedOptionsFlags
		{
			// The flag stays at bit 16 when it is read back, which is 0x10000 and not 1.
			get { return (AdvancedOptions)BitHelper.GetSection(RawValue, AdvancedOptions_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, AdvancedOptions_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in AsciiInterfaceSetup.
		/// </summary>
		public static uint RawValue_AllBits => ASCIIInterfaceOptions_AllBits | AdvancedOptions_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the asciiInterfaceOptions section of the AsciiInterfaceSetup bitfield.
		/// </summary>
		public static uint ASCIIInterfaceOptions_AllBits => 0b100u;
		
		/// <summary>
		/// Bitmask for the advancedOptions section of the AsciiInterfaceSetup bitfield.
		/// </summary>
		public static uint AdvancedOptions_AllBits => 0b00000000000000010000000000000000u;

		#region Enumerations
		
		/// <summary>
		/// ASCII Interface Options
		/// </summary>
		[Flags]
		public enum ASCIIInterfaceOptions : uint
		{
			Enabled = 0b100,
			
		}

		/// <summary>
		/// Advanced options.
		/// </summary>
		[Flags]
		public enum AdvancedOptions : uint
		{
			/// <summary>
			/// Equal to AdvancedOptions_AllBits, so the value keeps its bit position in the raw
			/// word.
			/// </summary>
			AlwaysSendEOS = 0b00000000000000010000000000000000,
			
		}

		#endregion
	}
}
