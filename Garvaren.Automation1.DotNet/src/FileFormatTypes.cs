using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The numbers are part of the contract with the controller; changing or reusing one changes
    /// the meaning of stored settings.
    /// </summary>
    public enum HyperWireCardMode
    {
        /// <summary>
        /// The controller will automatically detect the presence of a HyperWire card.
        /// </summary>
        AutoDetect = 0,
        /// <summary>
        /// The axis should communicate with a specific HyperWire card. This mode is
        /// required when more than one HyperWire card is present in the controller.
        /// </summary>
        Specific = 1,
    }

    /// <summary>
    /// None is 0, so a default-initialized field reads as no port chosen.
    /// </summary>
    public enum HyperWireCardPort
    {
        /// <summary>
        /// No HyperWire port is specified.
        /// </summary>
        None = 0,
        /// <summary>
        /// The axis should communicate with HyperWire port A.
        /// </summary>
        PortA = 1,
        /// <summary>
        /// The axis should communicate with HyperWire port B.
        /// </summary>
        PortB = 2,
    }

    /// <summary>
    /// Off is 0, so an unset value means communication is off.
    /// </summary>
    public enum HyperWireCommunicationMode
    {
        /// <summary>
        /// HyperWire communication is off
        /// </summary>
        Off = 0,
        /// <summary>
        /// HyperWire communication is on
        /// </summary>
        On = 1,
    }

    /// <summary>
    /// Contains a listing of the different HyperWire device types that are supported by the Automation1
    /// Software.
    /// </summary>
    public enum HyperWireDeviceType
    {
        /// <summary>
        /// The <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/> is
        /// not known. This value should be ignored.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: GL4, FLEX I/O
        /// </summary>
        GL4 = 1,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XR3 (Tinker Format), No Amplifier
        /// </summary>
        XR3_NoAmplifier = 2,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XR3 (Standard Format), XSP3 Power Connector
        /// </summary>
        XR3_XSP3 = 3,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XR3 (Standard Format), XSL3 Power Connector
        /// </summary>
        XR3_XSL3 = 4,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XR3 (Standard Format), QSL3e, QSL3e-L
        /// </summary>
        XR3_QSL3e = 5,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XC2
        /// </summary>
        XC2 = 6,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XC2e
        /// </summary>
        XC2e = 7,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XC4
        /// </summary>
        XC4 = 8,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XC4e
        /// </summary>
        XC4e = 9,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XL4s
        /// </summary>
        XL4s = 10,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XL5e
        /// </summary>
        XL5e = 11,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: SI4
        /// </summary>
        SI4 = 12,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XC6e
        /// </summary>
        XC6e = 13,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXC4
        /// </summary>
        iXC4 = 14,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXC4e
        /// </summary>
        iXC4e = 15,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XL2e
        /// </summary>
        XL2e = 16,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XR3 (Standard Format), QSL3, QSL3-2
        /// </summary>
        XR3_QSL3_2 = 17,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XI4
        /// </summary>
        XI4 = 18,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXL5e
        /// </summary>
        iXL5e = 19,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXC6e
        /// </summary>
        iXC6e = 20,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXR3 (Tinker Format), No Amplifier
        /// </summary>
        iXR3_NoAmplifier = 21,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXR3 (Standard Format), XSP3 Power Connector
        /// </summary>
        iXR3_XSP3 = 22,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXR3 (Standard Format), XSL3 Power Connector
        /// </summary>
        iXR3_XSL3 = 23,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXR3 (Standard Format), QSL3e, QSL3e-L
        /// </summary>
        iXR3_QSL3e = 24,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXR3 (Standard Format), QSL3, QSL3-2
        /// </summary>
        iXR3_QSL3_2 = 25,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: GI4
        /// </summary>
        GI4 = 26,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXC2
        /// </summary>
        iXC2 = 27,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXC2e
        /// </summary>
        iXC2e = 28,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXL2e
        /// </summary>
        iXL2e = 29,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXI4
        /// </summary>
        iXI4 = 30,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: FLEX
        /// </summary>
        FLEX = 31,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iFLEX
        /// </summary>
        iFLEX = 32,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: XA4
        /// </summary>
        XA4 = 33,
        /// <summary>
        /// This <see cref="HyperWireDeviceType"/> of this <see cref="AxisDeviceInformation"/>
        /// represents a type of amplifier such as: iXA4
        /// </summary>
        iXA4 = 34,
    }

    /// <summary>
    /// Enumerator for selecting external synchronization signals
    /// </summary>
    public enum HyperWireExternalSynchronizationSignal
    {
        /// <summary>
        /// No synchronization
        /// </summary>
        None = 0,
        /// <summary>
        /// Sync0 from the EtherCAT slave
        /// </summary>
        EthercatSync0 = 1,
    }

    /// <summary>
    /// Animation type for indicators.
    /// </summary>
    public enum IndicatorAnimationType
    {
        /// <summary>
        /// The indicator is lit solidly on one color.
        /// </summary>
        Solid = 0,
        /// <summary>
        /// The indicator "flashes". It displays a color and turns black and repeats.
        /// </summary>
        Flash = 1,
        /// <summary>
        /// The indicator "flashes" to another color. It displays one color once and the second color
        /// once and repeats.
        /// </summary>
        TwoColorFlash = 2,
        /// <summary>
        /// The indicator "cycles" colors. It displays a color for several state changes and then
        /// moves to another color and repeats.
        /// </summary>
        ColorSweep = 3,
    }

    /// <summary>
    /// Joystick input selection.
    /// </summary>
    public enum JoystickInput
    {
        /// <summary>
        /// The input number matches the value, 0 to 2.
        /// </summary>
        Input0 = 0,
        Input1 = 1,
        Input2 = 2,
    }

    /// <summary>
    /// This numbering from 0 to 3 matches ModbusServerRegister; the two enums must keep the same
    /// order if either changes.
    /// </summary>
    internal enum ModbusClientRegister
    {
        OutputWords = 0,
        OutputBits = 1,
        InputWords = 2,
        InputBits = 3,
    }

    /// <summary>
    /// The value 7 is skipped, so a plain cast of 7 yields an unnamed value; check with
    /// Enum.IsDefined before using a number read from outside.
    /// </summary>
    internal enum ModbusRegisterDataType
    {
        Bit = 1,
        Float32 = 2,
        Float64 = 3,
        UInt8 = 4,
        UInt16 = 5,
        UInt32 = 6,
        Int8 = 8,
        Int16 = 9,
        Int32 = 10,
    }

    /// <summary>
    /// Matches ModbusClientRegister one for one, 0 to 3.
    /// </summary>
    internal enum ModbusServerRegister
    {
        OutputWords = 0,
        OutputBits = 1,
        InputWords = 2,
        InputBits = 3,
    }

    /// <summary>
    /// Written/Read by Commands: MotorType
    /// Motor types
    /// </summary>
    public enum MotorType
    {
        /// <summary>
        /// Values 5 and 7 are skipped, so the numbers are not contiguous and cannot be used as
        /// array indexes.
        /// </summary>
        ACBrushlessLinear = 0,
        ACBrushlessRotary = 1,
        DCBrush = 2,
        StepperMotor = 3,
        ThreePhaseStepper = 4,
        TwoPhaseACBrushless = 6,
        PiezoActuator = 8,
        Galvo = 9,
    }


    /// <summary>
    /// Values are persisted as numbers; the member names' spelling carries no meaning.
    /// </summary>
    internal enum MotionInterpolationMode
    {
        TwoPositionTwoVelocity = 0,
        ThreePositionOnevelocity = 1,
    }

    /// <summary>
    /// Flags to indicate what text should be displayed when calling Normalcy().
    /// </summary>
    public enum NormalcyAlignment : long
    {
        /// <summary>
        /// Use this value to indicate no flag should be set. Normalcy appears on the left.
        /// </summary>
        Left = 0,
        /// <summary>
        /// Use to indicate Normalcy should be aligned to the right.
        /// </summary>
        Right = 1,
        /// <summary>
        /// Use to indicate Normalcy should be aligned to the last left alignment point.
        /// </summary>
        Relative = 2,
    }

    /// <summary>
    /// The order Decimal, Binary, Octal, Hexadecimal is fixed by the numbers, not by the size of
    /// the base.
    /// </summary>
    internal enum NumberBase
    {
        Decimal = 0,
        Binary = 1,
        Octal = 2,
        Hexadecimal = 3,
    }

    /// <summary>
    /// Written/Read by Commands
    /// </summary>
    public enum PiezoDefaultServoState
    {
        /// <summary>
        /// Off is 0, so the default state is off.
        /// </summary>
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// Each member is a single bit, so one status word can carry several at once; test with a mask
    /// rather than equality. For example, 0b101 means the clockwise limit and the home limit are
    /// both set.
    /// </summary>
    [Flags]
    public enum PrimaryFeedbackStatus
    {
        /// <summary>
        /// A value of 0 means no bit is set; HasFlag(None) is true for every value.
        /// </summary>
        None = 0,

        /// <summary>
        /// Limit input enabled in the clockwise direction
        /// </summary>
        CwEndOfTravelLimitInput = 1 << 0,

        /// <summary>
        /// Limit input enabled in the counter-clockwise direction
        /// </summary>
        CcwEndOfTravelLimitInput = 1 << 1,

        /// <summary>
        /// Home limit input enabled
        /// </summary>
        HomeLimitInput = 1 << 2,

        /// <summary>
        /// Marker input enabled
        /// </summary>
        MarkerInput = 1 << 3,

        /// <summary>
        /// sinusoidal encoder error detected
        /// </summary>
        SineEncoderError = 1 << 4,

        /// <summary>
        /// cosinusoidal encoder error detected
        /// </summary>
        CosineEncoderError = 1 << 5,

        /// <summary>
        /// Marker Latch
        /// </summary>
        MarkerLatch = 1 << 6,

        /// <summary>
        /// sine or cos peaks exceed sampling range.
        /// </summary>
        EncoderClipping = 1 << 7,

        /// <summary>
        /// Hall A Input
        /// </summary>
        HallAInput = 1 << 8,

        /// <summary>
        /// Hall B Input
        /// </summary>
        HallBInput = 1 << 9,

        /// <summary>
        /// Hall C Input
        /// </summary>
        HallCInput = 1 << 10,

        /// <summary>
        /// The raw value of the clockwise end of travel limit input.  This value is
        /// not subject to lockout behavior.
        /// </summary>
        RawCwEndOfTravelLimitInput = 1 << 11,

        /// <summary>
        /// The raw value of the counter-clockwise end of travel limit input.  This value is
        /// not subject to lockout behavior.
        /// </summary>
        RawCcwEndOfTravelLimitInput = 1 << 12,

        /// <summary>
        /// The raw value of the home limit input.  This value is
        /// not subject to lockout behavior.
        /// </summary>
        RawHomeLimitInput = 1 << 13,

        /// <summary>
        /// Provides a warning that the system is driving the auxiliary encoder feedback too fast for the MX4 card to recalculate the quadrature output. Quadrature output is still working within specification. Motion intended to drive the feedback with a 1 kHz ±0.1%, 50% ±1% duty cycle over a 5-5.8 V differential input to the MX4 card. Motor motion that exceeds ±1.5 kHz ±0.1% is at risk of triggering this warning.
        /// </summary>
        MxQuadratureWarning = 1 << 14,

        /// <summary>
        /// Provides a error that the system has driven the auxiliary encoder feedback too fast for the MX4 card to recalculate the quadrature output. Quadrature output is not providing valid feedback. Motion intended to drive the feedback with a 1 kHz ±0.1%, 50% ±1% duty cycle over a 5-5.8 V differential input to the MX4 card. Motion that exceeds ±3 kHz ±0.1% will trigger this error.
        /// </summary>
        MxQuadratureError = 1 << 15,

        /// <summary>
        /// Digital cosine sample exposed via Loop0 sampling.
        /// </summary>
        DigitalCosineInput0 = 1 << 16,

        /// <summary>
        /// Digital sine sample exposed via Loop0 sampling.
        /// </summary>
        DigitalSineInput0 = 1 << 17,

        /// <summary>
        /// Digital cosine sample exposed via Loop1 sampling.
        /// </summary>
        DigitalCosineInput1 = 1 << 18,

        /// <summary>
        /// Digital sine sample exposed via Loop1 sampling.
        /// </summary>
        DigitalSineInput1 = 1 << 19,


        /// <summary>
        /// Limit input enabled in the clockwise direction
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CwEndOfTravelLimitInput. Use CwEndOfTravelLimitInput instead of this enum value.", false)]
        CwEotLimit = CwEndOfTravelLimitInput,

        /// <summary>
        /// Limit input enabled in the counter-clockwise direction
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to CcwEndOfTravelLimitInput. Use CcwEndOfTravelLimitInput instead of this enum value.", false)]
        CcwEotLimit = CcwEndOfTravelLimitInput,

        /// <summary>
        /// Home limit input enabled
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to HomeLimitInput. Use HomeLimitInput instead of this enum value.", false)]
        HomeLimit = HomeLimitInput,

        /// <summary>
        /// The raw value of the clockwise end of travel limit input.  This value is
        /// not subject to lockout behavior.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to RawCwEndOfTravelLimitInput. Use RawCwEndOfTravelLimitInput instead of this enum value.", false)]
        RawCwEotLimit = RawCwEndOfTravelLimitInput,

        /// <summary>
        /// The raw value of the counter-clockwise end of travel limit input.  This value is
        /// not subject to lockout behavior.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to RawCcwEndOfTravelLimitInput. Use RawCcwEndOfTravelLimitInput instead of this enum value.", false)]
        RawCcwEotLimit = RawCcwEndOfTravelLimitInput,

        /// <summary>
        /// The raw value of the home limit input.  This value is
        /// not subject to lockout behavior.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to RawHomeLimitInput. Use RawHomeLimitInput instead of this enum value.", false)]
        RawHomeLimit = RawHomeLimitInput,

        /// <summary>
        /// Digital cosine sample exposed via Loop0 sampling.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to DigitalCosineInput0. Use DigitalCosineInput0 instead of this enum value.", false)]
        DigitalCosineInput = DigitalCosineInput0,

        /// <summary>
        /// Digital sine sample exposed via Loop0 sampling.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version of Automation1 software. This enum value has been renamed to DigitalSineInput0. Use DigitalSineInput0 instead of this enum value.", false)]
        DigitalSineInput = DigitalSineInput0
    }

    /// <summary>
    /// Values 7 and 8 are skipped, so the numbers are not contiguous.
    /// </summary>
    public enum PrimaryFeedbackType
    {
        None = 0,
        IncrementalEncoderSquareWave = 1,
        IncrementalEncoderSineWave = 2,
        AbsoluteEncoderEnDatwithSineWaveIncremental = 3,
        AbsoluteEncoderEnDat = 4,
        HallEffectSwitches = 5,
        AbsoluteEncoderSSI = 6,
        AbsoluteEncoderBiSS = 9,
        AbsoluteEncoderBiSSwithSineWaveIncremental = 10,
        CapacitanceSensor = 11,
        /// <summary>
        /// An optical EnDat encoder, which also gives sine wave incremental signals.
        /// </summary>
        OpticalEnDat = AbsoluteEncoderEnDatwithSineWaveIncremental,
        /// <summary>
        /// A magnetic EnDat encoder, which gives the absolute position only.
        /// </summary>
        MagneticEnDat = AbsoluteEncoderEnDat,
    }

    /// <summary>
    /// Metric is 0 and is the default for an uninitialized field.
    /// </summary>
    internal enum PrimaryUnitsMapping
    {
        Metric = 0,
        English = 1,
    }

    /// <summary>
    /// Enumeration of allowed encoder event directions for PSO distance events
    /// </summary>
    public enum PsoDistanceAllowedEventDirection : long
    {
        /// <summary>
        /// Allows events regardless of direction
        /// </summary>
        Both = 0L,
        /// <summary>
        /// Allows events in the positive direction only
        /// </summary>
        Positive = 1L,
        /// <summary>
        /// Allows events in the negative direction only
        /// </summary>
        Negative = 2L,
    }

    /// <summary>
    /// Enumeration for controlling the counter reset behavior when using the PSO
    /// distance counter.
    /// </summary>
    /// <remarks>
    /// <para>
    ///      When the distance counter reaches the trigger limit packet count it
    ///       either will reset and begin counting up to the limit again; or, if
    ///       there is static PSO data loaded, it will begin outputting the
    ///       static PSO data.
    /// </para>
    /// <para>
    ///      The distance counter can only accept a single reset mask at a time.
    ///       Not all of the reset masks can be combined. Additional reset masks
    ///       can only be supported with respect to each other if their descriptions
    ///       state as such, but if attempted to be combined will throw an error.
    /// </para>
    /// </remarks>
    public enum PsoDistanceCounterResetMask
    {
        /// <summary>
        ///      This mask resets the counter when no encoder movement has occurred
        ///       since the previous distance event. This is typical usage when the
        ///       motor is performing small engraving moves and encoder movement is
        ///       below the trigger limit. Only available with <see cref="ResetOnMarker"/>.
        /// </summary>
        ResetUntilMarker = 1 << 0,
        /// <summary>
        ///      This mask resets the counter when an Auto Marker event is detected.
        /// </summary>
        ResetOnMarker = 1 << 1,
        /// <summary>
        ///      This mask resets the counter when there is encoder movement in the
        ///       distance direction, opposite the PSO static output direction. Best
        ///       used when PSO static state runs in reverse direction to the output
        ///       trigger. Cannot be combined with <see cref="PsoDistanceCounterResetMask.ResetWhenLaserOff"/>
        ///       or <see cref="PsoDistanceCounterResetMask.ResetWhenOutputOff"/>.
        /// </summary>
        ResetOutsideWindow = 1 << 2,
        /// <summary>
        ///      This mask resets the counter when the laser is in the off state.
        ///       This is typical usage when extremely small moves in the trigger
        ///       direction require tiny packet sizing. Only available with
        ///       <see cref="ResetUntilMarker"/>.
        /// </summary>
        ResetWhenLaserOff = 1 << 3,
        /// <summary>
        ///      This mask resets the counter when the PSO static state is off.  Much
        ///       like resetting when the laser is off, this is best used when small
        ///       moves in the trigger direction require tiny packet sizing. Only
        ///       available with <see cref="ResetUntilMarker"/>.
        /// </summary>
        ResetWhenOutputOff = 1 << 4
    }

    /// <summary>
    /// Enumeration of usable PSO input encoders.
    /// </summary>
    public enum PsoDistanceInput : long
    {
        /// <summary>
        /// Obsolete members share their numeric value with the renamed members below, so 100 and
        /// GL4PrimaryFeedbackAxis1Encoder0 are the same value. Converting 100 back to a name may
        /// give either spelling, so code should compare values, not names.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to GL4PrimaryFeedbackAxis1Encoder0." +
                  " Use GL4PrimaryFeedbackAxis1Encoder0 " +
                  "instead of this enum value.", false)]
        GL4PrimaryFeedbackAxis1 = 100,
        /// <summary>
        /// Same value as GL4PrimaryFeedbackAxis2Encoder0 (101); the two names are interchangeable
        /// at run time.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to GL4PrimaryFeedbackAxis2Encoder0." +
                  " Use GL4PrimaryFeedbackAxis2Encoder0 " +
                  "instead of this enum value.", false)]
        GL4PrimaryFeedbackAxis2 = 101,
        /// <summary>
        /// Same value as XI4AuxiliaryFeedbackAxis1 (165). Keep the two in step if the numbering
        /// ever changes.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to XI4AuxiliaryFeedbackAxis1." +
                  " Use XI4AuxiliaryFeedbackAxis1 " +
                  "instead of this enum value.", false)]
        XI4AuxiliaryFeedback1 = 165,
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to XI4AuxiliaryFeedbackAxis2." +
                  " Use XI4AuxiliaryFeedbackAxis2 " +
                  "instead of this enum value.", false)]
        XI4AuxiliaryFeedback2 = 166,
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to XI4AuxiliaryFeedbackAxis3." +
                  " Use XI4AuxiliaryFeedbackAxis3 " +
                  "instead of this enum value.", false)]
        XI4AuxiliaryFeedback3 = 167,
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to XI4AuxiliaryFeedbackAxis4." +
                  " Use XI4AuxiliaryFeedbackAxis4 " +
                  "instead of this enum value.", false)]
        XI4AuxiliaryFeedback4 = 168,
        /// <summary>
        /// Same value as iXI4AuxiliaryFeedbackAxis1 (228); the other obsolete iXI4 names map to 229
        /// through 231 the same way.
        /// </summary>
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to iXI4AuxiliaryFeedbackAxis1." +
                  " Use iXI4AuxiliaryFeedbackAxis1 " +
                  "instead of this enum value.", false)]
        iXI4AuxiliaryFeedback1 = 228,
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to iXI4AuxiliaryFeedbackAxis2." +
                  " Use iXI4AuxiliaryFeedbackAxis2 " +
                  "instead of this enum value.", false)]
        iXI4AuxiliaryFeedback2 = 229,
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to iXI4AuxiliaryFeedbackAxis3." +
                  " Use iXI4AuxiliaryFeedbackAxis3 " +
                  "instead of this enum value.", false)]
        iXI4AuxiliaryFeedback3 = 230,
        [Obsolete("This enum value is deprecated and will be removed in the next major version " +
                  "of Automation1 software. This enum value has been renamed to iXI4AuxiliaryFeedbackAxis4." +
                  " Use iXI4AuxiliaryFeedbackAxis4 " +
                  "instead of this enum value.", false)]
        iXI4AuxiliaryFeedback4 = 231,

        /// <summary>
        /// Values 100 through 293 form one flat numbering across all device families. New inputs
        /// are appended with fresh numbers, as at 288 to 293, rather than inserted, so existing
        /// values never shift.
        /// </summary>
        GL4PrimaryFeedbackAxis1Encoder0 = 100,
        GL4PrimaryFeedbackAxis2Encoder0 = 101,
        GL4IfovFeedbackAxis1 = 102,
        GL4IfovFeedbackAxis2 = 103,
        GL4AuxiliaryFeedbackAxis1 = 104,
        GL4AuxiliaryFeedbackAxis2 = 105,
        GL4SyncPortA = 106,
        GL4SyncPortB = 107,
        GL4DrivePulseStreamAxis1 = 108,
        GL4DrivePulseStreamAxis2 = 109,
        XL4sPrimaryFeedback = 110,
        XL4sAuxiliaryFeedback = 111,
        XL4sSyncPortA = 112,
        XL4sSyncPortB = 113,
        XL4sDrivePulseStream = 114,
        XR3PrimaryFeedbackAxis1 = 115,
        XR3PrimaryFeedbackAxis2 = 116,
        XR3PrimaryFeedbackAxis3 = 117,
        XR3PrimaryFeedbackAxis4 = 118,
        XR3PrimaryFeedbackAxis5 = 119,
        XR3PrimaryFeedbackAxis6 = 120,
        XR3AuxiliaryFeedbackAxis1 = 121,
        XR3AuxiliaryFeedbackAxis2 = 122,
        XR3AuxiliaryFeedbackAxis3 = 123,
        XR3AuxiliaryFeedbackAxis4 = 124,
        XR3AuxiliaryFeedbackAxis5 = 125,
        XR3AuxiliaryFeedbackAxis6 = 126,
        XR3SyncPortA = 127,
        XR3SyncPortB = 128,
        XR3DrivePulseStream = 129,
        XC4PrimaryFeedback = 130,
        XC4AuxiliaryFeedback = 131,
        XC4SyncPortA = 132,
        XC4SyncPortB = 133,
        XC4DrivePulseStream = 134,
        XC4ePrimaryFeedback = 135,
        XC4eAuxiliaryFeedback = 136,
        XC4eSyncPortA = 137,
        XC4eSyncPortB = 138,
        XC4eDrivePulseStream = 139,
        XC6ePrimaryFeedback = 140,
        XC6eAuxiliaryFeedback = 141,
        XC6eSyncPortA = 142,
        XC6eSyncPortB = 143,
        XC6eDrivePulseStream = 144,
        XL5ePrimaryFeedback = 145,
        XL5eAuxiliaryFeedback = 146,
        XL5eSyncPortA = 147,
        XL5eSyncPortB = 148,
        XL5eDrivePulseStream = 149,
        XC2PrimaryFeedback = 150,
        XC2AuxiliaryFeedback = 151,
        XC2DrivePulseStream = 152,
        XC2ePrimaryFeedback = 153,
        XC2eAuxiliaryFeedback = 154,
        XC2eDrivePulseStream = 155,
        XL2ePrimaryFeedback = 156,
        XL2eAuxiliaryFeedback = 157,
        XL2eSyncPortA = 158,
        XL2eSyncPortB = 159,
        XL2eDrivePulseStream = 160,
        XI4PrimaryFeedbackAxis1 = 161,
        XI4PrimaryFeedbackAxis2 = 162,
        XI4PrimaryFeedbackAxis3 = 163,
        XI4PrimaryFeedbackAxis4 = 164,
        XI4AuxiliaryFeedbackAxis1 = 165,
        XI4AuxiliaryFeedbackAxis2 = 166,
        XI4AuxiliaryFeedbackAxis3 = 167,
        XI4AuxiliaryFeedbackAxis4 = 168,
        XI4SyncPortA = 169,
        XI4SyncPortB = 170,
        XI4DrivePulseStreamAxis1 = 171,
        XI4DrivePulseStreamAxis2 = 172,
        XI4DrivePulseStreamAxis3 = 173,
        XI4DrivePulseStreamAxis4 = 174,
        iXC4PrimaryFeedback = 175,
        iXC4AuxiliaryFeedback = 176,
        iXC4SyncPortA = 177,
        iXC4SyncPortB = 178,
        iXC4DrivePulseStream = 179,
        iXC4ePrimaryFeedback = 180,
        iXC4eAuxiliaryFeedback = 181,
        iXC4eSyncPortA = 182,
        iXC4eSyncPortB = 183,
        iXC4eDrivePulseStream = 184,
        iXC6ePrimaryFeedback = 185,
        iXC6eAuxiliaryFeedback = 186,
        iXC6eSyncPortA = 187,
        iXC6eSyncPortB = 188,
        iXC6eDrivePulseStream = 189,
        iXL5ePrimaryFeedback = 190,
        iXL5eAuxiliaryFeedback = 191,
        iXL5eSyncPortA = 192,
        iXL5eSyncPortB = 193,
        iXL5eDrivePulseStream = 194,
        iXR3PrimaryFeedbackAxis1 = 195,
        iXR3PrimaryFeedbackAxis2 = 196,
        iXR3PrimaryFeedbackAxis3 = 197,
        iXR3PrimaryFeedbackAxis4 = 198,
        iXR3PrimaryFeedbackAxis5 = 199,
        iXR3PrimaryFeedbackAxis6 = 200,
        iXR3AuxiliaryFeedbackAxis1 = 201,
        iXR3AuxiliaryFeedbackAxis2 = 202,
        iXR3AuxiliaryFeedbackAxis3 = 203,
        iXR3AuxiliaryFeedbackAxis4 = 204,
        iXR3AuxiliaryFeedbackAxis5 = 205,
        iXR3AuxiliaryFeedbackAxis6 = 206,
        iXR3SyncPortA = 207,
        iXR3SyncPortB = 208,
        iXR3DrivePulseStream = 209,
        GI4DrivePulseStreamAxis1 = 210,
        GI4DrivePulseStreamAxis2 = 211,
        GI4DrivePulseStreamAxis3 = 212,
        iXC2PrimaryFeedback = 213,
        iXC2AuxiliaryFeedback = 214,
        iXC2DrivePulseStream = 215,
        iXC2ePrimaryFeedback = 216,
        iXC2eAuxiliaryFeedback = 217,
        iXC2eDrivePulseStream = 218,
        iXL2ePrimaryFeedback = 219,
        iXL2eAuxiliaryFeedback = 220,
        iXL2eSyncPortA = 221,
        iXL2eSyncPortB = 222,
        iXL2eDrivePulseStream = 223,
        iXI4PrimaryFeedbackAxis1 = 224,
        iXI4PrimaryFeedbackAxis2 = 225,
        iXI4PrimaryFeedbackAxis3 = 226,
        iXI4PrimaryFeedbackAxis4 = 227,
        iXI4AuxiliaryFeedbackAxis1 = 228,
        iXI4AuxiliaryFeedbackAxis2 = 229,
        iXI4AuxiliaryFeedbackAxis3 = 230,
        iXI4AuxiliaryFeedbackAxis4 = 231,
        iXI4SyncPortA = 232,
        iXI4SyncPortB = 233,
        iXI4DrivePulseStreamAxis1 = 234,
        iXI4DrivePulseStreamAxis2 = 235,
        iXI4DrivePulseStreamAxis3 = 236,
        iXI4DrivePulseStreamAxis4 = 237,
        FLEXPrimaryFeedbackAxis1 = 238,
        FLEXPrimaryFeedbackAxis2 = 239,
        FLEXPrimaryFeedbackAxis3 = 240,
        FLEXPrimaryFeedbackAxis4 = 241,
        FLEXAuxiliaryFeedbackAxis1 = 242,
        FLEXAuxiliaryFeedbackAxis2 = 243,
        FLEXAuxiliaryFeedbackAxis3 = 244,
        FLEXAuxiliaryFeedbackAxis4 = 245,
        FLEXSyncPortA = 246,
        FLEXSyncPortB = 247,
        FLEXDrivePulseStreamAxis1 = 248,
        FLEXDrivePulseStreamAxis2 = 249,
        FLEXDrivePulseStreamAxis3 = 250,
        FLEXDrivePulseStreamAxis4 = 251,
        iFLEXPrimaryFeedbackAxis1 = 252,
        iFLEXPrimaryFeedbackAxis2 = 253,
        iFLEXPrimaryFeedbackAxis3 = 254,
        iFLEXPrimaryFeedbackAxis4 = 255,
        iFLEXAuxiliaryFeedbackAxis1 = 256,
        iFLEXAuxiliaryFeedbackAxis2 = 257,
        iFLEXAuxiliaryFeedbackAxis3 = 258,
        iFLEXAuxiliaryFeedbackAxis4 = 259,
        iFLEXSyncPortA = 260,
        iFLEXSyncPortB = 261,
        iFLEXDrivePulseStreamAxis1 = 262,
        iFLEXDrivePulseStreamAxis2 = 263,
        iFLEXDrivePulseStreamAxis3 = 264,
        iFLEXDrivePulseStreamAxis4 = 265,
        /// <summary>
        /// XA4 and iXA4 axes 3 and 4 sit at 274 to 281, after iXA4 axis 2, not beside axes 1 and 2.
        /// The numbers cannot be inferred from the name order.
        /// </summary>
        XA4PrimaryFeedbackAxis1 = 266,
        XA4PrimaryFeedbackAxis2 = 267,
        XA4DrivePulseStreamAxis1 = 268,
        XA4DrivePulseStreamAxis2 = 269,
        iXA4PrimaryFeedbackAxis1 = 270,
        iXA4PrimaryFeedbackAxis2 = 271,
        iXA4DrivePulseStreamAxis1 = 272,
        iXA4DrivePulseStreamAxis2 = 273,
        XA4PrimaryFeedbackAxis3 = 274,
        XA4PrimaryFeedbackAxis4 = 275,
        XA4DrivePulseStreamAxis3 = 276,
        XA4DrivePulseStreamAxis4 = 277,
        iXA4PrimaryFeedbackAxis3 = 278,
        iXA4PrimaryFeedbackAxis4 = 279,
        iXA4DrivePulseStreamAxis3 = 280,
        iXA4DrivePulseStreamAxis4 = 281,
        XA4SyncPortA = 282,
        XA4SyncPortB = 283,
        iXA4SyncPortA = 284,
        iXA4SyncPortB = 285,
        XA4AuxiliaryFeedback = 286,
        iXA4AuxiliaryFeedback = 287,
        /// <summary>
        /// Transformation channel outputs are not tied to a device family and take the next free
        /// numbers, 288 to 291.
        /// </summary>
        PsoTransformationChannel0Output = 288,
        PsoTransformationChannel1Output = 289,
        PsoTransformationChannel2Output = 290,
        PsoTransformationChannel3Output = 291,
        /// <summary>
        /// The second encoder of each GL4 axis comes after every other input (292, 293), apart from
        /// its Encoder0 partner at 100 and 101.
        /// </summary>
        GL4PrimaryFeedbackAxis1Encoder1 = 292,
        GL4PrimaryFeedbackAxis2Encoder1 = 293
    }


    /// <summary>
    /// Enumeration for specifying which bits of an event to use for events.
    /// </summary>
    public enum PsoEventMask
    {
        /// <summary>
        /// Used to specify whether to use the PSO window on the trigger event.
        /// </summary>
        WindowMask = (1 << 0),
        /// <summary>
        /// Used to invert the PSO input before it is checked against then
        /// window settings. Only supported in conjunction with the only PSO
        /// mask bit.
        /// </summary>
        WindowMaskInvert = (1 << 1),
        /// <summary>
        /// Used to specify whether to use the laser's state on the trigger event
        /// </summary>
        LaserMask = (1 << 2),
        /// <summary>
        /// Used to specify whether to use the laser's bitmap data
        /// </summary>
        BitMask = (1 << 3)
    }

    /// <summary>
    /// Available PSO outputs.
    /// </summary>
    public enum PsoOutputPin : long
    {
        /// <summary>
        /// Each device family's pins occupy their own numbers starting at 100; a "None" member such
        /// as GL4None is a real pin value of its own, not zero.
        /// </summary>
        GL4None = 100,
        GL4LaserOutput0 = 101,
        XL4sNone = 102,
        XL4sLaserOutput0 = 103,
        XR3None = 104,
        XR3PsoOutput1 = 105,
        XR3PsoOutput2 = 106,
        XR3PsoOutput3 = 107,
        XC4DedicatedOutput = 108,
        XC4AuxiliaryMarkerDifferential = 109,
        XC4AuxiliaryMarkerSingleEnded = 110,
        XC4eDedicatedOutput = 111,
        XC4eAuxiliaryMarkerDifferential = 112,
        XC4eAuxiliaryMarkerSingleEnded = 113,
        XC6eDedicatedOutput = 114,
        XC6eAuxiliaryMarkerDifferential = 115,
        XC6eAuxiliaryMarkerSingleEnded = 116,
        XL5eDedicatedOutput = 117,
        XL5eAuxiliaryMarkerDifferential = 118,
        XL5eAuxiliaryMarkerSingleEnded = 119,
        XC2DedicatedOutput = 120,
        XC2eDedicatedOutput = 121,
        XL2eDedicatedOutput = 122,
        XI4DedicatedOutput = 123,
        iXC4DedicatedOutput = 124,
        iXC4AuxiliaryMarkerDifferential = 125,
        iXC4AuxiliaryMarkerSingleEnded = 126,
        iXC4eDedicatedOutput = 127,
        iXC4eAuxiliaryMarkerDifferential = 128,
        iXC4eAuxiliaryMarkerSingleEnded = 129,
        iXC6eDedicatedOutput = 130,
        iXC6eAuxiliaryMarkerDifferential = 131,
        iXC6eAuxiliaryMarkerSingleEnded = 132,
        iXL5eDedicatedOutput = 133,
        iXL5eAuxiliaryMarkerDifferential = 134,
        iXL5eAuxiliaryMarkerSingleEnded = 135,
        iXR3None = 136,
        iXR3PsoOutput1 = 137,
        iXR3PsoOutput2 = 138,
        iXR3PsoOutput3 = 139,
        GI4None = 140,
        GI4LaserOutput0 = 141,
        iXC2DedicatedOutput = 142,
        iXC2eDedicatedOutput = 143,
        iXL2eDedicatedOutput = 144,
        iXI4DedicatedOutput = 145,
        FLEXDedicatedOutput = 146,
        iFLEXDedicatedOutput = 147,
        XA4DedicatedOutput = 148,
        iXA4DedicatedOutput = 149
    }


    /// <summary>
    /// Available options for PSO output.
    /// </summary>
    public enum PsoOutputSource : long
    {
        /// <summary>
        /// The waveform to be outputted over PSO.
        /// </summary>
        Waveform = 1,
        /// <summary>
        /// The output from the PSO windowing logic.
        /// </summary>
        WindowOutput = 2,
        /// <summary>
        /// The inverted output from the PSO windowing logic.
        /// </summary>
        WindowOutputInvert = 3,
        /// <summary>
        /// The output from the PSO bitmap. Only supported on qualifying hardware.
        /// </summary>
        Bitmap = 4,
        /// <summary>
        /// Sets the given output to pulse when new data is sampled.
        /// </summary>
        DataCollectionSyncPulse = 5
    }
}
