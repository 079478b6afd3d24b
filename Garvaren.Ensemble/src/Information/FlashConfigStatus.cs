using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Garvaren.Ensemble.Information
{
	/// <summary>
	/// Defines values for the FlashConfigStatus item (flashconfigstatus) defined in "The Ensemble Programming Language" (dynamic.htm#Dyn_FlashConfigStatus).
	/// </summary>
	public class FlashConfigStatus
	{
		#region Private

		/// <summary>
		/// This holds the flash status word. Three low bits are named. Other bits pass through the
		/// properties unchanged.
		/// </summary>
		private int integerValue;

		/// <summary>
		/// Defines bit values.
		/// </summary>
		/// <remarks>
		/// Do NOT change the member names. If necessary, change the description instead.
		/// </remarks>
		[Flags]
		internal enum InternalEnum
		{
			/// <summary>
			/// No bits are set.
			/// </summary>
			None = 0x00000000,
			/// <summary><see cref="Supported"/></summary>
			Supported = 0x00000001,
			/// <summary><see cref="DataValid"/></summary>
			DataValid = 0x00000002,
			/// <summary><see cref="SerialMismatch"/></summary>
			SerialMismatch = 0x00000004
		};

		#endregion Private

		#region Public

		/// <summary>
		/// Bit values.
		/// </summary>
		public static IDictionary<string, int> BitValues
		{
			get
			{
				return Global.GetEnumNamesValues<int>(typeof(InternalEnum));
			}
		}

		/// <summary>
		/// Value names.
		/// </summary>
		public static IDictionary<int, string> ValueNames
		{
			get
			{
				return EnumInformation.GetValueNames<int>(typeof(InternalEnum), "flashconfigstatus");
			}
		}

		/// <summary>
		/// Currently active bits.
		/// </summary>
		public ReadOnlyCollection<string> ActiveBits
		{
			get
			{
				return Global.GetEnumActiveBits<int>(typeof(InternalEnum), this.integerValue);
			}
		}

		/// <summary>
		/// Create an instance of the enum with the specified value.
		/// </summary>
		public static explicit operator FlashConfigStatus(int integerValue)
		{
			return new FlashConfigStatus(integerValue);
		}
	
		/// <summary>
		/// Create a new instance of the status class with mask = 0.
		/// </summary>
		public FlashConfigStatus()
		{
		}
		
		/// <summary>
		/// Create a new instance of the status class with the specified mask value.
		/// </summary>
		/// <param name="maskValue">New mask value.</param>
	    public FlashConfigStatus(int maskValue)
		{
			this.integerValue = maskValue;
		}

		internal FlashConfigStatus(uint maskValue)
		{
			// This is an unchecked bit copy from uint to int, so high bits give a negative mask.
			this.integerValue = (int)maskValue;
		}
	
	    /// <summary>
	    /// Mask value of the specified state.
	    /// </summary>
	    public int MaskValue { get { return this.integerValue; } }

		/// <summary>
		/// True if no bits are set.
		/// </summary>
		public bool None { get { return this.integerValue == 0; } }
	
	    /// <summary>
	    /// <see cref="Supported"/>
	    /// </summary>
	    [CustomDisplayName("Supported")]
	    public bool Supported
	    {
	      get { return Test(this.integerValue, InternalEnum.Supported);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.Supported, value); }
	    }
	
	    /// <summary>
	    /// <see cref="DataValid"/>
	    /// </summary>
	    [CustomDisplayName("Data Valid")]
	    public bool DataValid
	    {
	      get { return Test(this.integerValue, InternalEnum.DataValid);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.DataValid, value); }
	    }
	
	    /// <summary>
	    /// <see cref="SerialMismatch"/>
	    /// </summary>
	    [CustomDisplayName("Serial Mismatch")]
	    public bool SerialMismatch
	    {
	      get { return Test(this.integerValue, InternalEnum.SerialMismatch);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.SerialMismatch, value); }
	    }
	
		private static bool Test(int status, InternalEnum bit)
		{
			// This is true only when the named bit is set in the word.
			return ((status & (int)bit) == (int)bit);
		}

		/// <summary>
		/// This returns the word with only the given bit changed. For example, Set(0x07,
		/// SerialMismatch, false) gives 0x03.
		/// </summary>
		private static int Set(int status, InternalEnum bit, bool value)
		{
			if (!value)
				return status &~ (int)bit;

			return status | (int)bit;
		}

		/// <summary>
		/// Help link for each bit.
		/// </summary>
		public static IDictionary<string, string> BitHelpLinks
		{
			get
			{
				// A new dictionary is built on each get. Its keys match the enum member names,
				// which are also the help anchors here.
				return new Dictionary<string, string>()
				{ 
					{ "Supported", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/flashconfigstatus.html#Supported", SoftwareEnvironment.InstallDir) },
					{ "DataValid", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/flashconfigstatus.html#DataValid", SoftwareEnvironment.InstallDir) },
					{ "SerialMismatch", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/flashconfigstatus.html#SerialMismatch", SoftwareEnvironment.InstallDir) }
				};
			}
		}

		/// <summary>
		/// Compares the equality of another object.
		/// </summary>
		/// <param name="obj">Object to test for equality.</param>
		/// <returns>True if the objects are equal</returns>
		public override bool Equals(object obj)
		{
			if (obj is FlashConfigStatus)
			{
				return (obj as FlashConfigStatus).MaskValue == this.MaskValue;
			}

			return base.Equals(obj);
		}

		/// <summary>
		/// Converts the bit field to a string object.
		/// </summary>
		/// <returns>A comma separated list of flags that are set.</returns>
		public override string ToString() 
		{
			// A word of 0 gives "None". Bits with no member make it print the number instead.
			return ((InternalEnum)this.integerValue).ToString();
		}

		/// <summary>
		/// Converts the bit field to a string object.
		/// </summary>
		/// <returns>A comma separated list of flags that are set.</returns>
		public string ToString(bool userReadableFormat) 
		{
		  if (!userReadableFormat)
		  {
		  	return ToString();
		  }

		  // The "flashconfigstatus" key must match the one that ValueNames uses.
		  return EnumInformation.GetValueName((InternalEnum)this.MaskValue, "flashconfigstatus");
		}

	    /// <summary>Returns the hash code for this instance.</summary>
	    /// <returns>
	    /// A 32-bit signed integer that is the hash code for this instance.
	    /// </returns>
	    public override int GetHashCode()
	    {
	      // The hash is the mask, which matches Equals. Changing a property changes the hash.
	      return this.integerValue;
	    }
		#endregion Public
	}
}
