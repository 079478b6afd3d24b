/*
 * Adds the ways to build an AxisStatus from an integer, with value equality and hashing on the raw
 * mask. It also adds text forms, and static tables that list the bit names and values of the flag
 * enum for display.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.XPath;

namespace Garvaren.A3200.Status
{
  public partial class AxisStatus
  {
    /// <summary>
    /// Explicit only, so a plain integer never becomes a status object without a written cast.
    /// </summary>
    public static explicit operator AxisStatus(int integerValue)
    {
      return new AxisStatus(integerValue);
    }

    public static IDictionary<string, int> BitValues
    {
      get
      {
        return
          Global.GetEnumNamesValues<int>(typeof(InternalEnum));
      } // get
    } // BitValues

    public static IDictionary<int, string> ValueNames
    {
      get
      {
        return
          Information.EnumInformation.GetValueNames<int>(typeof(InternalEnum), "axisstatus");
      } // get

    }

    public ReadOnlyCollection<string> ActiveBits
    {
      get
      {
        return
          Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue);
      } // get

    } // ActiveBits

    #region Constructors
    public AxisStatus()
    {
    } // ctor




    public AxisStatus(int maskValue)
    {
      integerValue = maskValue;
    } // ctor

    /// <summary>
    /// Keeps the 32-bit pattern; a word with bit 31 set shows up as a negative MaskValue.
    /// </summary>
    internal AxisStatus(UInt32 maskValue)
    {
      integerValue = (int)maskValue;
    } // ctor
    #endregion

    #region Overrides
    /// <summary>
    /// Two instances are equal when their raw masks match, unnamed bits included; anything else
    /// goes to reference equality, so null gives false.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj is AxisStatus)
        return (obj as AxisStatus).MaskValue == MaskValue;

      return base.Equals(obj);
    }

    public override string ToString()
    {
      return ((InternalEnum)integerValue).ToString();
    } // ToString

    public string ToString(bool userReadableFormat)
    {
      if (!userReadableFormat)
        return ToString();

      return
        Information.EnumInformation.GetValueName((Enum)(InternalEnum)MaskValue, "axisstatus");

    }

    /// <summary>
    /// Uses the mask itself as the hash, so equal instances always give equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
      return this.integerValue;
    }

    #endregion
  }
}
