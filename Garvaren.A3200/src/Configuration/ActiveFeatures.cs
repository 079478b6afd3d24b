using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Garvaren.A3200.Information;

namespace Garvaren.A3200.Configuration
{
  /// <summary>
  /// Wraps a feature bit mask. Each bool property reads or writes one bit of integerValue, and no
  /// change notice is raised.
  /// </summary>
  internal class ActiveFeatures
  {
    [Flags]
    internal enum InternalEnum
    {
      None = 0x00,
      ProfessionalOption = 0x01,
      DynamicControlsToolbox = 0x02,
      EnhancedThroughputModule = 0x04,
      CNCOption = 0x08,
      /// <summary>
      /// Bit 0x10 has no member, so a mask that contains it prints as a plain number from ToString.
      /// </summary>
      EnhancedTrackingControl = 0x20,
    }

    /// <summary>
    /// Changing a bit through a property also changes the results of MaskValue, Equals and
    /// GetHashCode.
    /// </summary>
    private int integerValue;

    /// <summary>
    /// Used to obtain complete definitions of the bit fields, including explanatory comments of how/when they are used.
    /// </summary>
    public static IDictionary<string, int> BitValues
    {
      get
      {
        return Global.GetEnumNamesValues<int>(typeof(InternalEnum));
      }
    }

    /// <summary>
    /// Used to obtain value definitions of the bit fields that are set.
    /// </summary>
    public static IDictionary<Int32, string> ValueNames
    {
      get
      {
        return EnumInformation.GetValueNames<Int32>(typeof(InternalEnum), "activefeatures");
      }
    }

    /// <summary>
    /// Used to obtain the string names of the individual bit flags in this enum.
    /// </summary>
    public ReadOnlyCollection<string> ActiveBits
    {
      get
      {
        return Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue);
      }
    }

    /// <summary>
    /// Defines an explicit cast from an integer to an ActiveFeatures object.
    /// </summary>
    /// <param name="integerValue">Defines the value used to construct the ActiveFeatures.</param>
    /// <returns>Returns the constructed ActiveFeatures object.</returns>
    public static explicit operator ActiveFeatures(int integerValue) { return new ActiveFeatures(integerValue); }
    /// <summary>
    /// Constructs a new ActiveFeatures.
    /// </summary>
    public ActiveFeatures() { }
    /// <summary>
    /// Constructs a new ActiveFeatures.
    /// </summary>
    /// <param name="maskValue">Defines the value used to construct the ActiveFeatures.</param>
    public ActiveFeatures(int maskValue) { integerValue = maskValue; }
    /// <summary>
    /// Constructs a new ActiveFeatures.
    /// </summary>
    /// <param name="maskValue">Defines the value used to construct the ActiveFeatures.</param>
    internal ActiveFeatures(UInt32 maskValue) { integerValue = (int)maskValue; }
    /// <summary>
    /// Retrieves the internal mask value.
    /// </summary>
    public int MaskValue { get { return integerValue; } }
    /// <summary>
    /// Tests to see if no bits are set.
    /// </summary>
    public bool None { get { return integerValue == 0; } }
    [CustomDisplayName("Professional Option")]
    public bool ProfessionalOption
    {
      get
      {
        return Test(integerValue, InternalEnum.ProfessionalOption);
      }
      set
      {
        integerValue = Set(integerValue, InternalEnum.ProfessionalOption, value);
      }
    }
    [CustomDisplayName("Dynamic Controls Toolbox")]
    public bool DynamicControlsToolbox
    {
      get
      {
        return Test(integerValue, InternalEnum.DynamicControlsToolbox);
      }
      set
      {
        integerValue = Set(integerValue, InternalEnum.DynamicControlsToolbox, value);
      }
    }
    [CustomDisplayName("Enhanced Throughput Module")]
    public bool EnhancedThroughputModule
    {
      get
      {
        return Test(integerValue, InternalEnum.EnhancedThroughputModule);
      }
      set
      {
        integerValue = Set(integerValue, InternalEnum.EnhancedThroughputModule, value);
      }
    }
    [CustomDisplayName("CNC Option")]
    public bool CNCOption
    {
      get
      {
        return Test(integerValue, InternalEnum.CNCOption);
      }
      set
      {
        integerValue = Set(integerValue, InternalEnum.CNCOption, value);
      }
    }
    [CustomDisplayName("Enhanced Tracking Control")]
    public bool EnhancedTrackingControl
    {
      get
      {
        return Test(integerValue, InternalEnum.EnhancedTrackingControl);
      }
      set
      {
        integerValue = Set(integerValue, InternalEnum.EnhancedTrackingControl, value);
      }
    }

    private static bool Test(int status, InternalEnum bit)
    {
      // True only when every bit of the flag is set. Example: status 0x09 masked with CNCOption
      // 0x08 gives 0x08, so the result is true.
      return (status & (int)bit) == (int)bit;
    }
    private static int Set(int status, InternalEnum bit, bool value)
    {
      // Clears or sets one bit and leaves the others untouched. Example: 0x09 with CNCOption false
      // gives 0x01, and 0x01 with EnhancedTrackingControl true gives 0x21.
      if (!value)
        return status & ~(int)bit;
      else
        return status | (int)bit;
    }

    /// <summary>
    /// The keys match the bool property names. Each value is rebuilt from the install directory on
    /// every read.
    /// </summary>
    public static IDictionary<string, string> BitHelpLinks
    {
      get
      {
        return new Dictionary<string,string>
        {
          {"ProfessionalOption", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/activefeatures.html#Professional", SoftwareEnvironment.InstallDir)},
          {"DynamicControlsToolbox", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/activefeatures.html#Dynamic_Controls", SoftwareEnvironment.InstallDir)},
          {"EnhancedThroughputModule", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/activefeatures.html#Enhanced_Throughput", SoftwareEnvironment.InstallDir)},
          {"CNCOption", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/activefeatures.html#CNC_Option", SoftwareEnvironment.InstallDir)},
          {"EnhancedTrackingControl", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/activefeatures.html#Enhanced_Tracking", SoftwareEnvironment.InstallDir)},
        };
      }
    }

    /// <summary>
    /// Determines if the specified object is equal to this object.
    /// </summary>
    /// <param name="obj">Defines the object to compare to.</param>
    /// <returns>Returns true if the objects are equal, otherwise false.</returns>
    public override bool Equals(object obj)
    {
      // Two instances are equal when their masks match. GetHashCode returns the mask, which keeps
      // the two consistent.
      if (obj is ActiveFeatures) return (obj as ActiveFeatures).MaskValue == this.MaskValue;
      else return base.Equals(obj);
    }

    /// <summary>
    /// Determines a string description of this type.
    /// </summary>
    /// <returns>Returns the type name of this object.</returns>
    public override string ToString()
    {
      // Flags formatting lists the member names. For example, 0x09 gives "ProfessionalOption,
      // CNCOption", while 0x19 gives "25" because 0x10 matches no member.
      return ((InternalEnum)integerValue).ToString();
    }

    /// <summary>
    /// Retrieves a string value representing this value.
    /// </summary>
    /// <param name="userReadableFormat">Specify true to retrieve a value that can be passed into methods like ConfigSetFromString, otherwise false to return a UI-friendly string.</param>
    /// <returns>Returns the string value.</returns>
    public string ToString(bool userReadableFormat)
    {
      if (!userReadableFormat) return this.ToString();
      else return EnumInformation.GetValueName((Enum)((InternalEnum)MaskValue), "activefeatures");
    }

    /// <summary>
    /// Determines a hash code for this instance.
    /// </summary>
    public override int GetHashCode()
    {
      return integerValue;
    }
  }
}
