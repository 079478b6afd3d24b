using System;
using System.Collections.Generic;
using Garvaren.Common;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Communication;
using System.Collections.ObjectModel;

namespace Garvaren.Ensemble.Status
{
    /// <summary>
    /// Represents the active axis faults.
    /// </summary>
    public class AxisFault
    {
        /// <summary>
        /// Raw fault mask as received. Every property below reads and writes single bits of this
        /// one field, so the object is mutable and its hash changes with it.
        /// </summary>
        private int integerValue;

        /// <summary>
        /// The all bits available.
        /// </summary>
        public static IDictionary<string, int> BitValues
        {
            // Built on every call from the nested flags enum, so a renamed enum member changes the
            // keys callers see here and in ActiveBits.
            get { return Global.GetEnumNamesValues<int>(typeof(InternalEnum)); }
        }

        /// <summary>
        /// A dictionary of all values and their names
        /// </summary>
        public static IDictionary<int, string> ValueNames { get { return EnumInformation.GetValueNames<int>(typeof(InternalEnum), "axisfault"); } }

        /// <summary>
        /// The bits active in a certain mask.
        /// </summary>
        public ReadOnlyCollection<string> ActiveBits { get { return Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue); } }

        /// <summary>
        /// Converts an integer value to an axis fault flags.
        /// </summary>
        /// <param name="integerValue">The value to convert.</param>
        public static explicit operator AxisFault(int integerValue)
        {
            // Explicit because any integer is accepted as-is: bits with no enum member are kept,
            // not rejected.
            return new AxisFault(integerValue);
        }

        /// <summary>
        /// Constructs the axis fault.
        /// </summary>
        public AxisFault()
        {
        }

        /// <summary>
        /// Constructs the AxisFaults class from an integer.
        /// Typically not called by the user as this is created by the AxisStatus class.
        /// </summary>
        /// <param name="maskValue">The mask value containing the fault value.</param>
        public AxisFault(int maskValue)
        {
            // Zero means no fault. Undefined bits are stored unchanged and show up in MaskValue
            // and ToString.
            integerValue = maskValue;
        }
        /// <summary>
        /// Internal overload for unsigned status words. The unchecked cast keeps the bit pattern,
        /// so 0x80000000u becomes int.MinValue, with no overflow exception.
        /// </summary>
        internal AxisFault(uint maskValue)
        {
            // Bit 31 turns into the sign bit. It has no enum member, so it only shows in
            // MaskValue.
            integerValue = (int)maskValue;
        }

        /// <summary>
        /// Raw mask value for the axis.
        /// </summary>
        public int MaskValue { get { return integerValue; } }

        /// <summary>
        /// True if there are no active faults.
        /// </summary>
        public bool None { get { return integerValue == 0; } }

        /// <summary>
        /// True if the position error exceeds the safety limit.
        /// </summary>
        [CustomDisplayName("Position Error Fault")]
        public bool PositionErrorFault
        {
            // Each property maps to exactly one enum bit. Renaming a property breaks the string
            // keys in BitHelpLinks, which must match these names.
            get { return Test(integerValue, InternalEnum.PositionErrorFault); }
            // Setting to false clears only this bit. Setting to true adds it and leaves every
            // other bit as it was.
            set { integerValue = Set(integerValue, InternalEnum.PositionErrorFault, value); }
        }

        /// <summary>
        /// This property has a display attribute but no summary, unlike its neighbours.
        /// </summary>
        [CustomDisplayName("Over Current Fault")]
        public bool OverCurrentFault
        {
            get { return Test(integerValue, InternalEnum.OverCurrentFault); }
            set { integerValue = Set(integerValue, InternalEnum.OverCurrentFault, value); }
        }

        /// <summary>
        /// True if the clock-wise end of travel limit is active and triggered.
        /// </summary>
        [CustomDisplayName("Cw End Of Travel Limit Fault")]
        public bool CwEndOfTravelLimitFault
        {
            get { return Test(integerValue, InternalEnum.CwEndOfTravelLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CwEndOfTravelLimitFault, value); }
        }

        /// <summary>
        /// True if the ccw end of travel limit is active and triggered.
        /// </summary>
        [CustomDisplayName("Ccw End Of Travel Limit Fault")]
        public bool CcwEndOfTravelLimitFault
        {
            get { return Test(integerValue, InternalEnum.CcwEndOfTravelLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CcwEndOfTravelLimitFault, value); }
        }

        /// <summary>
        /// True if the cw software position limit is active and triggered.
        /// </summary>
        [CustomDisplayName("Cw Software Limit Fault")]
        public bool CwSoftwareLimitFault
        {
            get { return Test(integerValue, InternalEnum.CwSoftwareLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CwSoftwareLimitFault, value); }
        }

        /// <summary>
        /// True if the ccw software position limit is active and triggered.
        /// </summary>
        [CustomDisplayName("Ccw Software Limit Fault")]
        public bool CcwSoftwareLimitFault
        {
            get { return Test(integerValue, InternalEnum.CcwSoftwareLimitFault); }
            set { integerValue = Set(integerValue, InternalEnum.CcwSoftwareLimitFault, value); }
        }

        /// <summary>
        /// True if the amplifier has a fault condition.
        /// </summary>
        [CustomDisplayName("Amplifier Fault")]
        public bool AmplifierFault
        {
            get { return Test(integerValue, InternalEnum.AmplifierFault); }
            set { integerValue = Set(integerValue, InternalEnum.AmplifierFault, value); }
        }

        /// <summary>
        /// True if the position feedback fault is active.
        /// </summary>
        [CustomDisplayName("Position Feedback Fault")]
        public bool PositionFeedbackFault
        {
            get { return Test(integerValue, InternalEnum.PositionFeedbackFault); }
            set { integerValue = Set(integerValue, InternalEnum.PositionFeedbackFault, value); }
        }

        /// <summary>
        /// True if the velocity feedback is invalid.
        /// </summary>
        [CustomDisplayName("Velocity Feedback Fault")]
        public bool VelocityFeedbackFault
        {
            get { return Test(integerValue, InternalEnum.VelocityFeedbackFault); }
            set { integerValue = Set(integerValue, InternalEnum.VelocityFeedbackFault, value); }
        }

        /// <summary>
        /// True if the hall sensor is active and not set to the correct commutation state.
        /// </summary>
        [CustomDisplayName("Hall Sensor Fault")]
        public bool HallSensorFault
        {
            get { return Test(integerValue, InternalEnum.HallSensorFault); }
            set { integerValue = Set(integerValue, InternalEnum.HallSensorFault, value); }
        }
        /// <summary>
        /// True if the max velocity command fault is active.
        /// </summary>
        [CustomDisplayName("Max Velocity Command Fault")]
        public bool MaxVelocityCommandFault
        {
            get { return Test(integerValue, InternalEnum.MaxVelocityCommandFault); }
            set { integerValue = Set(integerValue, InternalEnum.MaxVelocityCommandFault, value); }
        }

        /// <summary>
        /// True if the emergency stop is triggered.
        /// </summary>
        [CustomDisplayName("Emergency Stop Fault")]
        public bool EmergencyStopFault
        {
            get { return Test(integerValue, InternalEnum.EmergencyStopFault); }
            set { integerValue = Set(integerValue, InternalEnum.EmergencyStopFault, value); }
        }

        /// <summary>
        /// True if the velocity feedback does not match the velocity command and the velocity error exceeds the safety limit.
        /// </summary>
        [CustomDisplayName("Velocity Error Fault")]
        public bool VelocityErrorFault
        {
            get { return Test(integerValue, InternalEnum.VelocityErrorFault); }
            set { integerValue = Set(integerValue, InternalEnum.VelocityErrorFault, value); }
        }

        /// <summary>
        /// True if the external fault is triggered.
        /// </summary>
        [CustomDisplayName("External Fault")]
        public bool ExternalFault
        {
            get { return Test(integerValue, InternalEnum.ExternalFault); }
            set { integerValue = Set(integerValue, InternalEnum.ExternalFault, value); }
        }

        /// <summary>
        /// True if the motor temperature exceeds the safety limit.
        /// </summary>
        [CustomDisplayName("Motor Temperature Fault")]
        public bool MotorTemperatureFault
        {
            get { return Test(integerValue, InternalEnum.MotorTemperatureFault); }
            set { integerValue = Set(integerValue, InternalEnum.MotorTemperatureFault, value); }
        }

        /// <summary>
        /// True if the amplifier temperature exceeds the safety limit.
        /// </summary>
        [CustomDisplayName("Amplifier Temperature Fault")]
        public bool AmplifierTemperatureFault 
        {
            get { return Test(integerValue, InternalEnum.AmplifierTemperatureFault); }
            set { integerValue = Set(integerValue, InternalEnum.AmplifierTemperatureFault, value); }
        }

        /// <summary>
        /// True if the encoder input amplitude is out of bounds or connection is lost
        /// </summary>
        [CustomDisplayName("Encoder Fault")]
        public bool EncoderFault
        {
            get { return Test(integerValue, InternalEnum.EncoderFault); }
            set { integerValue = Set(integerValue, InternalEnum.EncoderFault, value); }
        }

        /// <summary>
        /// True if communication lost between the drive and digital axes.
        /// </summary>
        [CustomDisplayName("Communication Lost Fault")]
        public bool CommunicationLostFault
        {
            get { return Test(integerValue, InternalEnum.CommunicationLostFault); }
            set { integerValue = Set(integerValue, InternalEnum.CommunicationLostFault, value); }
        }
        /// <summary>
        /// True if the feedback scaling fault is active.
        /// </summary>
        [CustomDisplayName("Feedback Scaling Fault")]
        public bool FeedbackScalingFault
        {
            get { return Test(integerValue, InternalEnum.FeedbackScalingFault); }
            set { integerValue = Set(integerValue, InternalEnum.FeedbackScalingFault, value); }
        }

        /// <summary>
        /// True if marker input is not detected during a search move. This fault occurs during: Marker Search moves, at the end of the Search move.
        /// </summary>
        [CustomDisplayName("Marker Search Fault")]
        public bool MarkerSearchFault
        {
            get { return Test(integerValue, InternalEnum.MarkerSearchFault); }
            set { integerValue = Set(integerValue, InternalEnum.MarkerSearchFault, value); }
        }

        /// <summary>
        /// True if the voltage clamp has a fault condition.
        /// </summary>
        [CustomDisplayName("Voltage Clamp Fault")]
        public bool VoltageClampFault
        {
            get { return Test(integerValue, InternalEnum.VoltageClampFault); }
            set { integerValue = Set(integerValue, InternalEnum.VoltageClampFault, value); }
        }

        /// <summary>
        /// True if the power supply has a fault condition.
        /// </summary>
        [CustomDisplayName("Power Supply Fault")]
        public bool PowerSupplyFault
        {
            get { return Test(integerValue, InternalEnum.PowerSupplyFault); }
            set { integerValue = Set(integerValue, InternalEnum.PowerSupplyFault, value); }
        }

        /// <summary>
        /// True if an internal software error occurs in the motion task.
        /// </summary>
        [CustomDisplayName("Internal Fault")]
        public bool InternalFault
        {
            get { return Test(integerValue, InternalEnum.InternalFault); }
            set { integerValue = Set(integerValue, InternalEnum.InternalFault, value); }
        }

        /// <summary>
        /// Requires every bit of the mask to be present. With a single-bit member this is the same
        /// as a plain nonzero test, but with None (0) it would always be true.
        /// </summary>
        static bool Test(int status, InternalEnum bit)
        {
            // Example: status 0x0A tested against 0x02 gives (0x0A & 0x02) == 0x02, so true.
            return (status & (int)bit) == (int)bit;
        }
        /// <summary>
        /// Returns the new mask and never changes the field itself; the caller must assign the
        /// result.
        /// </summary>
        static int Set(int status, InternalEnum bit, bool value)
        {
            // Example: status 0x0B, clearing bit 0x02, gives 0x0B & ~0x02 = 0x09.
            if (!value)
                return status & ~((int)bit);
            // Setting a bit that is already set leaves the value unchanged.
            return status | (int)bit;
        }

        /// <summary>
        /// Enumerates the possible values for axis faults.
        /// </summary>
        [System.Flags]
        internal enum InternalEnum
        {
            /// <summary>
            /// The bits are not contiguous: for example 0x2000–0x4000, 0x10000, 0x200000–0x400000,
            /// 0x02000000–0x04000000, 0x20000000 and 0x80000000 have no member. Values here must
            /// match the controller's mask, so do not renumber them.
            /// </summary>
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
            /// <summary>
            /// The value jumps from 0x1000 to 0x8000; the bits in between are intentionally left
            /// without a name.
            /// </summary>
            ExternalFault = 0x00008000,
            MotorTemperatureFault = 0x00020000,
            AmplifierTemperatureFault = 0x00040000,
            EncoderFault = 0x00080000,
            CommunicationLostFault = 0x00100000,
            FeedbackScalingFault = 0x00800000,
            MarkerSearchFault = 0x01000000,
            VoltageClampFault = 0x08000000,
            PowerSupplyFault = 0x10000000,
            InternalFault = 0x40000000,
        }

        /// <summary>
        /// Help links for each fault bit.
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks
        {
            // A new dictionary is built on every get, and the install directory is read each time,
            // so the paths follow it. Cache the result if you read it often.
            get
            {
                // Keys are the InternalEnum member names. A fault bit added without an entry here
                // has no help link. Each value is a compiled-help (CHM) URL under the install
                // directory.
                return new Dictionary<string, string>()
                    {
                        { "PositionErrorFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Position_Error.html" },
                        { "OverCurrentFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Over_Current.html" },
                        { "CwEndOfTravelLimitFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Cw_EOT_Limit.html" },
                        { "CcwEndOfTravelLimitFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Ccw_EOT_Limit.html" },
                        { "CwSoftwareLimitFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Cw_Soft_Limit.html" },
                        { "CcwSoftwareLimitFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Ccw_Soft_Limit.html" },
                        { "AmplifierFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Amplifier_Fault.html" },
                        { "PositionFeedbackFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Position_Fbk.html" },
                        { "VelocityFeedbackFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Velocity_Fbk.html" },
                        { "HallSensorFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Hall_Fault.html" },
                        { "MaxVelocityCommandFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Max_Velocity.html" },
                        { "EmergencyStopFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Estop_Fault.html" },
                        { "VelocityErrorFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Velocity_Error.html" },
                        { "ExternalFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_External_Fault.html" },
                        { "MotorTemperatureFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Motor_Temp.html" },
                        { "AmplifierTemperatureFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Amplifier_Temp.html" },
                        { "EncoderFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Encoder_Fault.html" },
                        { "CommunicationLostFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Comm_Lost.html" },
                        { "FeedbackScalingFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Fbk_Scaling_Fault.html" },
                        { "MarkerSearchFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Mrk_Search_Fault.html" },
                        { "VoltageClampFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Voltage_Clamp.html" },
                        { "PowerSupplyFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Power_Supply.html" },
                        { "InternalFault", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/axisfault_Internal.html" },
                    };
            }
        }
        
        /// <summary>
        /// Checks for equality against other axis fault objects or integers.
        /// </summary>
        /// <param name="obj">The object to compare to.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            // Two AxisFault objects are equal when their masks match. Even though the summary
            // mentions integers, an int argument falls through to reference equality and is never
            // equal.
            if (obj is AxisFault)
                return (obj as AxisFault).MaskValue == this.MaskValue;
            // Equal objects get equal hashes because GetHashCode returns this same mask.
            return base.Equals(obj);
        }

        /// <summary>
        /// Converts the axis flags to a string.
        /// </summary>
        /// <returns>The string version.</returns>
        public override string ToString()
        {
            // Flags formatting, for example 0x41 gives "PositionErrorFault, AmplifierFault". If
            // any bit has no member, the whole value prints as a plain number instead.
            return ((InternalEnum)integerValue).ToString();
        }

        /// <summary>
        /// Converts the axis flags to a string.
        /// </summary>
        /// <param name="userReadableFormat">Specifies if the mask value should be converted to a user readable format.</param>
        /// <returns>The string version.</returns>
        public string ToString(bool userReadableFormat)
        {
            if (!userReadableFormat)
                return ToString();
            // Looks up a readable name from the "axisfault" value table, as opposed to the
            // member-name format produced by ToString().
            return EnumInformation.GetValueName((InternalEnum)(MaskValue), "axisfault", null);
        }

        /// <summary>
        /// Hash code of the raw value.
        /// </summary>
        /// <returns>Hash code of the raw value.</returns>
        public override int GetHashCode()
        {
            // The mask itself is the hash. It changes whenever a setter runs, so do not mutate an
            // instance while it is used as a dictionary key.
            return integerValue;
        }
    }
}
