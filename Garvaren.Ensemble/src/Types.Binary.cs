/*
 * Declares Pack = 4 sequential structs that carry a binary calibration result and directory and
 * date readings through the interop marshaler. Field order is the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble
{
  #region Ensemble
  #region Structs
  [StructLayout(LayoutKind.Sequential, Pack=4)]
  struct BINARY_CALIBRATION_ACTION
  {
    public uint dwAxisIndex;
    public uint dwTableType;
    public uint dwStatus;
  }
  #endregion Structs
  #endregion Ensemble

  namespace Core
  {

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct DirectoryStatus
    {
      public int NumberOfFiles;
      public int FreeMemory;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct DateInfo
    {
      public DayOfWeek Day;
      public int Month;
      public int Date;
      public int Year;
    }
  }//Core
}
