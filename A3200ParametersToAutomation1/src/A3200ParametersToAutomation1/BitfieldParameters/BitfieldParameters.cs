/*
 * Wraps controller parameters that are stored as 32-bit unsigned words, with one small class per
 * parameter and the whole word kept in RawValue. Most classes split the word into named sections.
 * Each section has a static mask property, an enum whose nonzero members sit at that mask's bit
 * positions, and a typed property. That property's getter and setter pass RawValue and the mask to
 * BitHelper.GetSection and BitHelper.SetSection. RawValue_AllBits ORs a class's masks into the set
 * of bits the class maps. The fault-mask classes expose only RawValue and a bit enum, so callers
 * combine those members against RawValue themselves.
 */
using System;
using System.Threading.Tasks;

namespace A3200ParametersToAutomation1.BitfieldParameters
{
    #region Axis[a].AxisType ($88)

    /// <summary>
    /// One-section wrapper whose mask is bit 0 alone, so Dominant (0) and Dependent (1) are the
    /// only two values that section can take.
    /// </summary>
    public class AxisType
    {
        public enum AxisTypeEnum : uint
        {
            Dominant = 0,
            Dependent = 1
        }

        /// <summary>
        /// Equals AxisType_AllBits (1) because AxisTypeValue is the only section; any other
        /// RawValue bit is not mapped to a property of this class.
        /// </summary>
        public static uint RawValue_AllBits
        {
            get
            {
                return AxisType_AllBits;
            }
        }

        /// <summary>
        /// Holds the whole parameter word. AxisTypeValue reads and rewrites it, so assigning
        /// RawValue after setting AxisTypeValue replaces what the setter stored.
        /// </summary>
        public uint RawValue { get; set; }

        public AxisTypeEnum AxisTypeValue
        {
            get
            {
                // The section result is cast straight to AxisTypeEnum with no range check.
                return (AxisTypeEnum)BitHelper.GetSection(RawValue, AxisType_AllBits);
            }
            set
            {
                // SetSection receives the current RawValue as well as the mask and the new value,
                // and its return replaces RawValue, so each set reads the word before writing it.
                RawValue = BitHelper.SetSection(RawValue, AxisType_AllBits, (uint)value);
            }
        }

        public static uint AxisType_AllBits
        {
            get
            {
                return 1U;
            }
        }
    }

    #endregion

    #region Axis[a].ReverseMotionDirection ($8C)

    /// <summary>
    /// Same one-bit layout as AxisType: bit 0 chooses between No (0) and Yes (1).
    /// </summary>
    public class ReverseMotionDirection
    {
        public enum ReverseMotionDirectionEnum : uint
        {
            No = 0,
            Yes = 1
        }

        public static uint RawValue_AllBits
        {
            get
            {
                return ReverseMotionDirection_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public ReverseMotionDirectionEnum ReverseMotionDirectionValue
        {
            get
            {
                // The cast to the enum is unchecked, like every section getter in this file.
                return (ReverseMotionDirectionEnum)BitHelper.GetSection(RawValue, ReverseMotionDirection_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, ReverseMotionDirection_AllBits, (uint)value);
            }
        }

        public static uint ReverseMotionDirection_AllBits
        {
            get
            {
                return 1U;
            }
        }
    }

    #endregion

    #region Axis[a].ServoLoopSetup ($E1)

    /// <summary>
    /// Three one-bit sections at bits 4, 5 and 14. Each enum's nonzero member equals its section's
    /// mask, so values are written at their own bit position and not shifted down to bit 0.
    /// </summary>
    public class ServoLoopSetup
    {
        /// <summary>
        /// CurrentCommandOutputs is 16, the same number as XI4StepperMode_AllBits, so the value
        /// handed to SetSection is already at bit 4.
        /// </summary>
        public enum XI4StepperMode : uint
        {
            ClockDirectionOutputs = 0U,
            CurrentCommandOutputs = 16U
        }

        public enum MotorOutputsWhenDisabled : uint
        {
            OpenCircuit = 0U,
            ShortedtoNegativeBus = 32U
        }

        /// <summary>
        /// Inverted is 16384, bit 14, matching CurrentCommandPolarity_AllBits.
        /// </summary>
        public enum CurrentCommandPolarity : uint
        {
            Normal = 0U,
            Inverted = 16384U
        }

        /// <summary>
        /// OR of the three section masks: 16 | 32 | 16384 = 16432. A new section needs its mask
        /// added here as well as its own mask property.
        /// </summary>
        public static uint RawValue_AllBits
        {
            get
            {
                return 
                    XI4StepperMode_AllBits
                    | MotorOutputsWhenDisabled_AllBits
                    | CurrentCommandPolarity_AllBits;
            }
        }
        public uint RawValue { get; set; }

        /// <summary>
        /// The three masks are disjoint, so no two properties of this class name the same bit of
        /// RawValue.
        /// </summary>
        public XI4StepperMode XI4StepperModeValue
        {
            get
            {
                return (XI4StepperMode)BitHelper.GetSection(this.RawValue, XI4StepperMode_AllBits);
            }
            set
            {
                this.RawValue = BitHelper.SetSection(this.RawValue, XI4StepperMode_AllBits, (uint)value);
            }
        }
        public MotorOutputsWhenDisabled MotorOutputsWhenDisabledValue
        {
            get
            {
                return (MotorOutputsWhenDisabled)BitHelper.GetSection(this.RawValue, MotorOutputsWhenDisabled_AllBits);
            }
            set
            {
                this.RawValue = BitHelper.SetSection(this.RawValue, MotorOutputsWhenDisabled_AllBits, (uint)value);
            }
        }
        public CurrentCommandPolarity CurrentCommandPolarityValue
        {
            get
            {
                return (CurrentCommandPolarity)BitHelper.GetSection(this.RawValue, CurrentCommandPolarity_AllBits);
            }
            set
            {
                this.RawValue = BitHelper.SetSection(this.RawValue, CurrentCommandPolarity_AllBits, (uint)value);
            }
        }
        public static uint XI4StepperMode_AllBits
        {
            get
            {
                return 16U;
            }
        }
        public static uint MotorOutputsWhenDisabled_AllBits
        {
            get
            {
                return 32U;
            }
        }
        /// <summary>
        /// Bit 14 (16384). Bits 6 through 13 lie between this and MotorOutputsWhenDisabled and
        /// belong to no section of this class.
        /// </summary>
        public static uint CurrentCommandPolarity_AllBits
        {
            get
            {
                return 16384U;
            }
        }
    }

    #endregion

    #region Axis[a].FaultMask ($4AB)

    /// <summary>
    /// Unlike the sectioned classes, this class has no typed property. Each FaultMaskBits member is
    /// a single bit that callers test or combine against RawValue directly.
    /// </summary>
    public class FaultMask
    {
        /// <summary>
        /// Bits 13, 14, 16, 20, 21, 22, 29 and 31 have no member. The enum lacks [Flags], so
        /// ToString of a combination of members prints a number rather than member names.
        /// </summary>
        public enum FaultMaskBits : uint
        {
            PositionErrorFault = 1U,
            OverCurrentFault = 2U,
            CwEndOfTravelLimitFault = 4U,
            CcwEndOfTravelLimitFault = 8U,
            CwSoftwareLimitFault = 16U,
            CcwSoftwareLimitFault = 32U,
            AmplifierFault = 64U,
            FeedbackInput0Fault = 128U,
            FeedbackInput1Fault = 256U,
            HallSensorFault = 512U,
            MaxVelocityCommandFault = 1024U,
            EmergencyStopFault = 2048U,
            VelocityErrorFault = 4096U,
            ExternalFault = 32768U,
            MotorTemperatureFault = 131072U,
            AmplifierTemperatureFault = 262144U,
            EncoderFault = 524288U,
            FeedbackScalingFault = 8388608U,
            MarkerSearchFault = 16777216U,
            SafeZoneFault = 33554432U,
            InPositionTimeoutFault = 67108864U,
            VoltageClampFault = 134217728U,
            MotorSupplyFault = 268435456U,
            InternalFault = 1073741824U
        }

        /// <summary>
        /// 1603182591 is the sum, and so the OR, of all 24 FaultMaskBits members. A member added to
        /// the enum has to be added here too.
        /// </summary>
        public static uint RawValue_AllBits
        {
            get
            {
                return 1603182591U;
            }
        }
        public uint RawValue { get; set; }
    }

    #endregion

    #region Axis[a].FaultMaskDisable ($4C1)

    /// <summary>
    /// Same 24-bit layout as FaultMask. Its enum is a separate type, so its members need an
    /// explicit cast to be compared with or assigned to another class's bits.
    /// </summary>
    public class FaultMaskDisable
    {
        public enum FaultMaskDisableBits : uint
        {
            PositionErrorFault = 1U,
            OverCurrentFault = 2U,
            CwEndOfTravelLimitFault = 4U,
            CcwEndOfTravelLimitFault = 8U,
            CwSoftwareLimitFault = 16U,
            CcwSoftwareLimitFault = 32U,
            AmplifierFault = 64U,
            FeedbackInput0Fault = 128U,
            FeedbackInput1Fault = 256U,
            HallSensorFault = 512U,
            MaxVelocityCommandFault = 1024U,
            EmergencyStopFault = 2048U,
            VelocityErrorFault = 4096U,
            ExternalFault = 32768U,
            MotorTemperatureFault = 131072U,
            AmplifierTemperatureFault = 262144U,
            EncoderFault = 524288U,
            FeedbackScalingFault = 8388608U,
            MarkerSearchFault = 16777216U,
            SafeZoneFault = 33554432U,
            InPositionTimeoutFault = 67108864U,
            VoltageClampFault = 134217728U,
            MotorSupplyFault = 268435456U,
            InternalFault = 1073741824U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                // Must stay equal to the OR of the FaultMaskDisableBits members, the same
                // 1603182591 as FaultMask.
                return 1603182591U;
            }
        }
        public uint RawValue { get; set; }
    }

    #endregion

    #region Axis[a].FaultMaskDecel ($4AC)

    /// <summary>
    /// Third copy of the 24-bit fault layout, with its own FaultMaskDecelBits enum and no typed
    /// property over RawValue.
    /// </summary>
    public class FaultMaskDecel
    {
        public enum FaultMaskDecelBits : uint
        {
            PositionErrorFault = 1U,
            OverCurrentFault = 2U,
            CwEndOfTravelLimitFault = 4U,
            CcwEndOfTravelLimitFault = 8U,
            CwSoftwareLimitFault = 16U,
            CcwSoftwareLimitFault = 32U,
            AmplifierFault = 64U,
            FeedbackInput0Fault = 128U,
            FeedbackInput1Fault = 256U,
            HallSensorFault = 512U,
            MaxVelocityCommandFault = 1024U,
            EmergencyStopFault = 2048U,
            VelocityErrorFault = 4096U,
            ExternalFault = 32768U,
            MotorTemperatureFault = 131072U,
            AmplifierTemperatureFault = 262144U,
            EncoderFault = 524288U,
            FeedbackScalingFault = 8388608U,
            MarkerSearchFault = 16777216U,
            SafeZoneFault = 33554432U,
            InPositionTimeoutFault = 67108864U,
            VoltageClampFault = 134217728U,
            MotorSupplyFault = 268435456U,
            InternalFault = 1073741824U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                // Same OR of all 24 members. The four fault-mask classes keep their own copies of
                // this number, and each must change alongside its enum.
                return 1603182591U;
            }
        }
        public uint RawValue { get; set; }
    }

    #endregion

    #region Axis[a].BrakeSetup ($434)

    /// <summary>
    /// One-bit section at bit 0: AutomaticBrakeControl is No (0) or Yes (1).
    /// </summary>
    public class BrakeSetup
    {
        public enum AutomaticBrakeControl : uint
        {
            No = 0,
            Yes = 1
        }

        public static uint RawValue_AllBits
        {
            get
            {
                return AutomaticBrakeControl_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public AutomaticBrakeControl AutomaticBrakeControlValue
        {
            get
            {
                // The getter returns one of the two enum members only when the section result is 0
                // or 1, because the cast does no checking.
                return (AutomaticBrakeControl)BitHelper.GetSection(RawValue, AutomaticBrakeControl_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, AutomaticBrakeControl_AllBits, (uint)value);
            }
        }

        public static uint AutomaticBrakeControl_AllBits
        {
            get
            {
                return 1U;
            }
        }
    }

    #endregion

    #region Axis[a].FaultMaskOutput ($4AE)

    /// <summary>
    /// Fourth copy of the 24-bit fault layout. RawValue is the only member that carries state.
    /// </summary>
    public class FaultMaskOutput
    {
        public enum FaultMaskOutputBits : uint
        {
            PositionErrorFault = 1U,
            OverCurrentFault = 2U,
            CwEndOfTravelLimitFault = 4U,
            CcwEndOfTravelLimitFault = 8U,
            CwSoftwareLimitFault = 16U,
            CcwSoftwareLimitFault = 32U,
            AmplifierFault = 64U,
            FeedbackInput0Fault = 128U,
            FeedbackInput1Fault = 256U,
            HallSensorFault = 512U,
            MaxVelocityCommandFault = 1024U,
            EmergencyStopFault = 2048U,
            VelocityErrorFault = 4096U,
            ExternalFault = 32768U,
            MotorTemperatureFault = 131072U,
            AmplifierTemperatureFault = 262144U,
            EncoderFault = 524288U,
            FeedbackScalingFault = 8388608U,
            MarkerSearchFault = 16777216U,
            SafeZoneFault = 33554432U,
            InPositionTimeoutFault = 67108864U,
            VoltageClampFault = 134217728U,
            MotorSupplyFault = 268435456U,
            InternalFault = 1073741824U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                return 1603182591U;
            }
        }
        public uint RawValue { get; set; }
    }

    #endregion

    #region Axis[a].EndOfTravelLimitSetup ($451)

    /// <summary>
    /// Eight sections packed into bits 0 through 8: seven single bits and HomeLimit, which spans
    /// bits 6 and 7.
    /// </summary>
    public class EndOfTravelLimitSetup
    {
        public enum HomeSwitchPolarity : uint
        {
            ActiveLow = 0U,
            ActiveHigh = 1U
        }

        /// <summary>
        /// ActiveHigh is 2, at bit 1, so this section's members are not the 0 and 1 used by
        /// HomeSwitchPolarity.
        /// </summary>
        public enum NegativeCCWEndofTravelSwitchPolarity : uint
        {
            ActiveLow = 0U,
            ActiveHigh = 2U
        }

        public enum PositiveCWEndofTravelSwitchPolarity : uint
        {
            ActiveLow = 0U,
            ActiveHigh = 4U
        }

        public enum LIF481Mode : uint
        {
            Disabled = 0U,
            Enabled = 8U
        }

        public enum EndofTravelSwitchSwap : uint
        {
            MaintainCWandCCWSwitches = 0U,
            SwapCWandCCWSwitches = 16U
        }

        public enum OptoIsolatedLimits : uint
        {
            StandardLimits = 0U,
            OptoIsolatedLimits = 32U
        }

        /// <summary>
        /// Two-bit section in which UseCCWInput is bit 6 and UseCWInput is bit 7. With both bits
        /// set the getter returns 192, which no member names, so Enum.IsDefined reports false for
        /// it.
        /// </summary>
        public enum HomeLimit : uint
        {
            UseHomeInput = 0U,
            UseCCWInput = 64U,
            UseCWInput = 128U
        }

        /// <summary>
        /// UseCurrentThresholds is 256, bit 8, the highest bit any section of this class uses.
        /// </summary>
        public enum CurrentBasedLimits : uint
        {
            UseLimitSwitches = 0U,
            UseCurrentThresholds = 256U,
        }

        /// <summary>
        /// OR of all eight masks: 1 | 2 | 4 | 8 | 16 | 32 | 192 | 256 = 511, which is bits 0
        /// through 8.
        /// </summary>
        public static uint RawValue_AllBits
        {
            get
            {
                return
                    HomeSwitchPolarity_AllBits
                    | NegativeCCWEndofTravelSwitchPolarity_AllBits
                    | PositiveCWEndofTravelSwitchPolarity_AllBits
                    | LIF481Mode_AllBits
                    | EndofTravelSwitchSwap_AllBits
                    | OptoIsolatedLimits_AllBits
                    | HomeLimit_AllBits
                    | CurrentBasedLimits_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public HomeSwitchPolarity HomeSwitchPolarityValue
        {
            get
            {
                return (HomeSwitchPolarity)BitHelper.GetSection(RawValue, HomeSwitchPolarity_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, HomeSwitchPolarity_AllBits, (uint)value);
            }
        }
        public NegativeCCWEndofTravelSwitchPolarity NegativeCCWEndofTravelSwitchPolarityValue
        {
            get
            {
                return (NegativeCCWEndofTravelSwitchPolarity)BitHelper.GetSection(RawValue, NegativeCCWEndofTravelSwitchPolarity_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, NegativeCCWEndofTravelSwitchPolarity_AllBits, (uint)value);
            }
        }
        public PositiveCWEndofTravelSwitchPolarity PositiveCWEndofTravelSwitchPolarityValue
        {
            get
            {
                return (PositiveCWEndofTravelSwitchPolarity)BitHelper.GetSection(RawValue, PositiveCWEndofTravelSwitchPolarity_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, PositiveCWEndofTravelSwitchPolarity_AllBits, (uint)value);
            }
        }
        public LIF481Mode LIF481ModeValue
        {
            get
            {
                return (LIF481Mode)BitHelper.GetSection(RawValue, LIF481Mode_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, LIF481Mode_AllBits, (uint)value);
            }
        }
        public EndofTravelSwitchSwap EndofTravelSwitchSwapValue
        {
            get
            {
                return (EndofTravelSwitchSwap)BitHelper.GetSection(RawValue, EndofTravelSwitchSwap_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, EndofTravelSwitchSwap_AllBits, (uint)value);
            }
        }
        public OptoIsolatedLimits OptoIsolatedLimitsValue
        {
            get
            {
                return (OptoIsolatedLimits)BitHelper.GetSection(RawValue, OptoIsolatedLimits_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, OptoIsolatedLimits_AllBits, (uint)value);
            }
        }
        public HomeLimit HomeLimitValue
        {
            get
            {
                // Code that switches on HomeLimitValue should allow for the unnamed 192 as well as
                // the three members.
                return (HomeLimit)BitHelper.GetSection(RawValue, HomeLimit_AllBits);
            }
            set
            {
                // Setting UseHomeInput (0) passes zero for both bits 6 and 7 of this section.
                RawValue = BitHelper.SetSection(RawValue, HomeLimit_AllBits, (uint)value);
            }
        }
        public CurrentBasedLimits CurrentBasedLimitsValue
        {
            get
            {
                return (CurrentBasedLimits)BitHelper.GetSection(RawValue, CurrentBasedLimits_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, CurrentBasedLimits_AllBits, (uint)value);
            }
        }
        public static uint HomeSwitchPolarity_AllBits
        {
            get
            {
                return 1U;
            }
        }
        public static uint NegativeCCWEndofTravelSwitchPolarity_AllBits
        {
            get
            {
                return 2U;
            }
        }
        public static uint PositiveCWEndofTravelSwitchPolarity_AllBits
        {
            get
            {
                return 4U;
            }
        }
        public static uint LIF481Mode_AllBits
        {
            get
            {
                return 8U;
            }
        }
        public static uint EndofTravelSwitchSwap_AllBits
        {
            get
            {
                return 16U;
            }
        }
        public static uint OptoIsolatedLimits_AllBits
        {
            get
            {
                return 32U;
            }
        }
        public static uint HomeLimit_AllBits
        {
            get
            {
                // 192 is 64 | 128, the union of the two nonzero HomeLimit members.
                return 192U;
            }
        }
        public static uint CurrentBasedLimits_AllBits
        {
            get
            {
                return 256U;
            }
        }
    }

    #endregion

    #region Axis[a].FaultOutputSetup ($424)

    /// <summary>
    /// One section covering the whole 32-bit word, exposed as a [Flags] enum in which OutputN is
    /// bit N.
    /// </summary>
    public class FaultOutputSetup
    {
        /// <summary>
        /// [Flags] makes a combination such as Output0 | Output3 (9) print as "Output0, Output3"
        /// instead of a bare number.
        /// </summary>
        [Flags]
        public enum DigitalOutputs : uint
        {
            Output0 = 1U,
            Output1 = 2U,
            Output2 = 4U,
            Output3 = 8U,
            Output4 = 16U,
            Output5 = 32U,
            Output6 = 64U,
            Output7 = 128U,
            Output8 = 256U,
            Output9 = 512U,
            Output10 = 1024U,
            Output11 = 2048U,
            Output12 = 4096U,
            Output13 = 8192U,
            Output14 = 16384U,
            Output15 = 32768U,
            Output16 = 65536U,
            Output17 = 131072U,
            Output18 = 262144U,
            Output19 = 524288U,
            Output20 = 1048576U,
            Output21 = 2097152U,
            Output22 = 4194304U,
            Output23 = 8388608U,
            Output24 = 16777216U,
            Output25 = 33554432U,
            Output26 = 67108864U,
            Output27 = 134217728U,
            Output28 = 268435456U,
            Output29 = 536870912U,
            Output30 = 1073741824U,
            Output31 = 2147483648U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                // Equals DigitalOutputs_AllBits, so this class maps every bit of RawValue.
                return DigitalOutputs_AllBits;
            }
        }

        public uint RawValue { get; set; }

        /// <summary>
        /// The mask passed here covers all 32 bits, so no bit of RawValue lies outside this one
        /// section.
        /// </summary>
        public DigitalOutputs DigitalOutputsFlags
        {
            get
            {
                return (DigitalOutputs)BitHelper.GetSection(RawValue, DigitalOutputs_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, DigitalOutputs_AllBits, (uint)value);
            }
        }

        public static uint DigitalOutputs_AllBits
        {
            get
            {
                // 4294967295 is uint.MaxValue, all 32 bits set, matching Output0 through Output31.
                return 4294967295U;
            }
        }
    }

    #endregion

    #region Axis[a].FaultOutputState ($425)

    /// <summary>
    /// Same all-bits layout as FaultOutputSetup, with members suffixed On. The two DigitalOutputs
    /// enums are distinct types despite sharing a name, because each is nested in its own class.
    /// </summary>
    public class FaultOutputState
    {
        [Flags]
        public enum DigitalOutputs : uint
        {
            Output0On = 1U,
            Output1On = 2U,
            Output2On = 4U,
            Output3On = 8U,
            Output4On = 16U,
            Output5On = 32U,
            Output6On = 64U,
            Output7On = 128U,
            Output8On = 256U,
            Output9On = 512U,
            Output10On = 1024U,
            Output11On = 2048U,
            Output12On = 4096U,
            Output13On = 8192U,
            Output14On = 16384U,
            Output15On = 32768U,
            Output16On = 65536U,
            Output17On = 131072U,
            Output18On = 262144U,
            Output19On = 524288U,
            Output20On = 1048576U,
            Output21On = 2097152U,
            Output22On = 4194304U,
            Output23On = 8388608U,
            Output24On = 16777216U,
            Output25On = 33554432U,
            Output26On = 67108864U,
            Output27On = 134217728U,
            Output28On = 268435456U,
            Output29On = 536870912U,
            Output30On = 1073741824U,
            Output31On = 2147483648U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                return DigitalOutputs_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public DigitalOutputs DigitalOutputsFlags
        {
            get
            {
                // As in FaultOutputSetup, the section is the whole word.
                return (DigitalOutputs)BitHelper.GetSection(RawValue, DigitalOutputs_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, DigitalOutputs_AllBits, (uint)value);
            }
        }

        public static uint DigitalOutputs_AllBits
        {
            get
            {
                return 4294967295U;
            }
        }
    }

    #endregion

    #region Axis[a].IOSetup ($42C)

    /// <summary>
    /// Three one-bit sections at bits 0, 1 and 10, so RawValue_AllBits is 1 | 2 | 1024 = 1027.
    /// </summary>
    public class IOSetup
    {
        public enum SoftwareEmergencyStopFiltering : uint
        {
            Disabled = 0U,
            Enabled = 1U
        }

        public enum SoftwareOptoFiltering : uint
        {
            Disabled = 0U,
            /// <summary>
            /// Enabled is 2, at bit 1, not 1.
            /// </summary>
            Enabled = 2U
        }

        /// <summary>
        /// AlwaysFullSpeed equals the mask 1024 rather than 1, keeping the in-place convention of
        /// the other sections.
        /// </summary>
        public enum FanControl : uint
        {
            TemperatureControlled = 0U,
            AlwaysFullSpeed = 1024U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                return 
                    SoftwareEmergencyStopFiltering_AllBits
                    | SoftwareOptoFiltering_AllBits
                    | FanControl_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public SoftwareEmergencyStopFiltering SoftwareEmergencyStopFilteringValue
        {
            get
            {
                return (SoftwareEmergencyStopFiltering)BitHelper.GetSection(RawValue, SoftwareEmergencyStopFiltering_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, SoftwareEmergencyStopFiltering_AllBits, (uint)value);
            }
        }
        public SoftwareOptoFiltering SoftwareOptoFilteringValue
        {
            get
            {
                return (SoftwareOptoFiltering)BitHelper.GetSection(RawValue, SoftwareOptoFiltering_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, SoftwareOptoFiltering_AllBits, (uint)value);
            }
        }
        public FanControl FanControlValue
        {
            get
            {
                return (FanControl)BitHelper.GetSection(RawValue, FanControl_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, FanControl_AllBits, (uint)value);
            }
        }
        public static uint SoftwareEmergencyStopFiltering_AllBits
        {
            get
            {
                return 1U;
            }
        }
        public static uint SoftwareOptoFiltering_AllBits
        {
            get
            {
                return 2U;
            }
        }
        public static uint FanControl_AllBits
        {
            get
            {
                // Bit 10. Bits 2 through 9 belong to no section here.
                return 1024U;
            }
        }
    }

    #endregion

    #region Axis[a].HomeSetup ($44C)

    /// <summary>
    /// Three one-bit sections in bits 0 through 2, so RawValue_AllBits is 7. In a raw word of 5,
    /// bits 0 and 2 are set and bit 1 is clear. Those bits match CWPositiveDirection,
    /// UseFeedbackInput1 and UseEndofTravelLimitSwitch.
    /// </summary>
    public class HomeSetup
    {
        public enum HomeStartDirection : uint
        {
            CCWNegativeDirection = 0U,
            CWPositiveDirection = 1U
        }

        public enum LimitType : uint
        {
            UseEndofTravelLimitSwitch = 0U,
            /// <summary>
            /// UseHomeLimitSwitch is 2, the LimitType mask at bit 1.
            /// </summary>
            UseHomeLimitSwitch = 2U
        }

        public enum MarkerInputSource : uint
        {
            UseFeedbackInput0 = 0U,
            UseFeedbackInput1 = 4U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                return 
                    HomeStartDirection_AllBits
                    | LimitType_AllBits
                    | MarkerInputSource_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public HomeStartDirection HomeStartDirectionValue
        {
            get
            {
                return (HomeStartDirection)BitHelper.GetSection(RawValue, HomeStartDirection_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, HomeStartDirection_AllBits, (uint)value);
            }
        }
        public LimitType LimitTypeValue
        {
            get
            {
                return (LimitType)BitHelper.GetSection(RawValue, LimitType_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, LimitType_AllBits, (uint)value);
            }
        }
        public MarkerInputSource MarkerInputSourceValue
        {
            get
            {
                // The MarkerInputSource section sits at bit 2, mask 4.
                return (MarkerInputSource)BitHelper.GetSection(RawValue, MarkerInputSource_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, MarkerInputSource_AllBits, (uint)value);
            }
        }
        public static uint HomeStartDirection_AllBits
        {
            get
            {
                return 1U;
            }
        }
        public static uint LimitType_AllBits
        {
            get
            {
                return 2U;
            }
        }
        public static uint MarkerInputSource_AllBits
        {
            get
            {
                return 4U;
            }
        }
    }

    #endregion

    #region Task[n].DefaultTaskWaitMode ($1D)

    /// <summary>
    /// A two-bit code in bits 0 and 1 rather than independent flags. 1, 2 and 3 each name a mode,
    /// but 0 names none, so a zero RawValue gives an unnamed WaitMode.
    /// </summary>
    public class DefaultTaskWaitMode
    {
        /// <summary>
        /// AutomaticWait is 3, numerically WaitforMotionDone | WaitforMotionDoneandInPosition. The
        /// enum has no [Flags], so each value is one whole code, not a combination.
        /// </summary>
        public enum WaitMode : uint
        {
            WaitforMotionDone = 1U,
            WaitforMotionDoneandInPosition = 2U,
            AutomaticWait = 3U
        }

        public static uint RawValue_AllBits
        {
            get
            {
                return WaitMode_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public WaitMode WaitModeValue
        {
            get
            {
                // The cast accepts 0 even though no member has that value.
                return (WaitMode)BitHelper.GetSection(RawValue, WaitMode_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, WaitMode_AllBits, (uint)value);
            }
        }

        public static uint WaitMode_AllBits
        {
            get
            {
                // 3 covers bits 0 and 1, enough to hold all three codes.
                return 3U;
            }
        }
    }

    #endregion

    #region Axis[n].PrimaryEnDatEncoderSetup ($4B0)

    /// <summary>
    /// Four one-bit sections at bits 2, 3, 4 and 5. Bits 0 and 1 belong to no section.
    /// </summary>
    public class PrimaryEnDatEncoderSetup
    {
        public enum EncoderConfiguration : uint
        {
            UseControllerParameters = 0U,
            UseManufacturerSettings = 32U
        }

        public enum EncoderType : uint
        {
            Rotary = 0U,
            Linear = 4U
        }

        public enum FeedbackMode : uint
        {
            UseIncrementalSignals = 0U,
            UseAbsolutePositionOnly = 8U
        }

        public enum InitialPosition : uint
        {
            AlwaysPositive = 0U,
            PositiveorNegative = 16U
        }

        /// <summary>
        /// OR does not depend on order, so listing EncoderConfiguration (bit 5) first still gives
        /// 32 | 4 | 8 | 16 = 60.
        /// </summary>
        public static uint RawValue_AllBits
        {
            get
            {
                return 
                    EncoderConfiguration_AllBits
                    | EncoderType_AllBits
                    | FeedbackMode_AllBits
                    | InitialPosition_AllBits;
            }
        }

        public uint RawValue { get; set; }

        public EncoderConfiguration EncoderConfigurationValue
        {
            get
            {
                return (EncoderConfiguration)BitHelper.GetSection(RawValue, EncoderConfiguration_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, EncoderConfiguration_AllBits, (uint)value);
            }
        }
        public EncoderType EncoderTypeValue
        {
            get
            {
                return (EncoderType)BitHelper.GetSection(RawValue, EncoderType_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, EncoderType_AllBits, (uint)value);
            }
        }
        public FeedbackMode FeedbackModeValue
        {
            get
            {
                return (FeedbackMode)BitHelper.GetSection(RawValue, FeedbackMode_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, FeedbackMode_AllBits, (uint)value);
            }
        }
        public InitialPosition InitialPositionValue
        {
            get
            {
                // PositiveorNegative is 16, the InitialPosition mask at bit 4.
                return (InitialPosition)BitHelper.GetSection(RawValue, InitialPosition_AllBits);
            }
            set
            {
                RawValue = BitHelper.SetSection(RawValue, InitialPosition_AllBits, (uint)value);
            }
        }
        public static uint EncoderConfiguration_AllBits
        {
            get
            {
                // Bit 5, the highest bit among this class's sections, although its property is
                // declared first.
                return 32U;
            }
        }
        public static uint EncoderType_AllBits
        {
            get
            {
                return 4U;
            }
        }
        public static uint FeedbackMode_AllBits
        {
            get
            {
                return 8U;
            }
        }
        public static uint InitialPosition_AllBits
        {
            get
            {
                return 16U;
            }
        }
    }

    #endregion
}
