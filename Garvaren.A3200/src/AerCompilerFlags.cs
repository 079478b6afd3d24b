using System;
using System.Diagnostics.CodeAnalysis;

namespace Garvaren.A3200
{
  /// <summary>
  /// Flags for the C Compiler.  These are combine - you can use multiple flags at the same time (OR'd together).
  /// </summary>
  [Flags]
  internal enum AerCompilerFlags
  {
    /// <summary>
    /// No flags.  Use defaults.
    /// </summary>
    Default      = 0x0000,

    /// <summary>
    /// Compiler stops after preprocessing.
    /// </summary>
    PreProcOnly  = 0x0001,

    /// <summary>
    /// Compiler always will create a new object file. Object file is still used for creating executable though.
    /// </summary>
    NoReadObj    = 0x0002,

    /// <summary>
    /// Compiler always uses the object file instead of the source.
    /// Object file is still used for creating executable though.
    /// </summary>
    NoUseSrc     = 0x0004,

    /// <summary>
    /// Compiler will always create both source and obj file.
    /// </summary>
    SrcWithObj   = 0x0010,

    /// <summary>
    /// Compiler will not create output files.
    /// </summary>
    NoWriteObj   = 0x0020,

    /// <summary>
    /// Compiler will not compile.  It will simply create the device variable file.
    /// </summary>
    DvarsOnly    = 0x0040,

    /// <summary>
    /// Compiler will use minimized settings.  No error checks will be made.  It will not discover dependencies, and will not report warnings or errors.
    /// </summary>
    Fast         = 0x0080,

    /// <summary>
    /// Compiler will not do a version check.
    /// </summary>
    NoVersCheck  = 0x0100,

    /// <summary>
    /// Compiler will remember the current settings for the next compiler call.
    /// </summary>
    IsSticky     = 0x0200,
  }

}
