/*
 * Declares fixed-layout structs filled by the interop marshaler: a diagnostic packet, numeric
 * value holders, an error record and command return values. Field order and packing define the
 * native layout, so any change shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble
{
  #region Structs
  [StructLayout(LayoutKind.Sequential, Pack = 4)]
  struct DiagPacket
  {
    public double PositionCommand;
    public double PositionFeedback;
    public double PositionFeedbackAuxiliary;

    public uint AxisStatus;
    public uint AxisFault;

    public float AnalogInput0;
    public float AnalogInput1;

    /// <summary>
    /// The two UInt16 fields and the four bytes after them fill offsets 40 to 47 with no padding,
    /// so CurrentCommand starts at 48.
    /// </summary>
    public UInt16 DigitalOutput0;
    public UInt16 DigitalInput0;

    public byte DigitalOutput1;
    public byte DigitalOutput2;

    public byte DigitalInput1;
    public byte DigitalInput2;

    public float CurrentCommand;
    public float CurrentFeedback;

    public float AmpTemperature;

    public uint DebugFlags;

    public double ProgramPositionCommand;

    public int ProgramCountTask0;
    public int ProgramCountTask1;
    public int ProgramCountTask2;
    public int ProgramCountTask3;
    public int ProgramCountTask4;

    public uint PacketTime;

    public double ProgramPositionFeedback;

    public int AbsolutePosition;

    public byte PlaneStatus0;
    public byte PlaneStatus1;
    public byte PlaneStatus2;
    public byte PlaneStatus3;

    public int TaskStateImmediate;
    public int TaskState1;
    public int TaskState2;
    public int TaskState3;
    public int TaskState4;
    public int TaskStateAux;

    public float AnalogInput2;
    public float AnalogInput3;

    public float AnalogOutput0;
    public float AnalogOutput1;
    public float AnalogOutput2;
    public float AnalogOutput3;

    public double CountsPerUserUnit;

    public float AnalogOutput4;

    public float VoltageFeedback;
    public float VoltageCommand;
  }

  [StructLayout(LayoutKind.Sequential)]
  internal struct G56K_FLOAT
  {
    public int mantissa;
    public int exponent;
  }
  [StructLayout(LayoutKind.Sequential)]
  internal struct G56K_DOUBLE
  {
    public int high_mantissa;
    public int low_mantissa;
    public int exponent;
  }
  /// <summary>
  /// Uses Sequential layout with default packing, so the fields sit side by side rather than
  /// overlapping: the double at 0, the float at 8, the int at 12 and the long at 16, 24 bytes in
  /// all.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct FlashValue
  {
    public double DoubleValue;
    public float FloatValue;
    public int IntegerValue;
    public long LongValue;
  }

  [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
  internal struct tagUniversalErrorData
  {
    public Core.ErrorCode code;
    public int location;
    /// <summary>
    /// This is an inline 1024-byte ANSI buffer, so the text is cut to 1023 characters.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
    public string result_string;
  }
  #endregion Structs

  namespace Commands
  {
    /// <summary>
    /// Pack = 4 puts DoubleValue at offset 4 and LongValue at 16. The 32-byte string follows at 24,
    /// for 56 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct ReturnValues
    {
      public int IntValue;
      public double DoubleValue;
      public float FloatValue;
      public Int64 LongValue;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
      public string StringValue;
    }
  }
}
