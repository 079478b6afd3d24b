namespace Garvaren.A3200.Tasks
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Information;

    #region Class TaskStatus1
    /// <summary>
    /// Contains information about the task status1 state.
    /// </summary>
    public class TaskStatus1
    {
        #region Properties
    
        /// <summary>
        /// Gets the status bits as integer values.
        /// </summary>
        public static IDictionary<string, int> BitValues => Global.GetEnumNamesValues<int>(typeof(InternalEnum));

        /// <summary>
        /// Gets the status names and values.
        /// </summary>
        public static IDictionary<int, string> ValueNames => A3200.Information.EnumInformation.GetValueNames<int>(typeof(InternalEnum), "taskstatus1");

        /// <summary>
        /// Gets the active bits.
        /// </summary>
        public ReadOnlyCollection<string> ActiveBits => Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue);
        
        #endregion

        #region Fields

        // Internal to preserve AxisStatus properties
        [Flags]
        internal enum InternalEnum
        {
            /// <summary>
            /// None is the zero value, so the Flags ToString of an empty word gives "None".
            /// </summary>
            None = 0,
            /// <summary>
            /// Task is in ABS offset mode.
            /// </summary>
            MotionModeAbsOffsets = 0x0001,
            /// <summary>
            /// Async SMC terminate pending.
            /// </summary>
            AsyncSMCMotionAbortPending = 0x0002,
            /// <summary>
            /// Indicates a retrace has been requested but not executed.
            /// </summary>
            RetraceRequested = 0x0008,
            /// <summary>
            /// Indicates a MSO set has been issued, any pending synchronized value changes
            /// must be saved and flag MUST BE CLEARED afterwards.
            /// </summary>
            MSOChange = 0x0010,
            /// <summary>
            /// Spindle is feedheld.
            /// </summary>
            SpindleFeedHeld = 0x0020,
            /// <summary>
            /// Axis stop has been reported for a feedhold.
            /// </summary>
            FeedHeldAxesStopped = 0x0040,
            /// <summary>
            /// Indicates cutter radius is actively being turned on.
            /// </summary>
            CutterRadiusEnabling = 0x0080,
            /// <summary>
            /// Indicates cutter radius is actively being turned off.
            /// </summary>
            CutterRadiusDisabling = 0x0100,
            /// <summary>
            /// Indicates cutter offsets are actively being turned on (positive side of part)
            /// </summary>
            CutterOffsetsEnablingPositive = 0x0200,
            /// <summary>
            /// Indicates cutter offsets are actively being turned on (negative side of part)
            /// </summary>
            CutterOffsetsEnablingNegative = 0x0400,
            /// <summary>
            /// Indicates cutter offsets are actively being turned off.
            /// </summary>
            CutterOffsetsDisabling = 0x0800,
            /// <summary>
            /// Indicates an ONGOSUB has been issued but is pending application, wait for next
            /// available motion point or interpolation resynchronization.
            /// </summary>
            OnGosubPending = 0x8000,
            /// <summary>
            /// Program stop is pending.
            /// </summary>
            ProgramStopPending = 0x00010000,
            /// <summary>
            /// Indicates that a canned function is pending.
            /// </summary>
            CannedFunctionPending = 0x20000,
            /// <summary>
            /// MFO minimum values are not enforced.
            /// </summary>
            NoMFOFloor = 0x40000,
            /// <summary>
            /// Interrupted.
            /// </summary>
            Interrupted = 0x80000,
            /// <summary>
            /// Galvo Performance Deactivation Pending
            /// </summary>
            GalvoIFVDeactivationPending = 0x1000000,
            /// <summary>
            /// Galvo buffer hold
            /// </summary>
            IFOVBufferHold = 0x2000000,
        }
        /// <summary>
        /// This is the whole state of the object. Every property reads it and every setter rewrites
        /// it, and Equals and GetHashCode both use it.
        /// </summary>
        int integerValue;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus1 "/> class.
        /// </summary>
        /// <param name="integerValue">The mask value.</param>
        public static explicit operator TaskStatus1(int integerValue)
        {
            // This is the same as calling the int constructor. Any bit pattern is accepted and
            // kept, including bits with no member in InternalEnum.
            return new TaskStatus1(integerValue);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus1 "/> class.
        /// </summary>
        public TaskStatus1()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus1 "/> class.
        /// </summary>
        /// <param name="maskValue">The mask value.</param>
        public TaskStatus1(int maskValue)
        {
            // The value is stored without any masking. Bits with no named member still count in
            // MaskValue, Equals and GetHashCode.
            integerValue = maskValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus1 "/> class.
        /// </summary>
        /// <param name="maskValue">The mask value.</param>
        internal TaskStatus1(UInt32 maskValue)
        {
            // The uint-to-int cast keeps the 32-bit pattern in an unchecked context. For example,
            // 0x80000000 becomes -2147483648.
            integerValue = (int)maskValue;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the mask value.
        /// </summary>
        public int MaskValue
        {
            // This is the raw word, including any bits with no named member. It is the value that
            // Equals and GetHashCode use.
            get { return integerValue; }
        }

        /// <summary>
        /// Gets a value indicating that there are no status bits set.
        /// </summary>
        public bool None
        {
            // This is true only when the whole word is zero. A word holding only bits with no
            // named member is not None.
            get { return integerValue == 0; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the MotionModeAbsOffsets bit is set.
        /// </summary>
        [CustomDisplayName("Motion Mode Abs Offsets")]
        public bool MotionModeAbsOffsets
        {
            // Each bit property tests and sets one flag from InternalEnum. A new bit needs an enum
            // member, a property like this one, and an entry in BitHelpLinks.
            get { return Test(integerValue, InternalEnum.MotionModeAbsOffsets); }
            set { integerValue = Set(integerValue, InternalEnum.MotionModeAbsOffsets, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the AsyncSMCMotionAbortPending bit is set.
        /// </summary>
        [CustomDisplayName("Async SMC Motion Abort Pending")]
        public bool AsyncSMCMotionAbortPending
        {
            // This flag is 0x0002, and the next named flag is 0x0008. The value 0x0004 between
            // them has no member, so it can only be read through MaskValue.
            get { return Test(integerValue, InternalEnum.AsyncSMCMotionAbortPending); }
            set { integerValue = Set(integerValue, InternalEnum.AsyncSMCMotionAbortPending, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the RetraceRequested bit is set.
        /// </summary>
        [CustomDisplayName("Retrace Requested")]
        public bool RetraceRequested
        {
            get { return Test(integerValue, InternalEnum.RetraceRequested); }
            set { integerValue = Set(integerValue, InternalEnum.RetraceRequested, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the MSOChange bit is set.
        /// </summary>
        [CustomDisplayName("MSO Change")]
        public bool MSOChange
        {
            get { return Test(integerValue, InternalEnum.MSOChange); }
            set { integerValue = Set(integerValue, InternalEnum.MSOChange, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SpindleFeedHeld bit is set.
        /// </summary>
        [CustomDisplayName("Spindle FeedHeld")]
        public bool SpindleFeedHeld
        {
            get { return Test(integerValue, InternalEnum.SpindleFeedHeld); }
            set { integerValue = Set(integerValue, InternalEnum.SpindleFeedHeld, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the FeedHeldAxesStopped bit is set.
        /// </summary>
        [CustomDisplayName("FeedHeld Axes Stopped")]
        public bool FeedHeldAxesStopped
        {
            get { return Test(integerValue, InternalEnum.FeedHeldAxesStopped); }
            set { integerValue = Set(integerValue, InternalEnum.FeedHeldAxesStopped, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CutterRadiusEnabling bit is set.
        /// </summary>
        [CustomDisplayName("Cutter Radius Enabling")]
        public bool CutterRadiusEnabling
        {
            // CutterRadiusEnabling (0x0080) and CutterRadiusDisabling (0x0100) are separate bits.
            // Neither setter clears the other one.
            get { return Test(integerValue, InternalEnum.CutterRadiusEnabling); }
            set { integerValue = Set(integerValue, InternalEnum.CutterRadiusEnabling, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CutterRadiusDisabling bit is set.
        /// </summary>
        [CustomDisplayName("Cutter Radius Disabling")]
        public bool CutterRadiusDisabling
        {
            get { return Test(integerValue, InternalEnum.CutterRadiusDisabling); }
            set { integerValue = Set(integerValue, InternalEnum.CutterRadiusDisabling, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CutterOffsetsEnablingPositive bit is set.
        /// </summary>
        [CustomDisplayName("Cutter Offsets Enabling Positive")]
        public bool CutterOffsetsEnablingPositive
        {
            // The positive and negative offset flags are separate bits, 0x0200 and 0x0400. Setting
            // one does not clear the other.
            get { return Test(integerValue, InternalEnum.CutterOffsetsEnablingPositive); }
            set { integerValue = Set(integerValue, InternalEnum.CutterOffsetsEnablingPositive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CutterOffsetsEnablingNegative bit is set.
        /// </summary>
        [CustomDisplayName("Cutter Offsets Enabling Negative")]
        public bool CutterOffsetsEnablingNegative
        {
            get { return Test(integerValue, InternalEnum.CutterOffsetsEnablingNegative); }
            set { integerValue = Set(integerValue, InternalEnum.CutterOffsetsEnablingNegative, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CutterOffsetsDisabling bit is set.
        /// </summary>
        [CustomDisplayName("Cutter Offsets Disabling")]
        public bool CutterOffsetsDisabling
        {
            get { return Test(integerValue, InternalEnum.CutterOffsetsDisabling); }
            set { integerValue = Set(integerValue, InternalEnum.CutterOffsetsDisabling, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the OnGosubPending bit is set.
        /// </summary>
        [CustomDisplayName("Ongosub Pending")]
        public bool OnGosubPending
        {
            // This flag is 0x8000. The values 0x1000 through 0x4000 between CutterOffsetsDisabling
            // and this one have no members.
            get { return Test(integerValue, InternalEnum.OnGosubPending); }
            set { integerValue = Set(integerValue, InternalEnum.OnGosubPending, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ProgramStopPending bit is set.
        /// </summary>
        [CustomDisplayName("Program Stop Pending")]
        public bool ProgramStopPending
        {
            get { return Test(integerValue, InternalEnum.ProgramStopPending); }
            set { integerValue = Set(integerValue, InternalEnum.ProgramStopPending, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CannedFunctionPending bit is set.
        /// </summary>
        [CustomDisplayName("Canned Function Pending")]
        public bool CannedFunctionPending
        {
            get { return Test(integerValue, InternalEnum.CannedFunctionPending); }
            set { integerValue = Set(integerValue, InternalEnum.CannedFunctionPending, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the NoMFOFloor bit is set.
        /// </summary>
        [CustomDisplayName("No MFO Minimum")]
        public bool NoMFOFloor
        {
            // The display name here reads "No MFO Minimum", while the property and the
            // BitHelpLinks key use NoMFOFloor. Lookups by bit name must use NoMFOFloor.
            get { return Test(integerValue, InternalEnum.NoMFOFloor); }
            set { integerValue = Set(integerValue, InternalEnum.NoMFOFloor, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Interrupted bit is set.
        /// </summary>
        [CustomDisplayName("Interrupted")]
        public bool Interrupted
        {
            get { return Test(integerValue, InternalEnum.Interrupted); }
            set { integerValue = Set(integerValue, InternalEnum.Interrupted, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the GalvoIFVDeactivationPending bit is set.
        /// </summary>
        [CustomDisplayName("Galvo IFV Deactivation Pending")]
        public bool GalvoIFVDeactivationPending
        {
            // This flag is 0x1000000. The values 0x100000 through 0x800000 after Interrupted have
            // no members.
            get { return Test(integerValue, InternalEnum.GalvoIFVDeactivationPending); }
            set { integerValue = Set(integerValue, InternalEnum.GalvoIFVDeactivationPending, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the IFOVBufferHold bit is set.
        /// </summary>
        [CustomDisplayName("IFOV Buffer Hold")]
        public bool IFOVBufferHold
        {
            get { return Test(integerValue, InternalEnum.IFOVBufferHold); }
            set { integerValue = Set(integerValue, InternalEnum.IFOVBufferHold, value); }
        }
        #region Private Methods
        /// <summary>
        /// This returns true only when every bit of the mask is set in status. For the single-bit
        /// members here, that means the one flag is set. With InternalEnum.None it would always
        /// return true.
        /// </summary>
        private static bool Test(int status, InternalEnum bit)
        {
            // For example, with status 0x00010040 and bit 0x0040: the AND gives 0x0040, so the
            // result is true. With bit 0x0008 the AND gives 0, so the result is false.
            return ((status & (int)bit) == (int)bit);
        }

        /// <summary>
        /// This returns a new word and does not change the input. Every setter stores the result
        /// back into integerValue.
        /// </summary>
        private static int Set(int status, InternalEnum bit, bool value)
        {
            // Clearing a bit that is already clear, or setting one that is already set, returns
            // status unchanged.
            if (!value)
            {
                // The complement keeps every other bit. For example, clearing 0x0020 from 0x0061
                // gives 0x0041.
                return (status & ~(int)bit);
            }

            // For example, setting 0x8000 on 0x0041 gives 0x8041.
            return (status | (int)bit);
        }
        #endregion

        /// <summary>
        /// A dictionary indexed by the bit string value with a string value containing a url link to the bit documentation.
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks => new Dictionary<string, string>
        {
            {"MotionModeAbsOffsets", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#MotionModeAbsOffsets", SoftwareEnvironment.InstallDir)},
            {"AsyncSMCMotionAbortPending", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#AsyncSMCMotionAbortPending", SoftwareEnvironment.InstallDir)},
            {"RetraceRequested", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#RetraceRequested", SoftwareEnvironment.InstallDir)},
            {"MSOChange", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#MSOChange", SoftwareEnvironment.InstallDir)},
            {"SpindleFeedHeld", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#SpindleFeedHeld", SoftwareEnvironment.InstallDir)},
            {"FeedHeldAxesStopped", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#FeedHeldAxesStopped", SoftwareEnvironment.InstallDir)},
            {"CutterRadiusEnabling", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#CutterRadiusEnabling", SoftwareEnvironment.InstallDir)},
            {"CutterRadiusDisabling", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#CutterRadiusDisabling", SoftwareEnvironment.InstallDir)},
            {"CutterOffsetsEnablingPositive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#CutterOffsetsEnablingPos", SoftwareEnvironment.InstallDir)},
            {"CutterOffsetsEnablingNegative", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#CutterOffsetsEnablingNeg", SoftwareEnvironment.InstallDir)},
            {"CutterOffsetsDisabling", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#CutterOffsetsDisabling", SoftwareEnvironment.InstallDir)},
            {"OnGosubPending", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#OnGosubPending", SoftwareEnvironment.InstallDir)},
            {"ProgramStopPending", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#ProgramStopPending", SoftwareEnvironment.InstallDir)},
            {"CannedFunctionPending", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#CannedFunctionPending", SoftwareEnvironment.InstallDir)},
            {"NoMFOFloor", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#NoMFOFloor", SoftwareEnvironment.InstallDir)},
            {"Interrupted", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#Interrupted", SoftwareEnvironment.InstallDir)},
            {"GalvoIFVDeactivationPending", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#GalvoIFVDeactivationPending", SoftwareEnvironment.InstallDir)},
            {"IFOVBufferHold", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus1.html#IFOVBufferHold", SoftwareEnvironment.InstallDir)},
        };
    #endregion
    #endregion

    #region Object Overriding
        /// <summary>
        /// Compares another object's value to this instance's mask value.
        /// </summary>
        /// <param name="obj">The other instance.</param>
        /// <returns>
        ///     <c>true</c> if mask values are the same; otherwise <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The "is" test is false for null, so a null argument goes to base.Equals.
            if (obj is TaskStatus1)
            {
                // Equality depends only on the word, which matches GetHashCode.
                return (obj as TaskStatus1).MaskValue == MaskValue;
            }

            // Any other type falls back to object.Equals, which is reference equality. A boxed int
            // with the same value is not equal to an instance.
            return base.Equals(obj);
        }

        /// <summary>
        /// Gets the string value of the status bits.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Flags-enum ToString lists the set member names, separated by commas. If any set bit
            // has no member, the result is the decimal number instead. For example, a word with
            // 0x0004 set prints as a number.
            return ((InternalEnum)integerValue).ToString();
        }

        /// <summary>
        /// Returns a user readable string of the status mask value.
        /// </summary>
        /// <param name="userReadableFormat"></param>
        /// <returns></returns>
        public string ToString(bool userReadableFormat)
        {
            // With userReadableFormat true, the word is passed as InternalEnum under the
            // "taskstatus1" key, the same key ValueNames uses. With false, this is the same as
            // ToString().
            return userReadableFormat ? A3200.Information.EnumInformation.GetValueName((InternalEnum)MaskValue, "taskstatus1", null) : ToString();
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is the raw word, so equal instances hash the same. An instance must not be
            // changed while it is a key in a hashed collection, or it will no longer be found.
            return integerValue;
        }
    #endregion
    }
}
