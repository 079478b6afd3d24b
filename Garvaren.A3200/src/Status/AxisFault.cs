/*
 * Wraps one 32-bit axis fault mask and exposes each named bit as a boolean property that reads or
 * writes that shared integer. All flag properties go through the private Test and Set helpers, so
 * a change to one flag leaves every other bit, named or not, as it was. Static members give
 * whole-type views built from the nested flag enum: name-to-value and value-to-name maps, plus
 * per-flag help entries. Equality, hashing and ToString all work from the mask alone, so two
 * instances with the same bits compare and hash alike.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
#pragma warning disable 1591

namespace Garvaren.A3200.Status
{
    public class AxisFault
    {
        #region "Internal Information"

        /// <summary>
        /// Each member is a single bit, so any combination can sit in one mask. Bits 0x2000,
        /// 0x10000, 0x200000 and 0x80000000 have no member here. If they are set they stay in the
        /// mask and count against None, but no property reports them.
        /// </summary>
        [Flags]
        internal enum InternalEnum
        {
            None = 0x00000000,
            PositionErrorFault = 0x00000001,
            OverCurrentFault = 0x00000002,
            CwEndOfTravelLimitFault = 0x00000004,
            CcwEndOfTravelLimitFault = 0x00000008,
            CwSoftwareLimitFault = 0x00000010,
            CcwSoftwareLimitFault = 0x00000020,
            AmplifierFault = 0x00000040,
            PositionFeedbackFault = 0x00000080,
            VelocityFeedbackFault = 0x00000100,
            HallSensorFault = 0x00000200,
            MaxVelocityCommandFault = 0x00000400,
            EmergencyStopFault = 0x00000800,
            VelocityErrorFault = 0x00001000,
            ProbeInputFault = 0x00004000,
            ExternalFault = 0x00008000,
            MotorTemperatureFault = 0x00020000,
            AmplifierTemperatureFault = 0x00040000,
            EncoderFault = 0x00080000,
            CommunicationLostFault = 0x00100000,
            GantryMisalignFault = 0x00400000,
            FeedbackScalingFault = 0x00800000,
            MarkerSearchFault = 0x01000000,
            SafeZoneFault = 0x02000000,
            InPositionTimeoutFault = 0x04000000,
            VoltageClampFault = 0x08000000,
            PowerSupplyFault = 0x10000000,
            MissedInterruptFault = 0x20000000,
            InternalFault = 0x40000000,
        }

        /// <summary>
        /// Name-to-bit map built from the nested enum by the shared helper on every get. Property
        /// callers receive a fresh result each time rather than a stored one.
        /// </summary>
        public static IDictionary<string, int> BitValues
        {
            get { return Global.GetEnumNamesValues<int>(typeof(InternalEnum)); }
        }

        /// <summary>
        /// Reverse map from bit value to a name, looked up under the "axisfault" key.
        /// ToString(true) uses the same key, so both give matching text for one bit.
        /// </summary>
        public static IDictionary<int, string> ValueNames
        {
            get { return Garvaren.A3200.Information.EnumInformation.GetValueNames<int>(typeof(InternalEnum), "axisfault"); }
        }

        /// <summary>
        /// Names of the bits set in the current mask, computed on each read. The result follows any
        /// setter call made before the read.
        /// </summary>
        public ReadOnlyCollection<string> ActiveBits
        {
            get { return Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue); }
        }

        #endregion

        /// <summary>
        /// The only instance state. Every flag getter and setter, MaskValue, None, Equals,
        /// GetHashCode and both ToString overloads read this one field. A default-constructed
        /// instance starts at 0, which means no faults.
        /// </summary>
        private int integerValue;

        #region Constructors

        public AxisFault()
        {
        }

        /// <summary>
        /// Takes the mask as given, with no check against the named bits. Values with unnamed bits
        /// are stored unchanged.
        /// </summary>
        public AxisFault(int maskValue)
        {
            integerValue = maskValue;
        }

        /// <summary>
        /// Reinterprets the unsigned mask as a signed int. In the default unchecked context
        /// 0x80000000 becomes int.MinValue and no exception is thrown, so the bit pattern is kept
        /// exactly.
        /// </summary>
        internal AxisFault(UInt32 maskValue)
        {
            integerValue = (int)maskValue;
        }

        #endregion

        /// <summary>
        /// Read-only view of the raw mask. Changes come only through the flag setters or a new
        /// instance.
        /// </summary>
        public int MaskValue
        {
            get { return integerValue; }
        }

        /// <summary>
        /// Compares the whole mask to zero rather than testing the named flags. A mask holding only
        /// an unnamed bit such as 0x2000 therefore reports None as false even though every flag
        /// property reads false.
        /// </summary>
        public bool None
        {
            get
            {
                return (integerValue == 0);
            }
        }

        /// <summary>
        /// Pattern shared by all flag properties below. The getter asks Test whether this flag's
        /// bit is set, and the setter stores Set's result back into integerValue. The display-name
        /// attribute supplies the spaced label shown for the flag.
        /// </summary>
        [CustomDisplayName("Position Error Fault")]
        public bool PositionErrorFault
        {
            get { return Test(integerValue, InternalEnum.PositionErrorFault); }
            set { integerValue = Set(integerValue, InternalEnum.PositionErrorFault, value); }
        }

        [CustomDisplayName("Over Current Fault")]
        public bool OverCurrentFault
        {
            get { return Test(integerValue, InternalEnum.OverCurrentFault); }
            set { integerValue = Set(integerValue, InternalEnum.OverCurrentFault, value); }
        }

        /// <summary>
        /// Clockwise and counter-clockwise limits are separate bits (0x04 and 0x08), so both can be
        /// reported at once.
        /// </summary>
        [CustomDisplayName("Cw End Of Travel Limit Fault")]
        public bool CwEndOfTravelLimitFault
        {
            get { return Test(integerValue, InternalEnum.CwEndOfTravelLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CwEndOfTravelLimitFault, value); }
        }

        [CustomDisplayName("Ccw End Of Travel Limit Fault")]
        public bool CcwEndOfTravelLimitFault
        {
            get { return Test(integerValue, InternalEnum.CcwEndOfTravelLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CcwEndOfTravelLimitFault, value); }
        }

        [CustomDisplayName("Cw Software Limit Fault")]
        public bool CwSoftwareLimitFault
        {
            get { return Test(integerValue, InternalEnum.CwSoftwareLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CwSoftwareLimitFault, value); }
        }

        [CustomDisplayName("Ccw Software Limit Fault")]
        public bool CcwSoftwareLimitFault
        {
            get { return Test(integerValue, InternalEnum.CcwSoftwareLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CcwSoftwareLimitFault, value); }
        }

        [CustomDisplayName("Amplifier Fault")]
        public bool AmplifierFault
        {
            get { return Test(integerValue, InternalEnum.AmplifierFault); }
            set { integerValue = Set(integerValue, InternalEnum.AmplifierFault, value); }
        }

        [CustomDisplayName("Position Feedback Fault")]
        public bool PositionFeedbackFault
        {
            get { return Test(integerValue, InternalEnum.PositionFeedbackFault); }
            set { integerValue = Set(integerValue, InternalEnum.PositionFeedbackFault, value); }
        }

        [CustomDisplayName("Velocity Feedback Fault")]
        public bool VelocityFeedbackFault
        {
            get { return Test(integerValue, InternalEnum.VelocityFeedbackFault); }
            set { integerValue = Set(integerValue, InternalEnum.VelocityFeedbackFault, value); }
        }

        [CustomDisplayName("Hall Sensor Fault")]
        public bool HallSensorFault
        {
            get { return Test(integerValue, InternalEnum.HallSensorFault); }
            set { integerValue = Set(integerValue, InternalEnum.HallSensorFault, value); }
        }

        [CustomDisplayName("Max Velocity Command Fault")]
        public bool MaxVelocityCommandFault
        {
            get { return Test(integerValue, InternalEnum.MaxVelocityCommandFault); }
            set { integerValue = Set(integerValue, InternalEnum.MaxVelocityCommandFault, value); }
        }

        [CustomDisplayName("Emergency Stop Fault")]
        public bool EmergencyStopFault
        {
            get { return Test(integerValue, InternalEnum.EmergencyStopFault); }
            set { integerValue = Set(integerValue, InternalEnum.EmergencyStopFault, value); }
        }

        [CustomDisplayName("Velocity Error Fault")]
        public bool VelocityErrorFault
        {
            get { return Test(integerValue, InternalEnum.VelocityErrorFault); }
            set { integerValue = Set(integerValue, InternalEnum.VelocityErrorFault, value); }
        }

        /// <summary>
        /// ProbeInputFault jumps from 0x1000 to 0x4000. Bit 0x2000 between VelocityErrorFault and
        /// this one has no property.
        /// </summary>
        [CustomDisplayName("Probe Input Fault")]
        public bool ProbeInputFault
        {
            get { return Test(integerValue, InternalEnum.ProbeInputFault); }
            set { integerValue = Set(integerValue, InternalEnum.ProbeInputFault, value); }
        }

        [CustomDisplayName("External Fault")]
        public bool ExternalFault
        {
            get { return Test(integerValue, InternalEnum.ExternalFault); }
            set { integerValue = Set(integerValue, InternalEnum.ExternalFault, value); }
        }

        [CustomDisplayName("Motor Temperature Fault")]
        public bool MotorTemperatureFault
        {
            get { return Test(integerValue, InternalEnum.MotorTemperatureFault); }
            set { integerValue = Set(integerValue, InternalEnum.MotorTemperatureFault, value); }
        }

        [CustomDisplayName("Amplifier Temperature Fault")]
        public bool AmplifierTemperatureFault
        {
            get { return Test(integerValue, InternalEnum.AmplifierTemperatureFault); }
            set { integerValue = Set(integerValue, InternalEnum.AmplifierTemperatureFault, value); }
        }

        [CustomDisplayName("Encoder Fault")]
        public bool EncoderFault
        {
            get { return Test(integerValue, InternalEnum.EncoderFault); }
            set { integerValue = Set(integerValue, InternalEnum.EncoderFault, value); }
        }

        /// <summary>
        /// Same read/modify pattern. 0x200000 between CommunicationLostFault and
        /// GantryMisalignFault is unnamed, so its state passes through setters here untouched.
        /// </summary>
        [CustomDisplayName("Communication Lost Fault")]
        public bool CommunicationLostFault
        {
            get { return Test(integerValue, InternalEnum.CommunicationLostFault); }
            set { integerValue = Set(integerValue, InternalEnum.CommunicationLostFault, value); }
        }

        [CustomDisplayName("Gantry Misalign Fault")]
        public bool GantryMisalignFault
        {
            get { return Test(integerValue, InternalEnum.GantryMisalignFault); }
            set { integerValue = Set(integerValue, InternalEnum.GantryMisalignFault, value); }
        }

        [CustomDisplayName("Feedback Scaling Fault")]
        public bool FeedbackScalingFault
        {
            get { return Test(integerValue, InternalEnum.FeedbackScalingFault); }
            set { integerValue = Set(integerValue, InternalEnum.FeedbackScalingFault, value); }
        }

        [CustomDisplayName("Marker Search Fault")]
        public bool MarkerSearchFault
        {
            get { return Test(integerValue, InternalEnum.MarkerSearchFault); }
            set { integerValue = Set(integerValue, InternalEnum.MarkerSearchFault, value); }
        }

        [CustomDisplayName("Safe Zone Fault")]
        public bool SafeZoneFault
        {
            get { return Test(integerValue, InternalEnum.SafeZoneFault); }
            set { integerValue = Set(integerValue, InternalEnum.SafeZoneFault, value); }
        }

        [CustomDisplayName("In Position Timeout Fault")]
        public bool InPositionTimeoutFault
        {
            get { return Test(integerValue, InternalEnum.InPositionTimeoutFault); }
            set { integerValue = Set(integerValue, InternalEnum.InPositionTimeoutFault, value); }
        }

        [CustomDisplayName("Voltage Clamp Fault")]
        public bool VoltageClampFault
        {
            get { return Test(integerValue, InternalEnum.VoltageClampFault); }
            set { integerValue = Set(integerValue, InternalEnum.VoltageClampFault, value); }
        }

        [CustomDisplayName("Power Supply Fault")]
        public bool PowerSupplyFault
        {
            get { return Test(integerValue, InternalEnum.PowerSupplyFault); }
            set { integerValue = Set(integerValue, InternalEnum.PowerSupplyFault, value); }
        }

        [CustomDisplayName("Missed Interrupt Fault")]
        public bool MissedInterruptFault
        {
            get { return Test(integerValue, InternalEnum.MissedInterruptFault); }
            set { integerValue = Set(integerValue, InternalEnum.MissedInterruptFault, value); }
        }

        /// <summary>
        /// Highest named bit is 0x40000000. The sign bit has no property, and setting or clearing
        /// this flag leaves it untouched.
        /// </summary>
        [CustomDisplayName("Internal Fault")]
        public bool InternalFault
        {
            get { return Test(integerValue, InternalEnum.InternalFault); }
            set { integerValue = Set(integerValue, InternalEnum.InternalFault, value); }
        }

        /// <summary>
        /// True only when every bit of the given flag is set in status. For the single-bit flags
        /// used here that means "this bit is on". Example: status 0x41 with AmplifierFault 0x40
        /// gives 0x41 &amp; 0x40 = 0x40, which equals the flag, so the result is true.
        /// </summary>
        private static bool Test(int status, InternalEnum bit)
        {
            return (status & (int)bit) == (int)bit;
        }

        /// <summary>
        /// Returns a new mask instead of changing any field, and the caller assigns it back.
        /// Clearing ANDs with the complement. Example: clearing PositionErrorFault 0x01 from 0x41
        /// gives 0x41 &amp; ~0x01 = 0x40. Setting ORs the bit in, so setting an already-set bit
        /// leaves the mask unchanged.
        /// </summary>
        private static int Set(int status, InternalEnum bit, bool value)
        {
            // Checks the false case first so one early return handles clearing, and the
            // fall-through handles setting.
            if (!value)
            {
                return (status & ~(int)bit);
            }

            return (status | (int)bit);
        }

        #region Help Links

        /// <summary>
        /// Builds a new dictionary on every read, keyed by the same property names as BitHelpLinks'
        /// companion maps. Each entry points into a compiled help file under
        /// SoftwareEnvironment.InstallDir. The install directory is read on each call, so the paths
        /// follow its value at the time of access.
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks
        {
            get
            {
                // Keys must match the flag property and enum member names exactly for lookups by
                // name to find an entry. Adding a flag means adding its entry here as well.
                return new Dictionary<string, string>()
                {
                        {"PositionErrorFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Position_Error.html", SoftwareEnvironment.InstallDir)},
                        {"OverCurrentFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Over_Current.html", SoftwareEnvironment.InstallDir)},
                        {"CwEndOfTravelLimitFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Cw_EOT_Limit.html", SoftwareEnvironment.InstallDir)},
                        {"CcwEndOfTravelLimitFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Ccw_EOT_Limit.html", SoftwareEnvironment.InstallDir)},
                        {"CwSoftwareLimitFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Cw_Soft_Limit.html", SoftwareEnvironment.InstallDir)},
                        {"CcwSoftwareLimitFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Ccw_Soft_Limit.html", SoftwareEnvironment.InstallDir)},
                        {"AmplifierFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Amplifier_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"PositionFeedbackFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Position_Fbk.html", SoftwareEnvironment.InstallDir)},
                        {"VelocityFeedbackFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Velocity_Fbk.html", SoftwareEnvironment.InstallDir)},
                        {"HallSensorFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Hall_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"MaxVelocityCommandFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Max_Velocity.html", SoftwareEnvironment.InstallDir)},
                        {"EmergencyStopFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Estop_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"VelocityErrorFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Velocity_Error.html", SoftwareEnvironment.InstallDir)},
                        {"ProbeInputFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Probe_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"ExternalFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_External_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"MotorTemperatureFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Motor_Temp.html", SoftwareEnvironment.InstallDir)},
                        {"AmplifierTemperatureFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Amplifier_Temp.html", SoftwareEnvironment.InstallDir)},
                        {"EncoderFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Encoder_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"CommunicationLostFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Comm_Lost.html", SoftwareEnvironment.InstallDir)},
                        {"GantryMisalignFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Gantry_Misalign.html", SoftwareEnvironment.InstallDir)},
                        {"FeedbackScalingFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Fbk_Scaling_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"MarkerSearchFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Mrk_Search_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"SafeZoneFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Safe_Zone_Fault.html", SoftwareEnvironment.InstallDir)},
                        {"InPositionTimeoutFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_InPos_Timeout.html", SoftwareEnvironment.InstallDir)},
                        {"VoltageClampFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Voltage_Clamp.html", SoftwareEnvironment.InstallDir)},
                        {"PowerSupplyFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Power_Supply.html", SoftwareEnvironment.InstallDir)},
                        {"MissedInterruptFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Missed_Interrupt.html", SoftwareEnvironment.InstallDir)},
                        {"InternalFault", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/axisfault_Internal.html", SoftwareEnvironment.InstallDir)},
                        };
            }
        }

        #endregion

        /// <summary>
        /// Two AxisFault instances are equal when their masks match, whatever flags were used to
        /// build them. Any other object, including null, falls back to reference equality and so
        /// compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is check also rules out null before the cast that follows.
            if (obj is AxisFault)
            {
                return ((obj as AxisFault).MaskValue == MaskValue);
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Formats the mask through the flags enum. For example, 0x41 gives "PositionErrorFault,
        /// AmplifierFault" and 0 gives "None". A mask with any unnamed bit set cannot be fully
        /// named, so the enum formatter returns the number instead.
        /// </summary>
        public override string ToString()
        {
            return ((InternalEnum)integerValue).ToString();
        }

        /// <summary>
        /// Chooses between the enum member names and the user-facing name looked up under the
        /// "axisfault" key. Passing false gives the same text as the parameterless ToString.
        /// </summary>
        public string ToString(bool userReadableFormat)
        {
            if (!userReadableFormat)
            {
                return (this.ToString());
            }

            // Casts the mask to the enum so the lookup gets a typed value. Unnamed bits travel
            // along in that cast as well.
            return (Information.EnumInformation.GetValueName((InternalEnum)MaskValue, "axisfault"));
        }

        /// <summary>
        /// Uses the mask itself as the hash, so instances that are Equal by mask always hash the
        /// same and can share dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            return integerValue;
        }

        /// <summary>
        /// Explicit only, so an int never turns into an AxisFault silently. Each cast builds a new
        /// instance through the public int constructor with the mask unchanged.
        /// </summary>
        public static explicit operator AxisFault(int integerValue)
        {
            return (new AxisFault(integerValue));
        }
    }
}
