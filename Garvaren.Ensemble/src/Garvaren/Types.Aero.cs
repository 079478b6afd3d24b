/*
 * Declares interop and enum types for compiling and assembling programs. They are spread over
 * nested namespaces that resolve to Garvaren.Ensemble.AeroBasic, Garvaren.AeroBasic,
 * Garvaren.Common and Garvaren.Ensemble.Core. CompilerError is filled by the marshaler, and its
 * ErrorType field uses CompilerErrorType, which the using directive brings in from the sibling
 * namespace.
 */
using System;

namespace Garvaren
{
  #region Garvaren
  #region Ensemble
  namespace Ensemble.AeroBasic
  {
    #region Structs
    using System.Runtime.InteropServices;
    using Garvaren.AeroBasic;

    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    internal struct CompilerError
    {
      public int ErrorNumber;
      /// <summary>
      /// This is an inline 512-byte ANSI buffer, so the file name and the error text are each cut
      /// to 511 characters plus the null.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
      public string ErrorFileName;
      public int ErrorFileLine;
      public CompilerErrorType ErrorType;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
      public string ErrorString;
    }
    #endregion Structs
  }//AeroBasic
  #endregion Ensemble

  #region AeroBasic
  namespace AeroBasic
  {
    using System;

    #region Enums
    /// <summary>
    /// Each value is a distinct bit, so members can be OR-ed together; for example, NoStdOut |
    /// NoLine gives 0x11.
    /// </summary>
    enum CompilerFlagType
    {
      [CustomDisplayName("NoStdOut")]
      NoStdOut = 0x01,
      [CustomDisplayName("YaccDebug")]
      YaccDebug = 0x02,
      [CustomDisplayName("SymDump")]
      SymDump = 0x04,
      [CustomDisplayName("AsmDebug")]
      AsmDebug = 0x08,
      [CustomDisplayName("NoLine")]
      NoLine = 0x10
    };

    [Flags()]
    enum AssemblerFlagType
    {
      [CustomDisplayName("NoStdOut")]
      NoStdOut = 0x01,
      [CustomDisplayName("ObjDebug")]
      ObjDebug = 0x02,
      [CustomDisplayName("SymDump")]
      SymDump = 0x04
    };

    public enum CompilerErrorType
    {
      [CustomDisplayName("Syntax")]
      Syntax = 0,
      [CustomDisplayName("Process")]
      Process = 1,
      [CustomDisplayName("System")]
      System = 2,
      [CustomDisplayName("Unrecoverable")]
      Unrecoverable = 3,
      [CustomDisplayName("Warning")]
      Warning = 4
    };
    #endregion Enums
  }//AeroBasic
  #endregion AeroBasic

  #region Common
  namespace Common
  {
    #region Enums
    /// <summary>
    /// Unknown is 0, so default(CalibrationFileFormat) and an unset field both read as Unknown.
    /// </summary>
    public enum CalibrationFileFormat
    {
      Calibration1D = 1,
      Calibration2D = 2,
      Unknown = 0
    }
    #endregion Enums
  }//Common
  #endregion Common

  #region Core
  namespace Ensemble.Core
  {
    using System.Resources;

    #region Enums

    /// <summary>
    /// Invalid is 0, so an unset value reads as Invalid.
    /// </summary>
    enum AxisCalFileType
    {
      [CustomDisplayName("Invalid")]
      Invalid = 0,
      [CustomDisplayName("OneDimensional")]
      OneDimensional = 1,
      [CustomDisplayName("TwoDimensional")]
      TwoDimensional = 2
    }
    #endregion Enums
  }//Core
  #endregion Core
  #endregion Garvaren
}
