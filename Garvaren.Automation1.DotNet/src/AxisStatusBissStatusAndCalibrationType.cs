/*
 * Declares the public bit-flag and choice types that describe axis state, BiSS encoder state and
 * calibration table kinds. AxisStatus and BissStatus are [Flags] enums, so one int can carry
 * several set bits that callers test with & or HasFlag. CalibrationType is a plain enum whose
 * members are mutually exclusive.
 */
namespace Garvaren.Automation1.DotNet
{
    using System;

    [Flags]
    public enum AxisStatus : int
    {
        /// <summary>
        /// Each member below is a single bit. For example, Homed | Profiling gives 0x000003, and
        /// None means no bit is set.
        /// </summary>
        None = 0x000000,
        Homed = 0x000001,
        Profiling = 0x000002,
        WaitDone = 0x000004,
        CommandValid = 0x000008,
        Homing = 0x000010,
        Enabling = 0x000020,
        JogGenerating = 0x000080,
        Jogging = 0x000100,
        DrivePending = 0x000200,
        DriveAbortPending = 0x000400,
        TrajectoryFiltering = 0x000800,
        IfovEnabled = 0x001000,
        NotVirtual = 0x002000,
        CalibrationEnabled1D = 0x004000,
        /// <summary>
        /// The obsolete alias holds the same 0x004000 as CalibrationEnabled1D, so both names
        /// compare equal and a test for either matches the same bit.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CalibrationEnabled1D. Use CalibrationEnabled1D instead of this enum value.")]
        CalEnabled1D = 0x004000,
        CalibrationEnabled2D = 0x008000,
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CalibrationEnabled2D. Use CalibrationEnabled2D instead of this enum value.")]
        CalEnabled2D = 0x008000,
        CammingGearingControl = 0x010000,
        JoystickControl = 0x020000,
        BacklashActive = 0x040000,
        GainMappingEnabled = 0x080000,
        TransformationInput = 0x100000,
        TransformationOutput = 0x200000,
        MotionDone = 0x400000,
        MotionClamped = 0x800000,
        GantryAligned = 0x1000000,
        GantryDriveControlRealigning = 0x2000000,
        /// <summary>
        /// No member uses bit 6 (0x000040) or bit 26 (0x4000000), so a value with either bit set
        /// formats as a number rather than as names.
        /// </summary>
        ThermoCompEnabled = 0x8000000,
    }

    [Flags]
    public enum BissStatus : int
    {
        None = 0x00,
        /// <summary>
        /// Bits combine, so CrcError | TimeoutError is 0x09.
        /// </summary>
        CrcError = 0x01,
        EncoderWarning = 0x02,
        EncoderError = 0x04,
        TimeoutError = 0x08,
    }

    public enum CalibrationType : int
    {
        AxisCalibration1D = 0,
        AxisCalibration2D = 1,
        Galvo2DAxisCalibration = 2,
        GalvoPowerCorrection = 3,
    }
}
