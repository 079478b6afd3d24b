namespace Garvaren.A3200.Tasks
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Information;

    #region Class TaskStatus0

    /// <summary>
    /// Contains information about the task status0 state.
    /// </summary>
    public class TaskStatus0
    {
        #region Properties
    
        /// <summary>
        /// Gets the status bits as integer values.
        /// </summary>
        public static IDictionary<string, int> BitValues => Global.GetEnumNamesValues<int>(typeof(InternalEnum));

        /// <summary>
        /// Gets the status names and values.
        /// </summary>
        public static IDictionary<int, string> ValueNames => A3200.Information.EnumInformation.GetValueNames<int>(typeof(InternalEnum), "taskstatus0");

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
            /// None is the zero value, so the Flags ToString of a status word with no bits set
            /// gives "None" rather than an empty string.
            /// </summary>
            None = 0,
            /// <summary>
            /// Indicates task is associated with a program thread or buffer.
            /// </summary>
            ProgramAssociated = 0x0001,
            /// <summary>
            /// Indicates task is processing immediates within a concurrent context.
            /// </summary>
            ImmediateConcurrent = 0x0004,
            /// <summary>
            /// Indicates task is processing immediates (non concurrent mode).
            /// </summary>
            ImmediateExecuting = 0x0008,
            /// <summary>
            /// Indicates task is executing RMI's.
            /// </summary>
            ReturnMotionExecuting = 0x0010,
            /// <summary>
            /// Single step into is pending or executing.
            /// </summary>
            SingleStepInto = 0x0040,
            /// <summary>
            /// Single step over is pending or executing (RMIs are not stepped).
            /// </summary>
            SingleStepOver = 0x0080,
            /// <summary>
            /// Indicates task is in a program reset state (happens during
            /// program store/load or during any program error/stop condition.
            /// </summary>
            ProgramReset = 0x0100,
            /// <summary>
            /// Indicates the task has stop commands pending for axis execution.
            /// Task is no longer executing and is awaiting axis stop.
            /// </summary>
            PendingAxesStop = 0x0200,
            /// <summary>
            /// Software pseudo ESTOP is active.
            /// </summary>
            SoftwareESTOPActive = 0x0400,
            /// <summary>
            /// Generic feedhold is active.
            /// </summary>
            FeedHoldActive = 0x0800,
            /// <summary>
            /// Callback requested a generic callback control hold.
            /// </summary>
            CallbackHoldActive = 0x1000,
            /// <summary>
            /// Callback is being responded to.
            /// </summary>
            CallbackResponding = 0x2000,
            /// <summary>
            /// Spindle 0 is active.
            /// </summary>
            SpindleActive0 = 0x4000,
            /// <summary>
            /// Spindle 1 is active.
            /// </summary>
            SpindleActive1 = 0x8000,
            /// <summary>
            /// Spindle 2 is active.
            /// </summary>
            SpindleActive2 = 0x10000,
            /// <summary>
            /// Spindle 3 is active.
            /// </summary>
            SpindleActive3 = 0x20000,
            /// <summary>
            /// Indicates task has a probe cycle running.
            /// </summary>
            ProbeCycle = 0x40000,
            /// <summary>
            /// Indicates task has a retrace executing.
            /// </summary>
            Retrace = 0x80000,
            /// <summary>
            /// Indicates task has a soft home executing.
            /// </summary>
            SoftHomeActive = 0x100000,
            /// <summary>
            /// Indicates task has an interrupt motion active
            /// </summary>
            InterruptMotionActive = 0x200000,
            /// <summary>
            /// Joystick Active.
            /// </summary>
            JoystickActive = 0x400000,
            /// <summary>
            /// Cornering.
            /// </summary>
            CornerRounding = 0x800000,
            /// <summary>
            /// Low Speed Joystick Active.
            /// </summary>
            JoystickLowSpeedActive = 0x2000000,
            /// <summary>
            /// Indicates task has a canned function executing.
            /// </summary>
            CannedFunctionExecuting = 0x8000000,
            /// <summary>
            /// Program control input is restricted.
            /// </summary>
            ProgramControlRestricted = 0x20000000

        }
        /// <summary>
        /// This is the whole state of the object. Every property reads it and every setter rewrites
        /// it, and Equals and GetHashCode both use it.
        /// </summary>
        int integerValue;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus0 "/> class.
        /// </summary>
        /// <param name="integerValue">The mask value.</param>
        public static explicit operator TaskStatus0(int integerValue)
        {
            // This is the same as calling the int constructor. Any bit pattern is accepted,
            // including bits with no member in InternalEnum, and those bits are kept as they are.
            return new TaskStatus0(integerValue);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus0 "/> class.
        /// </summary>
        public TaskStatus0()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus0 "/> class.
        /// </summary>
        /// <param name="maskValue">The mask value.</param>
        public TaskStatus0(int maskValue)
        {
            // The value is stored without any masking. Bits with no named member survive and still
            // count in MaskValue, Equals and GetHashCode.
            integerValue = maskValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskStatus0 "/> class.
        /// </summary>
        /// <param name="maskValue">The mask value.</param>
        internal TaskStatus0(UInt32 maskValue)
        {
            // The uint-to-int cast keeps the 32-bit pattern in an unchecked context. For example,
            // 0x80000000 becomes -2147483648, so a word with its top bit set shows up as a
            // negative MaskValue.
            integerValue = (int)maskValue;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the mask value.
        /// </summary>
        public int MaskValue
        {
            // This is the raw word, including any bits with no named member. Callers that compare
            // or store status should use this rather than ActiveBits.
            get { return integerValue; }
        }

        /// <summary>
        /// Gets a value indicating that there are no status bits set.
        /// </summary>
        public bool None
        {
            // This is true only when the whole word is zero. A word holding only bits with no
            // named member is not None, even though no named property reads true.
            get { return integerValue == 0; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ProgramAssociated bit is set.
        /// </summary>
        [CustomDisplayName("Program Associated")]
        public bool ProgramAssociated
        {
            // Each bit property tests and sets exactly one flag from InternalEnum. To add a bit,
            // add an enum member, a property like this one, and an entry in BitHelpLinks under the
            // same name.
            get { return Test(integerValue, InternalEnum.ProgramAssociated); }
            // The setter changes only its own bit. Every other bit in the word, named or not, is
            // left as it was.
            set { integerValue = Set(integerValue, InternalEnum.ProgramAssociated, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ImmediateConcurrent bit is set.
        /// </summary>
        [CustomDisplayName("Immediate Concurrent")]
        public bool ImmediateConcurrent
        {
            // This flag is 0x0004. The value 0x0002 between ProgramAssociated and this one has no
            // member, so that bit can only be read through MaskValue.
            get { return Test(integerValue, InternalEnum.ImmediateConcurrent); }
            set { integerValue = Set(integerValue, InternalEnum.ImmediateConcurrent, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ImmediateExecuting bit is set.
        /// </summary>
        [CustomDisplayName("Immediate Executing")]
        public bool ImmediateExecuting
        {
            // ImmediateExecuting is 0x0008 and ImmediateConcurrent is 0x0004. They are separate
            // bits, so both can read true at the same time.
            get { return Test(integerValue, InternalEnum.ImmediateExecuting); }
            set { integerValue = Set(integerValue, InternalEnum.ImmediateExecuting, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ReturnMotionExecuting bit is set.
        /// </summary>
        [CustomDisplayName("Return Motion Executing")]
        public bool ReturnMotionExecuting
        {
            get { return Test(integerValue, InternalEnum.ReturnMotionExecuting); }
            set { integerValue = Set(integerValue, InternalEnum.ReturnMotionExecuting, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SingleStepInto bit is set.
        /// </summary>
        [CustomDisplayName("Single Step Into")]
        public bool SingleStepInto
        {
            // This flag is 0x0040. The value 0x0020 between ReturnMotionExecuting and this one has
            // no member.
            get { return Test(integerValue, InternalEnum.SingleStepInto); }
            set { integerValue = Set(integerValue, InternalEnum.SingleStepInto, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SingleStepOver bit is set.
        /// </summary>
        [CustomDisplayName("Single Step Over")]
        public bool SingleStepOver
        {
            get { return Test(integerValue, InternalEnum.SingleStepOver); }
            set { integerValue = Set(integerValue, InternalEnum.SingleStepOver, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ProgramReset bit is set.
        /// </summary>
        [CustomDisplayName("Program Reset")]
        public bool ProgramReset
        {
            get { return Test(integerValue, InternalEnum.ProgramReset); }
            set { integerValue = Set(integerValue, InternalEnum.ProgramReset, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the PendingAxesStop bit is set.
        /// </summary>
        [CustomDisplayName("Pending Axes Stop")]
        public bool PendingAxesStop
        {
            get { return Test(integerValue, InternalEnum.PendingAxesStop); }
            set { integerValue = Set(integerValue, InternalEnum.PendingAxesStop, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SoftwareESTOPActive bit is set.
        /// </summary>
        [CustomDisplayName("Software ESTOP Active")]
        public bool SoftwareESTOPActive
        {
            get { return Test(integerValue, InternalEnum.SoftwareESTOPActive); }
            set { integerValue = Set(integerValue, InternalEnum.SoftwareESTOPActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the FeedHoldActive bit is set.
        /// </summary>
        [CustomDisplayName("FeedHold Active")]
        public bool FeedHoldActive
        {
            get { return Test(integerValue, InternalEnum.FeedHoldActive); }
            set { integerValue = Set(integerValue, InternalEnum.FeedHoldActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CallbackHoldActive bit is set.
        /// </summary>
        [CustomDisplayName("Callback Hold Active")]
        public bool CallbackHoldActive
        {
            get { return Test(integerValue, InternalEnum.CallbackHoldActive); }
            set { integerValue = Set(integerValue, InternalEnum.CallbackHoldActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CallbackResponding bit is set.
        /// </summary>
        [CustomDisplayName("Callback Responding")]
        public bool CallbackResponding
        {
            get { return Test(integerValue, InternalEnum.CallbackResponding); }
            set { integerValue = Set(integerValue, InternalEnum.CallbackResponding, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SpindleActive0 bit is set.
        /// </summary>
        [CustomDisplayName("Spindle Active 0")]
        public bool SpindleActive0
        {
            // The four spindle flags take consecutive bits, 0x4000 through 0x20000. Spindle n is
            // 0x4000 shifted left by n, so SpindleActive2 is 0x4000 << 2 = 0x10000.
            get { return Test(integerValue, InternalEnum.SpindleActive0); }
            set { integerValue = Set(integerValue, InternalEnum.SpindleActive0, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SpindleActive1 bit is set.
        /// </summary>
        [CustomDisplayName("Spindle Active 1")]
        public bool SpindleActive1
        {
            get { return Test(integerValue, InternalEnum.SpindleActive1); }
            set { integerValue = Set(integerValue, InternalEnum.SpindleActive1, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SpindleActive2 bit is set.
        /// </summary>
        [CustomDisplayName("Spindle Active 2")]
        public bool SpindleActive2
        {
            get { return Test(integerValue, InternalEnum.SpindleActive2); }
            set { integerValue = Set(integerValue, InternalEnum.SpindleActive2, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SpindleActive3 bit is set.
        /// </summary>
        [CustomDisplayName("Spindle Active 3")]
        public bool SpindleActive3
        {
            get { return Test(integerValue, InternalEnum.SpindleActive3); }
            set { integerValue = Set(integerValue, InternalEnum.SpindleActive3, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ProbeCycle bit is set.
        /// </summary>
        [CustomDisplayName("Probe Cycle")]
        public bool ProbeCycle
        {
            get { return Test(integerValue, InternalEnum.ProbeCycle); }
            set { integerValue = Set(integerValue, InternalEnum.ProbeCycle, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Retrace bit is set.
        /// </summary>
        [CustomDisplayName("Retrace")]
        public bool Retrace
        {
            get { return Test(integerValue, InternalEnum.Retrace); }
            set { integerValue = Set(integerValue, InternalEnum.Retrace, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SoftHomeActive bit is set.
        /// </summary>
        [CustomDisplayName("Soft Home Active")]
        public bool SoftHomeActive
        {
            get { return Test(integerValue, InternalEnum.SoftHomeActive); }
            set { integerValue = Set(integerValue, InternalEnum.SoftHomeActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the InterruptMotionActive bit is set.
        /// </summary>
        [CustomDisplayName("Interrupt Motion Active")]
        public bool InterruptMotionActive
        {
            get { return Test(integerValue, InternalEnum.InterruptMotionActive); }
            set { integerValue = Set(integerValue, InternalEnum.InterruptMotionActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the JoystickActive bit is set.
        /// </summary>
        [CustomDisplayName("Joystick Active")]
        public bool JoystickActive
        {
            get { return Test(integerValue, InternalEnum.JoystickActive); }
            set { integerValue = Set(integerValue, InternalEnum.JoystickActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CornerRounding bit is set.
        /// </summary>
        [CustomDisplayName("Corner Rounding")]
        public bool CornerRounding
        {
            // CornerRounding is 0x800000 and the next named flag is 0x2000000. The value 0x1000000
            // between them has no member.
            get { return Test(integerValue, InternalEnum.CornerRounding); }
            set { integerValue = Set(integerValue, InternalEnum.CornerRounding, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the JoystickLowSpeedActive bit is set.
        /// </summary>
        [CustomDisplayName("Joystick Low Speed Active")]
        public bool JoystickLowSpeedActive
        {
            get { return Test(integerValue, InternalEnum.JoystickLowSpeedActive); }
            set { integerValue = Set(integerValue, InternalEnum.JoystickLowSpeedActive, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CannedFunctionExecuting bit is set.
        /// </summary>
        [CustomDisplayName("Canned Function Executing")]
        public bool CannedFunctionExecuting
        {
            // This flag is 0x8000000. The values 0x4000000, 0x10000000 and the high bits above
            // 0x20000000 have no members here.
            get { return Test(integerValue, InternalEnum.CannedFunctionExecuting); }
            set { integerValue = Set(integerValue, InternalEnum.CannedFunctionExecuting, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ProgramControlRestricted bit is set.
        /// </summary>
        [CustomDisplayName("Program Control Restricted")]
        public bool ProgramControlRestricted
        {
            // This is the highest named bit, 0x20000000. The sign bit 0x80000000 can still arrive
            // through the uint constructor, and it shows only in MaskValue.
            get { return Test(integerValue, InternalEnum.ProgramControlRestricted); }
            set { integerValue = Set(integerValue, InternalEnum.ProgramControlRestricted, value); }
        }
        #region Private Methods
        /// <summary>
        /// This returns true only when every bit of the mask is set in status. For the single-bit
        /// members used here, that is the same as testing for a non-zero AND. Passing
        /// InternalEnum.None would always return true, because anything ANDed with 0 equals 0.
        /// </summary>
        private static bool Test(int status, InternalEnum bit)
        {
            // For example, with status 0x0905 and bit 0x0800: 0x0905 & 0x0800 = 0x0800, so the
            // result is true. With bit 0x0200 the AND gives 0, so the result is false.
            return ((status & (int)bit) == (int)bit);
        }

        /// <summary>
        /// This returns a new word and does not change the input. The caller must store the result
        /// back, as every setter does.
        /// </summary>
        private static int Set(int status, InternalEnum bit, bool value)
        {
            // Clearing and setting are both idempotent. Clearing a bit that is already clear, or
            // setting one that is already set, returns status unchanged.
            if (!value)
            {
                // The complement keeps every other bit. For example, clearing 0x0004 from 0x0105
                // gives 0x0105 & ~0x0004 = 0x0101.
                return (status & ~(int)bit);
            }

            // For example, setting 0x0800 on 0x0101 gives 0x0901.
            return (status | (int)bit);
        }
        #endregion

        /// <summary>
        /// A dictionary indexed by the bit string value with a string value containing a url link to the bit documentation.
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks => new Dictionary<string, string>
        {
            {"ProgramAssociated", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#ProgramAssociated", SoftwareEnvironment.InstallDir)},
            {"ImmediateConcurrent", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#ImmediateConcurrent", SoftwareEnvironment.InstallDir)},
            {"ImmediateExecuting", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#ImmediateExecuting", SoftwareEnvironment.InstallDir)},
            {"ReturnMotionExecuting", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#ReturnMotionExecuting", SoftwareEnvironment.InstallDir)},
            {"SingleStepInto", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SingleStepInto", SoftwareEnvironment.InstallDir)},
            {"SingleStepOver", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SingleStepOver", SoftwareEnvironment.InstallDir)},
            {"ProgramReset", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#ProgramReset", SoftwareEnvironment.InstallDir)},
            {"PendingAxesStop", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#PendingAxesStop", SoftwareEnvironment.InstallDir)},
            {"SoftwareESTOPActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SoftwareESTOPActive", SoftwareEnvironment.InstallDir)},
            {"FeedHoldActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#FeedHoldActive", SoftwareEnvironment.InstallDir)},
            {"CallbackHoldActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#CallbackHoldActive", SoftwareEnvironment.InstallDir)},
            {"CallbackResponding", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#CallbackResponding", SoftwareEnvironment.InstallDir)},
            {"SpindleActive0", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SpindleActive0", SoftwareEnvironment.InstallDir)},
            {"SpindleActive1", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SpindleActive1", SoftwareEnvironment.InstallDir)},
            {"SpindleActive2", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SpindleActive2", SoftwareEnvironment.InstallDir)},
            {"SpindleActive3", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SpindleActive3", SoftwareEnvironment.InstallDir)},
            {"ProbeCycle", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#ProbeCycle", SoftwareEnvironment.InstallDir)},
            {"Retrace", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#Retrace", SoftwareEnvironment.InstallDir)},
            {"SoftHomeActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#SoftHomeActive", SoftwareEnvironment.InstallDir)},
            {"InterruptMotionActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#InterruptMotionActive", SoftwareEnvironment.InstallDir)},
            {"JoystickActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#JoystickActive", SoftwareEnvironment.InstallDir)},
            {"CornerRounding", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#CornerRounding", SoftwareEnvironment.InstallDir)},
            {"JoystickLowSpeedActive", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#JoystickLowSpeedActive", SoftwareEnvironment.InstallDir)},
            {"CannedFunctionExecuting", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#CannedFunctionExecuting", SoftwareEnvironment.InstallDir)},
            {"ProgramControlRestricted", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskstatus0.html#ProgramControlRestricted", SoftwareEnvironment.InstallDir)},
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
            if (obj is TaskStatus0)
            {
                // Two instances with the same word are equal even when they are different objects.
                // This matches GetHashCode, which returns the same word.
                return (obj as TaskStatus0).MaskValue == MaskValue;
            }

            // Any object that is not a TaskStatus0 falls back to object.Equals, which is reference
            // equality. An int with the same value therefore does not compare equal to an
            // instance.
            return base.Equals(obj);
        }

        /// <summary>
        /// Gets the string value of the status bits.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Flags-enum ToString lists the set members by name, separated by commas, for example
            // "ProgramAssociated, FeedHoldActive" for 0x0801. If any set bit has no member, the
            // whole result is the decimal number instead. Zero gives "None".
            return ((InternalEnum)integerValue).ToString();
        }

        /// <summary>
        /// Returns a user readable string of the status mask value.
        /// </summary>
        /// <param name="userReadableFormat"></param>
        /// <returns></returns>
        public string ToString(bool userReadableFormat)
        {
            // With userReadableFormat false, this is the same as ToString(). With true, the word
            // is passed as InternalEnum under the "taskstatus0" key, the same key ValueNames uses.
            // The name lookup is done by EnumInformation.
            return userReadableFormat ? A3200.Information.EnumInformation.GetValueName((InternalEnum)MaskValue, "taskstatus0", null) : ToString();
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is the raw word, so equal instances hash the same. Because the setters
            // change the word, an instance must not be changed while it is a key in a hashed
            // collection, or it will no longer be found.
            return integerValue;
        }
    #endregion
    }
}
