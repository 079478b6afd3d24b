using System;
using System.Diagnostics.CodeAnalysis;
using Garvaren.A3200.Information;

namespace Garvaren.A3200
{
  /// <summary>
  /// Defines a mask of axes, one bit per axis.<br />
  /// None:		0<br />
  /// A00:		1<br />
  /// A01:		2<br />
  /// A02:		4<br />
  /// ...<br />
  /// A30:		1073741824<br />
  /// A31:		-2147483648<br />
  /// All:		-1<br />
  /// These values can be tested using the '&amp;' operator.
  /// </summary>
  [Flags]
  public enum AxisMask
  {
    #pragma warning disable 1591
    None = 0,
    A00 = 1,
    A01 = 2,
    A02 = 4,
    A03 = 8,
    A04 = 16,
    A05 = 32,
    A06 = 64,
    A07 = 128,
    A08 = 256,
    A09 = 512,
    A10 = 1024,
    A11 = 2048,
    A12 = 4096,
    A13 = 8192,
    A14 = 16384,
    A15 = 32768,
    A16 = 65536,
    A17 = 131072,
    A18 = 262144,
    A19 = 524288,
    A20 = 1048576,
    A21 = 2097152,
    A22 = 4194304,
    A23 = 8388608,
    A24 = 16777216,
    A25 = 33554432,
    A26 = 67108864,
    A27 = 134217728,
    A28 = 268435456,
    A29 = 536870912,
    A30 = 1073741824,
    /// <summary>
    /// Bit 31 is the sign bit of int, so this member is negative.
    /// </summary>
    A31 = -2147483648,
    /// <summary>
    /// All 32 bits are set, since in two's complement -1 is 0xFFFFFFFF, covering A00 through A31.
    /// </summary>
    All = -1,
    #pragma warning restore 1591
  }

}
