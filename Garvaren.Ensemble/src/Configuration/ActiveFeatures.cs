using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Garvaren.Ensemble.Information;


namespace Garvaren.Ensemble.Configuration
{
	/// <summary>
	/// Defines values for the ActiveFeatures item (activefeatures) defined in "The Ensemble Programming Language" (status.htm#Config_ActiveFeatures).
	/// </summary>
	internal class ActiveFeatures
	{
		#region Private

		/// <summary>
		/// This holds the feature word. Only bits 0x02, 0x04 and 0x20 have names. Any other bit is
		/// still kept and still counts in Equals and the hash.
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
			/// <summary><see cref="DynamicControlsToolbox"/></summary>
			DynamicControlsToolbox = 0x00000002,
			/// <summary><see cref="EnhancedThroughputModule"/></summary>
			EnhancedThroughputModule = 0x00000004,
			/// <summary><see cref="EnhancedTrackingControl"/></summary>
			EnhancedTrackingControl = 0x00000020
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
				return EnumInformation.GetValueNames<int>(typeof(InternalEnum), "activefeatures");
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
		public static explicit operator ActiveFeatures(int integerValue)
		{
			return new ActiveFeatures(integerValue);
		}
	
		/// <summary>
		/// Create a new instance of the status class with mask = 0.
		/// </summary>
		public ActiveFeatures()
		{
		}
		
		/// <summary>
		/// Create a new instance of the status class with the specified mask value.
		/// </summary>
		/// <param name="maskValue">New mask value.</param>
	    public ActiveFeatures(int maskValue)
		{
			this.integerValue = maskValue;
		}

		internal ActiveFeatures(uint maskValue)
		{
			// This is an unchecked bit copy from uint to int, so a high bit becomes a negative
			// value without an error.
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
	    /// <see cref="DynamicControlsToolbox"/>
	    /// </summary>
	    [CustomDisplayName("Dynamic Controls Toolbox")]
	    public bool DynamicControlsToolbox
	    {
	      get { return Test(this.integerValue, InternalEnum.DynamicControlsToolbox);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.DynamicControlsToolbox, value); }
	    }
	
	    /// <summary>
	    /// <see cref="EnhancedThroughputModule"/>
	    /// </summary>
	    [CustomDisplayName("Enhanced Throughput Module")]
	    public bool EnhancedThroughputModule
	    {
	      get { return Test(this.integerValue, InternalEnum.EnhancedThroughputModule);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.EnhancedThroughputModule, value); }
	    }
	
	    /// <summary>
	    /// <see cref="EnhancedTrackingControl"/>
	    /// </summary>
	    [CustomDisplayName("Enhanced Tracking Control")]
	    public bool EnhancedTrackingControl
	    {
	      get { return Test(this.integerValue, InternalEnum.EnhancedTrackingControl);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.EnhancedTrackingControl, value); }
	    }
	
		private static bool Test(int status, InternalEnum bit)
		{
			// This is true only when the single named bit is set. Unnamed bits such as 0x01 have
			// no effect on it.
			return ((status & (int)bit) == (int)bit);
		}

		/// <summary>
		/// This changes only the given bit. For example, Set(0x26, EnhancedThroughputModule, false)
		/// gives 0x22.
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
				// A new dictionary is built on each get. The keys must match the enum member
				// names, and the anchors follow the help file.
				return new Dictionary<string, string>()
				{ 
					{ "DynamicControlsToolbox", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/activefeatures.html#Dynamic_Controls", SoftwareEnvironment.InstallDir) },
					{ "EnhancedThroughputModule", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/activefeatures.html#Enhanced_Throughput", SoftwareEnvironment.InstallDir) },
					{ "EnhancedTrackingControl", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/activefeatures.html#Enhanced_Tracking", SoftwareEnvironment.InstallDir) }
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
			if (obj is ActiveFeatures)
			{
				return (obj as ActiveFeatures).MaskValue == this.MaskValue;
			}

			return base.Equals(obj);
		}

		/// <summary>
		/// Converts the bit field to a string object.
		/// </summary>
		/// <returns>A comma separated list of flags that are set.</returns>
		public override string ToString() 
		{
			// If the word holds bits with no member, for example 0x01, the number is printed
			// instead of names.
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

		  // The "activefeatures" key must match the one that ValueNames uses.
		  return EnumInformation.GetValueName((InternalEnum)this.MaskValue, "activefeatures");
		}

	    /// <summary>Returns the hash code for this instance.</summary>
	    /// <returns>
	    /// A 32-bit signed integer that is the hash code for this instance.
	    /// </returns>
	    public override int GetHashCode()
	    {
	      return this.integerValue;
	    }
		#endregion Public
	}
}
