/*
 * Keeps an axis status word as one 32-bit integer and shows each defined bit as a named bool
 * property. Every property reads or writes the same private field through the two static helpers
 * at the end of the class: Test for reads and Set for writes. The flag enum gives each property
 * its bit position. A setter changes only its own bit, so properties can be set in any order and
 * the result is the same mask. MaskValue and None show the whole word at once, including bits that
 * no property covers.
 */
using Garvaren.A3200.Information;
using System;
using System.Windows.Forms.Design;

namespace Garvaren.A3200.Status
{
  public partial class AxisStatus
  {
    /// <summary>
    /// Bit layout of the status word; each member except None is a single bit, so Test and Set can
    /// treat every member as a one-bit mask.
    /// </summary>
    [Flags]
    internal enum InternalEnum
    {
      None                      = 0,
      Homed                     = 1 << 0,
      Profiling                 = 1 << 1,
      WaitDone                  = 1 << 2,
      CommandValid              = 1 << 3,
      Homing                    = 1 << 4,
      Enabling                  = 1 << 5,
      /// <summary>
      /// Bit 6 has no member, so a mask with 64 set still reads false on every property and is only
      /// seen through MaskValue or None.
      /// </summary>
      JogGenerating             = 1 << 7,
      Jogging                   = 1 << 8,
      DrivePending              = 1 << 9,
      DriveAbortPending         = 1 << 10,
      TrajectoryFiltering       = 1 << 11,
      IFOVEnabled               = 1 << 12,
      NotVirtual                = 1 << 13,
      CalibrationEnabled1D      = 1 << 14,
      CalibrationEnabled2D      = 1 << 15,
      MasterSlaveControl        = 1 << 16,
      JoystickControl           = 1 << 17,
      BacklashActive            = 1 << 18,
      GainMappingEnabled        = 1 << 19,
      Stability0                = 1 << 20,
      MotionBlocked             = 1 << 21,
      MoveDone                  = 1 << 22,
      MotionClamped             = 1 << 23,
      GantryAligned             = 1 << 24,
      GantryRealigning          = 1 << 25,
      Stability1                = 1 << 26,
      /// <summary>
      /// The highest named bit is 27 (value 134217728); bits 28 to 31, including the sign bit, have
      /// no member.
      /// </summary>
      ThermoCompEnabled         = 1 << 27
    } // enum

    /// <summary>
    /// The only state in the class; it starts at 0, so a new instance reads false on every property
    /// and true on None.
    /// </summary>
    private int integerValue;

    #region Properties (and Indexers)
    /// <summary>
    /// Raw word with every bit kept, including the unnamed ones; other code in the class uses it
    /// for equality and display.
    /// </summary>
    public int MaskValue
    {
      get { return integerValue; }
    }

    /// <summary>
    /// Tests the whole word, not the named bits alone: a mask of 64 (bit 6 only) makes None false
    /// even though every bool property reads false.
    /// </summary>
    public bool None
    {
      get { return integerValue == 0; }
    }

    /// <summary>
    /// Bit 0
    /// </summary>
    [CustomDisplayName("Homed")]
    public bool Homed
    {
      // For example, a word of 5 (bits 0 and 2) reads true here, since 5 & 1 is 1.
      get { return Test(integerValue, InternalEnum.Homed); }

      // Only bit 0 changes; setting it on a word of 4 gives 5, and clearing it on 5 gives 4 again.
      set { integerValue = Set(integerValue, InternalEnum.Homed, value); }
    }

    /// <summary>
    /// Bit 1
    /// </summary>
    [CustomDisplayName("Profiling")]
    public bool Profiling
    {
      get { return Test(integerValue, InternalEnum.Profiling); }

      set { integerValue = Set(integerValue, InternalEnum.Profiling, value); }
    }

    /// <summary>
    /// Bit 2
    /// </summary>
    [CustomDisplayName("Wait Done")]
    public bool WaitDone
    {
      get { return Test(integerValue, InternalEnum.WaitDone); }

      set { integerValue = Set(integerValue, InternalEnum.WaitDone, value); }
    }

    /// <summary>
    /// Bit 3
    /// </summary>
    [CustomDisplayName("Command Valid")]
    public bool CommandValid
    {
      get { return Test(integerValue, InternalEnum.CommandValid); }

      set { integerValue = Set(integerValue, InternalEnum.CommandValid, value); }
    }

    /// <summary>
    /// Bit 4
    /// </summary>
    [CustomDisplayName("Homing")]
    public bool Homing
    {
      get { return Test(integerValue, InternalEnum.Homing); }

      set { integerValue = Set(integerValue, InternalEnum.Homing, value); }
    }

    /// <summary>
    /// Bit 5
    /// </summary>
    [CustomDisplayName("Enabling")]
    public bool Enabling
    {
      get { return Test(integerValue, InternalEnum.Enabling); }

      set { integerValue = Set(integerValue, InternalEnum.Enabling, value); }
    }

    /// <summary>
    /// Bit 7
    /// </summary>
    [CustomDisplayName("Jog Generating")]
    public bool JogGenerating
    {
      // This getter reads bit 7 (value 128), not bit 6, because the enum skips bit 6.
      get { return Test(integerValue, InternalEnum.JogGenerating); }

      set { integerValue = Set(integerValue, InternalEnum.JogGenerating, value); }
    }

    /// <summary>
    /// Bit 8
    /// </summary>
    [CustomDisplayName("Jogging")]
    public bool Jogging
    {
      get { return Test(integerValue, InternalEnum.Jogging); }

      set { integerValue = Set(integerValue, InternalEnum.Jogging, value); }
    }

    /// <summary>
    /// Bit 9
    /// </summary>
    [CustomDisplayName("Drive Pending")]
    public bool DrivePending
    {
      get { return Test(integerValue, InternalEnum.DrivePending); }

      set { integerValue = Set(integerValue, InternalEnum.DrivePending, value); }
    }

    /// <summary>
    /// Bit 10
    /// </summary>
    [CustomDisplayName("Drive Abort Pending")]
    public bool DriveAbortPending
    {
      get { return Test(integerValue, InternalEnum.DriveAbortPending); }

      set { integerValue = Set(integerValue, InternalEnum.DriveAbortPending, value); }
    }

    /// <summary>
    /// Bit 11
    /// </summary>
    [CustomDisplayName("Trajectory Filtering")]
    public bool TrajectoryFiltering
    {
      get { return Test(integerValue, InternalEnum.TrajectoryFiltering); }

      set { integerValue = Set(integerValue, InternalEnum.TrajectoryFiltering, value); }
    }

    /// <summary>
    /// Bit 12
    /// </summary>
    [CustomDisplayName("IFOV Enabled")]
    public bool IFOVEnabled
    {
      get { return Test(integerValue, InternalEnum.IFOVEnabled); }

      set { integerValue = Set(integerValue, InternalEnum.IFOVEnabled, value); }
    }

    /// <summary>
    /// Bit 13
    /// </summary>
    [CustomDisplayName("Not Virtual")]
    public bool NotVirtual
    {
      get { return Test(integerValue, InternalEnum.NotVirtual); }

      set { integerValue = Set(integerValue, InternalEnum.NotVirtual, value); }
    }

    /// <summary>
    /// Bit 14
    /// </summary>
    [CustomDisplayName("Calibration Enabled 1D")]
    public bool CalibrationEnabled1D
    {
      // The one-dimensional and two-dimensional calibration flags are separate bits (14 and 15),
      // so both can be true at once.
      get { return Test(integerValue, InternalEnum.CalibrationEnabled1D); }

      set { integerValue = Set(integerValue, InternalEnum.CalibrationEnabled1D, value); }
    }

    /// <summary>
    /// Bit 15
    /// </summary>
    [CustomDisplayName("Calibration Enabled 2D")]
    public bool CalibrationEnabled2D
    {
      get { return Test(integerValue, InternalEnum.CalibrationEnabled2D); }

      set { integerValue = Set(integerValue, InternalEnum.CalibrationEnabled2D, value); }
    }

    /// <summary>
    /// Bit 16
    /// </summary>
    [CustomDisplayName("Master Slave Control")]
    public bool MasterSlaveControl
    {
      get { return Test(integerValue, InternalEnum.MasterSlaveControl); }

      set { integerValue = Set(integerValue, InternalEnum.MasterSlaveControl, value); }
    }

    /// <summary>
    /// Bit 17
    /// </summary>
    [CustomDisplayName("Joystick Control")]
    public bool JoystickControl
    {
      get { return Test(integerValue, InternalEnum.JoystickControl); }

      set { integerValue = Set(integerValue, InternalEnum.JoystickControl, value); }
    }

    /// <summary>
    /// Bit 18
    /// </summary>
    [CustomDisplayName("Backlash Active")]
    public bool BacklashActive
    {
      get { return Test(integerValue, InternalEnum.BacklashActive); }

      set { integerValue = Set(integerValue, InternalEnum.BacklashActive, value); }
    }

    /// <summary>
    /// Bit 19
    /// </summary>
    [CustomDisplayName("Gain Mapping Enabled")]
    public bool GainMappingEnabled
    {
      get { return Test(integerValue, InternalEnum.GainMappingEnabled); }

      set { integerValue = Set(integerValue, InternalEnum.GainMappingEnabled, value); }
    }

    /// <summary>
    /// Bit 20
    /// </summary>
    [CustomDisplayName("Stability 0")]
    public bool Stability0
    {
      // Stability0 and Stability1 are bits 20 and 26, which are not next to each other, so they
      // can't be read as a two-bit field by one shift.
      get { return Test(integerValue, InternalEnum.Stability0); }

      set { integerValue = Set(integerValue, InternalEnum.Stability0, value); }
    }

    /// <summary>
    /// Bit 21
    /// </summary>
    [CustomDisplayName("Motion Blocked")]
    public bool MotionBlocked
    {
      get { return Test(integerValue, InternalEnum.MotionBlocked); }

      set { integerValue = Set(integerValue, InternalEnum.MotionBlocked, value); }
    }

    /// <summary>
    /// Bit 22
    /// </summary>
    [CustomDisplayName("Move Done")]
    public bool MoveDone
    {
      get { return Test(integerValue, InternalEnum.MoveDone); }

      set { integerValue = Set(integerValue, InternalEnum.MoveDone, value); }
    }

    /// <summary>
    /// Bit 23
    /// </summary>
    [CustomDisplayName("Motion Clamped")]
    public bool MotionClamped
    {
      get { return Test(integerValue, InternalEnum.MotionClamped); }

      set { integerValue = Set(integerValue, InternalEnum.MotionClamped, value); }
    }

    /// <summary>
    /// Bit 24
    /// </summary>
    [CustomDisplayName("Gantry Aligned")]
    public bool GantryAligned
    {
      get { return Test(integerValue, InternalEnum.GantryAligned); }

      set { integerValue = Set(integerValue, InternalEnum.GantryAligned, value); }
    }

    /// <summary>
    /// Bit 25
    /// </summary>
    [CustomDisplayName("Gantry Realigning")]
    public bool GantryRealigning
    {
      get { return Test(integerValue, InternalEnum.GantryRealigning); }

      set { integerValue = Set(integerValue, InternalEnum.GantryRealigning, value); }
    }

    /// <summary>
    /// Bit 26
    /// </summary>
    [CustomDisplayName("Stability 1")]
    public bool Stability1
    {
      get { return Test(integerValue, InternalEnum.Stability1); }

      set { integerValue = Set(integerValue, InternalEnum.Stability1, value); }
    }

    /// <summary>
    /// Bit 27
    /// </summary>
    [CustomDisplayName("ThermoComp Enabled")]
    public bool ThermoCompEnabled
    {
      // Top named bit; setting it on a word of 0 gives 134217728.
      get { return Test(integerValue, InternalEnum.ThermoCompEnabled); }

      set { integerValue = Set(integerValue, InternalEnum.ThermoCompEnabled, value); }
    }

    #endregion
    #region Functions
    /// <summary>
    /// Returns true only when every bit of the mask is set in status; for the one-bit members used
    /// here this means the single bit is set. For example, status 6 with Profiling (2) gives 6
    /// &amp; 2 = 2, so true.
    /// </summary>
    private static bool Test(int status, InternalEnum bit)
    {
      return (status & (int)bit) == (int)bit;
    }

    /// <summary>
    /// Returns a new word and leaves the caller to store it, which is why each setter assigns the
    /// result back to the field.
    /// </summary>
    private static int Set(int status, InternalEnum bit, bool value)
    {
      // Clearing ANDs with the inverted mask, which keeps all other bits. For example, 7 with
      // WaitDone (4) gives 7 & ~4 = 3, while setting ORs the bit in, so 3 with 4 gives 7 again.
      if (!value)
        return (status & ~(int)bit);

      return (status | (int)bit);
    }

  #endregion

  }
}
