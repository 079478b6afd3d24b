using Garvaren.A3200.Information;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace Garvaren.A3200.Status
{
    /// <summary>
    /// Represents a set of status bits for an axis.
    /// </summary>
    public class DriveStatus
    {
        /// <summary>
        /// Bit layout of the raw drive status word; each member is one bit, so several can be set
        /// at once and the type is marked Flags. Values must match the controller's bit positions,
        /// since the raw mask is stored and tested against them unchanged.
        /// </summary>
        [Flags]
        internal enum InternalEnum : int
        {
            /// <summary>
            /// Zero means no bits are set; the None property compares the whole mask against it.
            /// </summary>
            None = 0x00000000,
            Enabled = 0x00000001,
            CwEndOfTravelLimitInput = 0x00000002,
            CcwEndOfTravelLimitInput = 0x00000004,
            HomeLimitInput = 0x00000008,
            MarkerInput = 0x00000010,
            HallAInput = 0x00000020,
            HallBInput = 0x00000040,
            HallCInput = 0x00000080,
            SineEncoderError = 0x00000100,
            CosineEncoderError = 0x00000200,
            EmergencyStopInput = 0x00000400,
            BrakeOutput = 0x00000800,
            /// <summary>
            /// The next member jumps from 0x00001000 to 0x00004000, so bit 0x00002000 has no name;
            /// if it arrives set it is still kept in the mask but has no property.
            /// </summary>
            GalvoPowerCorrection = 0x00001000,
            NoMotorSupply = 0x00004000,
            CurrentClamp = 0x00008000,
            MarkerLatch = 0x00010000,
            PowerLimiting = 0x00020000,
            PSOHaltLatch = 0x00040000,
            HighResolutionMode = 0x00080000,
            GalvoCalibrationEnabled = 0x00100000,
            AutofocusActive = 0x00200000,
            ProgrammingFlash = 0x00400000,
            ProgrammingMXH = 0x00800000,
            ServoControl = 0x01000000,
            InPosition = 0x02000000,
            MoveActive = 0x04000000,
            AccelerationPhase = 0x08000000,
            DecelerationPhase = 0x10000000,
            EncoderClipping = 0x20000000,
            DualLoopActive = 0x40000000,
            /// <summary>
            /// The top bit overflows a signed int, so the literal is cast inside unchecked; as an
            /// Int32 its value is negative (int.MinValue), which Test and Set handle the same as
            /// any other bit.
            /// </summary>
            InPosition2 = unchecked((int)0x80000000),
        }

        /// <summary>
        /// The integer mask value.
        /// </summary>
        private Int32 integerValue;

        /// <summary>
        /// Gets a dictionary holding all possible bit values of this enumeration.
        /// </summary>
        public static IDictionary<string, int> BitValues
        {
            get
            {
                // Built fresh on every read from the enum members, so adding or renaming a member
                // changes the keys callers see.
                return Global.GetEnumNamesValues<int>(typeof(InternalEnum));
            }
        }

        /// <summary>
        /// Gets a dictionary holding the names and integer values of all possible bit values of this enumeration from the information filesystem.
        /// </summary>
        public static IDictionary<int, string> ValueNames
        {
            get
            {
                // Display names come from the information filesystem under the "drivestatus" key,
                // not from the CustomDisplayName attributes on the properties.
                return EnumInformation.GetValueNames<int>(typeof(InternalEnum), "drivestatus");
            }
        }

        /// <summary>
        /// Gets a list of all bits active in the current <see cref="DriveStatus" />.
        /// </summary>
        public ReadOnlyCollection<string> ActiveBits
        {
            get
            {
                // Evaluated against the current mask on each read; a later setter call changes
                // what the next read returns.
                return Global.GetEnumActiveBits<int>(typeof(InternalEnum), this.integerValue);
            }
        }

        /// <summary>
        /// Converts a mask value in order to convert it to a <see cref="DriveStatus" />.
        /// </summary>
        /// <param name="integerValue">Mask bit value.</param>
        /// <returns>New <see cref="DriveStatus" />.</returns>
        public static explicit operator DriveStatus(Int32 integerValue)
        {
            // Explicit so that an arbitrary integer is not silently treated as a drive status; any
            // 32-bit value is accepted, including unnamed bits.
            return new DriveStatus(integerValue);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DriveStatus" /> class.
        /// </summary>
        public DriveStatus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DriveStatus" /> class.
        /// </summary>
        /// <param name="maskValue">New mask value.</param>
        public DriveStatus(Int32 maskValue)
        {
            // Stored as given with no check, so unnamed bits survive and are kept by MaskValue,
            // Equals and GetHashCode.
            this.integerValue = maskValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DriveStatus" /> class.
        /// </summary>
        /// <param name="maskValue">New mask value.</param>
        internal DriveStatus(UInt32 maskValue)
        {
            // A raw unsigned word with the top bit set becomes a negative Int32 here, for example
            // 0x80000000 becomes -2147483648, which then reads as InPosition2. The cast keeps all
            // 32 bits, since the project does not turn on checked arithmetic.
            this.integerValue = (Int32)maskValue;
        }

        /// <summary>
        /// Gets the integer mask value of the <see cref="DriveStatus" />.
        /// </summary>
        /// <value>
        /// Integer value from the <see cref="DriveStatus" />.
        /// </value>
        public Int32 MaskValue
        {
            get { return this.integerValue; }
        }

        /// <summary>
        /// Gets a value indicating that the mask is empty and this status has no active bits.
        /// </summary>
        /// <value>
        /// <c>true</c> if none; otherwise, <c>false</c>.
        /// </value>
        public Boolean None
        {
            // True only when every bit is clear, including unnamed bits, not just the named ones.
            get { return this.integerValue == (Int32)InternalEnum.None; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enabled]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Enabled")]
        public Boolean Enabled
        {
            // Every flag property below follows this pattern: the getter tests one bit and the
            // setter returns a new mask written back to the field, so the bits are independent and
            // setting one leaves the others as they were.
            get { return DriveStatus.Test(this.integerValue, InternalEnum.Enabled); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.Enabled, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [cw end of travel limit input].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [cw end of travel limit input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Cw End Of Travel Limit Input")]
        public Boolean CwEndOfTravelLimitInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.CwEndOfTravelLimitInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.CwEndOfTravelLimitInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [CCW end of travel limit input].
        /// </summary>
        /// <value>
        /// <c>true</c> if [CCW end of travel limit input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Ccw End Of Travel Limit Input")]
        public Boolean CcwEndOfTravelLimitInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.CcwEndOfTravelLimitInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.CcwEndOfTravelLimitInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [home limit input].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [home limit input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Home Limit Input")]
        public Boolean HomeLimitInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.HomeLimitInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.HomeLimitInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [marker input].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [marker input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Marker Input")]
        public Boolean MarkerInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.MarkerInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.MarkerInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [hall A input].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [hall A input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Hall A Input")]
        public Boolean HallAInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.HallAInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.HallAInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [hall B input].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [hall B input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Hall B Input")]
        public Boolean HallBInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.HallBInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.HallBInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [hall C input].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [hall C input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Hall C Input")]
        public Boolean HallCInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.HallCInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.HallCInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [sine encoder error].
        /// </summary>
        /// <value>
        /// <c>true</c> if [sine encoder error]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Sine Encoder Error")]
        public Boolean SineEncoderError
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.SineEncoderError); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.SineEncoderError, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [cosine encoder error].
        /// </summary>
        /// <value>
        /// <c>true</c> if [cosine encoder error]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Cosine Encoder Error")]
        public Boolean CosineEncoderError
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.CosineEncoderError); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.CosineEncoderError, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [emergency stop input].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [emergency stop input]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Emergency Stop Input")]
        public Boolean EmergencyStopInput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.EmergencyStopInput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.EmergencyStopInput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [brake output].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [brake output]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Brake Output")]
        public Boolean BrakeOutput
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.BrakeOutput); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.BrakeOutput, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [galvo power correction].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [galvo power correction]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Galvo Power Correction")]
        public Boolean GalvoPowerCorrection
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.GalvoPowerCorrection); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.GalvoPowerCorrection, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [no motor supply].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [no motor supply]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("No Motor Supply")]
        public Boolean NoMotorSupply
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.NoMotorSupply); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.NoMotorSupply, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [current clamp].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [current clamp]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Current Clamp")]
        public Boolean CurrentClamp
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.CurrentClamp); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.CurrentClamp, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [marker latch].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [marker latch]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Marker Latch")]
        public Boolean MarkerLatch
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.MarkerLatch); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.MarkerLatch, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [power limiting].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [power limiting]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Power Limiting")]
        public Boolean PowerLimiting
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.PowerLimiting); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.PowerLimiting, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [PSO halt latch].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [PSO halt latch]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("PSO Halt Latch")]
        public Boolean PSOHaltLatch
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.PSOHaltLatch); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.PSOHaltLatch, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [high resolution mode].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [high resolution mode]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("High Resolution Mode")]
        public Boolean HighResolutionMode
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.HighResolutionMode); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.HighResolutionMode, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [galvo calibration enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [galvo calibration enabled]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Galvo Calibration Enabled")]
        public Boolean GalvoCalibrationEnabled
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.GalvoCalibrationEnabled); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.GalvoCalibrationEnabled, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [autofocus active].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [autofocus active]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Autofocus Active")]
        public Boolean AutofocusActive
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.AutofocusActive); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.AutofocusActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [programming flash].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [programming flash]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Programming Flash")]
        public Boolean ProgrammingFlash
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.ProgrammingFlash); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.ProgrammingFlash, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [programming MXH].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [programming MXH]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Programming MXH")]
        public Boolean ProgrammingMXH
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.ProgrammingMXH); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.ProgrammingMXH, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [servo control].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [servo control]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Servo Control")]
        public Boolean ServoControl
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.ServoControl); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.ServoControl, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [in position].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [in position]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("In Position")]
        public Boolean InPosition
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.InPosition); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.InPosition, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [move active].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [move active]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Move Active")]
        public Boolean MoveActive
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.MoveActive); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.MoveActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [acceleration phase].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [acceleration phase]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Acceleration Phase")]
        public Boolean AccelerationPhase
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.AccelerationPhase); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.AccelerationPhase, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [deceleration phase].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [deceleration phase]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Deceleration Phase")]
        public Boolean DecelerationPhase
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.DecelerationPhase); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.DecelerationPhase, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [encoder clipping].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [encoder clipping]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Encoder Clipping")]
        public Boolean EncoderClipping
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.EncoderClipping); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.EncoderClipping, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [dual loop active].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [dual loop active]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("Dual Loop Active")]
        public Boolean DualLoopActive
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.DualLoopActive); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.DualLoopActive, value); }
        }
     
        /// <summary>
        /// Gets or sets a value indicating whether [in position 2].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [in position 2]; otherwise, <c>false</c>.
        /// </value>
        [CustomDisplayName("In Position 2")]
        public Boolean InPosition2
        {
            get { return DriveStatus.Test(this.integerValue, InternalEnum.InPosition2); }
            set { this.integerValue = DriveStatus.Set(this.integerValue, InternalEnum.InPosition2, value); }
        }

        /// <summary>
        /// Tests the specified status for the specified bit.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="bit">The bit.</param>
        /// <returns><c>true</c> if the bit is set in the specified status.</returns>
        private static Boolean Test(Int32 status, InternalEnum bit)
        {
            // Compares against the bit itself rather than non-zero, so a multi-bit value would
            // only test true when all of its bits are set. For a single bit the two are the same,
            // including the negative top bit.
            return (status & (Int32)bit) == (Int32)bit;
        }

        /// <summary>
        /// Sets the specified status for the specified bit.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="bit">The bit.</param>
        /// <returns>The bit set to enabled if <c>true</c>; otherwise to disabled if <c>false</c>.</returns>
        private static Int32 Set(Int32 status, InternalEnum bit, Boolean value)
        {
            // Clearing uses AND with the complement and setting uses OR; for example, status 0x3
            // with Enabled (0x1) set to false gives 0x2.
            return !value ? status & ~((Int32)bit) : status | ((Int32)bit);
        }

        /// <summary>
        /// Gets the bit help links, describing where to find help for each status bit. This link can be used to display help for each (visible) status bit.
        /// </summary>
        /// <value>
        /// The bit help links.
        /// </value>
        public static IDictionary<string, string> BitHelpLinks
        {
            get
            {
                // A new dictionary is built on each read, so the install directory is read at that
                // moment. Keys are the property names, not the display names, and the anchors must
                // match the help file's section names exactly.
                return new Dictionary<string, string>
                {
                    { "Enabled", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Enabled", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "CwEndOfTravelLimitInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Cw_EOT_Limit", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "CcwEndOfTravelLimitInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Ccw_EOT_Limit", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "HomeLimitInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Home_Limit", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "MarkerInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Marker_Input", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "HallAInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Hall_A_Input", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "HallBInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Hall_B_Input", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "HallCInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Hall_C_Input", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "SineEncoderError", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Sine_Encoder_Error", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "CosineEncoderError", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Cosine_Encoder_Error", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "EmergencyStopInput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#ESTOP_Input", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "BrakeOutput", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Brake_Output", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "GalvoPowerCorrection", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Galvo_Power_Correction", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "NoMotorSupply", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#No_Motor_Supply", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "CurrentClamp", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Current_Clamp", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "MarkerLatch", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Marker_Latch", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "PowerLimiting", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Power_Limiting", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "PSOHaltLatch", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#PSO_Halt_Latch", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "HighResolutionMode", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#High_Res_Mode", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "GalvoCalibrationEnabled", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Galvo_Cal_Enabled", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "AutofocusActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Autofocus_Active", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "ProgrammingFlash", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Program_Flash", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "ProgrammingMXH", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Program_MXH", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "ServoControl", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Servo_Control", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "InPosition", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#In_Position", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "MoveActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Move_Active", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "AccelerationPhase", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Accel_Phase", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "DecelerationPhase", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Decel_Phase", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "EncoderClipping", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Encoder_Clipping", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "DualLoopActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#Dual_Loop_Active", SoftwareEnvironment.InstallDir, "drivestatus") },
                    { "InPosition2", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/{1}.html#In_Position_2", SoftwareEnvironment.InstallDir, "drivestatus") }
                };
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Two instances are equal when their full masks match, unnamed bits included; this is
            // the same value GetHashCode uses.
            if (obj is DriveStatus)
            {
                return (obj as DriveStatus).MaskValue == this.MaskValue;
            }

            // Any other type falls back to reference equality, which is always false here because
            // the object is not a DriveStatus.
            return base.Equals(obj);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Flags formatting lists the set member names separated by commas. If any unnamed bit
            // is set, the whole result is shown as a number instead.
            return ((InternalEnum)this.integerValue).ToString();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <param name="userReadableFormat">Converts the string to a user readable string if <c>true</c>.</param>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public string ToString(bool userReadableFormat)
        {
            if (!userReadableFormat)
            {
                return this.ToString();
            }

            // The whole mask is passed as one enum value, so the readable text depends on how the
            // name lookup treats combined bits.
            var descriptionAttribute = EnumInformation.GetValueName((Enum)(InternalEnum)this.MaskValue, "drivestatus");

            return descriptionAttribute;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // The mask itself is the hash, which keeps it consistent with Equals. It changes when
            // a setter runs, so do not modify an instance while it is a key in a hash-based
            // collection.
            return this.integerValue;
        }
    }
}
