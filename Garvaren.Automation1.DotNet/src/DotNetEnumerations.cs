/*
 * Declares internal enums for axis setup, binary calibration table headers, calibration actions
 * and bit masks. Most are single-choice codes. Bits2 and Bits32 are [Flags] masks that name one
 * bit each, and Camming holds several families of constants in one type.
 */
namespace Garvaren.Automation1.DotNet
{
    using System;

    internal enum AxisRampType
    {
        Linear = 0,
        /// <summary>
        /// Value 1 is skipped, so casting 1 to AxisRampType yields an unnamed value.
        /// </summary>
        Sinusoidal = 2,
    }

    internal enum AxisType
    {
        Dominant = 0,
        Dependent = 1,
    }

    internal enum BinaryCalibration1D2DTablePrecision
    {
        SingleFloat = 0,
        DoubleFloat = 1,
    }

    internal enum BinaryCalibration1D2DTableStorageFormat
    {
        FullCorrections = 0,
        PartialCorrections = 1,
    }

    internal enum BinaryCalibration1DTableHOMEDIRECTION
    {
        None = 0,
        CW = 1,
        CCW = 2,
    }

    internal enum BinaryCalibration1DTableNEGCOR
    {
        NotSpecified = 0,
        Specified = 1,
    }

    internal enum BinaryCalibration1DTableNEGPOS
    {
        NotSpecified = 0,
        Specified = 1,
    }

    internal enum BinaryCalibration2DTableFormat
    {
        Calibration2D = 0,
        Calibration2DGalvo = 1,
    }

    internal enum BinaryCalibration2DTableINTABLE
    {
        NotSpecified = 0,
        Specified = 1,
    }

    internal enum BinaryCalibration2DTableNEGCOR
    {
        NotSpecified = 0,
        Specified = 1,
    }

    internal enum BinaryCalibration2DTableNOCPUSIGN
    {
        NotSpecified = 0,
        Specified = 1,
    }

    internal enum BinaryCalibrationActionStatus
    {
        TableAdded = 0,
        TableRemoved = 1,
        TableNotAdded = 2,
    }

    internal enum BinaryCalibrationActionTableType
    {
        Calibration1D = 0,
        Calibration2D = 1,
    }

    [Flags]
    internal enum Bits2
    {
        None = 0,
        Bit0 = 1 << 0,
        Bit1 = 1 << 1,
    }

    [Flags]
    internal enum Bits32
    {
        None = 0,
        Bit0 = 1 << 0,
        Bit1 = 1 << 1,
        Bit2 = 1 << 2,
        Bit3 = 1 << 3,
        Bit4 = 1 << 4,
        Bit5 = 1 << 5,
        Bit6 = 1 << 6,
        Bit7 = 1 << 7,
        Bit8 = 1 << 8,
        Bit9 = 1 << 9,
        Bit10 = 1 << 10,
        Bit11 = 1 << 11,
        Bit12 = 1 << 12,
        Bit13 = 1 << 13,
        Bit14 = 1 << 14,
        Bit15 = 1 << 15,
        Bit16 = 1 << 16,
        Bit17 = 1 << 17,
        Bit18 = 1 << 18,
        Bit19 = 1 << 19,
        Bit20 = 1 << 20,
        Bit21 = 1 << 21,
        Bit22 = 1 << 22,
        Bit23 = 1 << 23,
        Bit24 = 1 << 24,
        Bit25 = 1 << 25,
        Bit26 = 1 << 26,
        Bit27 = 1 << 27,
        Bit28 = 1 << 28,
        Bit29 = 1 << 29,
        Bit30 = 1 << 30,
        /// <summary>
        /// 1u &lt;&lt; 31 is 2147483648, which is above int.MaxValue. The unchecked cast wraps it
        /// to int.MinValue (-2147483648), the int with only the top bit set.
        /// </summary>
        Bit31 = unchecked((int)(1u << 31)),
    }

    /// <summary>
    /// The numbering differs from the public CammingUnits, where Primary is 0 and Counts is 2. Here
    /// Primary is 3 and Counts is 1, so a numeric cast between the two lands on a different name.
    /// </summary>
    internal enum CalibrationCammingUnits
    {
        None = 0,
        Counts = 1,
        Secondary = 2,
        Primary = 3,
        DegreeRotary = 4,
        English = 5,
        Metric = 6,
    }

    /// <summary>
    /// Members share values across prefixes (STAT_NOT_ALLOCATED, MODE_OFF and POINT_LINEAR are all
    /// 0), so a value alone does not tell which family it belongs to.
    /// </summary>
    internal enum Camming
    {
        STAT_NOT_ALLOCATED = 0x0000,
        STAT_ALLOCATED = 0x0001,
        STAT_COEFFS_BUSY = 0x0002,
        STAT_COEFFS_DONE = 0x0004,
        STAT_IN_USE = 0x0008,
        MODE_OFF = 0x0000,
        MODE_RELATIVE = 0x0001,
        MODE_ABSOLUTE = 0x0002,
        MODE_VELOCITY = 0x0003,
        /// <summary>
        /// MODE_MAX and POINT_MAX are each one past the last value of their family. MODE values 1
        /// to 3 equal the CammingOutput values, and POINT values equal the CammingInterpolation
        /// values.
        /// </summary>
        MODE_MAX = 0x0004,
        POINT_LINEAR = 0x0000,
        POINT_CUBIC = 0x0001,
        POINT_MAX = 0x0002,
    }
}
