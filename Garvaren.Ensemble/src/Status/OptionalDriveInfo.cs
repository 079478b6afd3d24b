/*
 * Names optional drive data items by explicit codes between 0x1a and 100, not listed in value
 * order. No two members share a code, and 82 and 95 to 97 are unassigned. Members marked
 * EditorBrowsable Never are hidden from editor completion lists but compile and behave like any
 * other member. Same-named members of StatusItem use different numbers, so the two enums cannot be
 * cast into each other.
 */
namespace Garvaren.Ensemble.Status
{
    using Garvaren.Ensemble;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    internal enum OptionalDriveInfo
    {
        AmplifierPeakCurrent = 0x39,
        AmplifierTemperature = 0x21,
        AnalogInput2 = 0x22,
        AnalogInput3 = 0x23,
        AnalogOutput2 = 0x24,
        AnalogOutput3 = 0x25,
        AnalogOutput4 = 0x4d,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Byte = 0x2f,
        DataAcquisitionSamples = 0x2c,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Double = 0x20,
        [EditorBrowsable(EditorBrowsableState.Never)]
        DriveFeedforwardCurrent = 0x59,
        [EditorBrowsable(EditorBrowsableState.Never)]
        DriveTimer = 0x35,
        DriveTimerMax = 70,
        DriveTypeID = 0x3b,
        /// <summary>
        /// Sine is 0x1a and cosine is 0x1b, the lowest codes in the enum.
        /// </summary>
        EncoderCosine = 0x1b,
        EncoderSine = 0x1a,
        EnDatAbsolutePosition = 0x34,
        [EditorBrowsable(EditorBrowsableState.Never)]
        EthernetDebuggingInformation = 0x49,
        FaultPositionFeedback = 0x4b,
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareRevision = 0x5d,
        /// <summary>
        /// The version parts use consecutive codes: Major 0x42, Minor 0x43, Patch 0x44 and Build
        /// 0x45. FirmwareRevision at 0x5d stands apart from them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionBuild = 0x45,
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionMajor = 0x42,
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionMinor = 0x43,
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionPatch = 0x44,
        [EditorBrowsable(EditorBrowsableState.Never)]
        FPGAVersion = 0x3a,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Float = 0x1f,
        [EditorBrowsable(EditorBrowsableState.Never)]
        IOBoardInstalled = 0x53,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Integer = 30,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Short = 0x30,
        LatchedMarkerPosition = 0x48,
        [EditorBrowsable(EditorBrowsableState.Never)]
        LoopTransmissionAfter = 0x1d,
        [EditorBrowsable(EditorBrowsableState.Never)]
        LoopTransmissionBefore = 0x1c,
        MarkerSearchDistance = 0x47,
        [EditorBrowsable(EditorBrowsableState.Never)]
        MaximumVoltage = 0x54,
        [EditorBrowsable(EditorBrowsableState.Never)]
        BusVoltage = 0x55,
        [EditorBrowsable(EditorBrowsableState.Never)]
        MotorCommutationAngle = 0x4c,
        MXAbsolutePosition = 0x40,
        /// <summary>
        /// Phase current feedback is 0x2d for A and 0x2e for B. The phase voltage commands take
        /// 0x36 to 0x38 for A to C.
        /// </summary>
        PhaseACurrentFeedback = 0x2d,
        [EditorBrowsable(EditorBrowsableState.Never)]
        PhaseAVoltageCommand = 0x36,
        PhaseBCurrentFeedback = 0x2e,
        [EditorBrowsable(EditorBrowsableState.Never)]
        PhaseBVoltageCommand = 0x37,
        [EditorBrowsable(EditorBrowsableState.Never)]
        PhaseCVoltageCommand = 0x38,
        PiezoVoltageFeedback = 0x4e,
        PiezoVoltageCommand = 0x4f,
        [EditorBrowsable(EditorBrowsableState.Never)]
        FlashConfigStatus = 0x56,
        TimeSinceReset = 0x57,
        [EditorBrowsable(EditorBrowsableState.Never)]
        CommandOutputType = 0x58,
        [EditorBrowsable(EditorBrowsableState.Never)]
        StringDisplayHeight = 0x5a,
        [EditorBrowsable(EditorBrowsableState.Never)]
        StringDisplayWidth = 0x5b,
        [EditorBrowsable(EditorBrowsableState.Never)]
        BoardRevision = 0x5c,
        /// <summary>
        /// The PSO entries cluster together. Status is 0x26, and counter n is 0x26 plus n, so
        /// counter 3 is 0x29. The windows are 0x2a and 0x2b, and the four array indices are 0x3c to
        /// 0x3f.
        /// </summary>
        PSOCounter1 = 0x27,
        PSOCounter2 = 40,
        PSOCounter3 = 0x29,
        PSOStatus = 0x26,
        PSODistanceArrayIndex = 0x3e,
        PSOBitArrayIndex = 0x3f,
        PSOWindow1 = 0x2a,
        PSOWindow2 = 0x2b,
        PSOWindow1ArrayIndex = 0x3c,
        PSOWindow2ArrayIndex = 0x3d,
        PositionCalibrationAll = 0x31,
        PositionCommandRaw = 0x5e,
        ProgramPositionCommand = 80,
        ProgramPositionFeedback = 0x51,
        ResoluteAbsolutePosition = 0x4a,
        ResolverChannel1 = 50,
        ResolverChannel2 = 0x33,
        ServoUpdateRate = 0x41,
        CapacitanceSensorRawPosition = 0x62,
        /// <summary>
        /// The starting and ending positions take the adjacent codes 99 and 100, the highest in the
        /// enum.
        /// </summary>
        AccuracyCorrectionStartingPosition = 0x63,
        AccuracyCorrectionEndingPosition = 100
    }
}
