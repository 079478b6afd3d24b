/*
 * Wraps an integer bitmask of queue flags, with one bool property per flag and name, value and
 * display-text lookups over the flag enum. Each getter tests its bit in integerValue, and each
 * setter sets or clears only that bit, leaving the others intact. Instances come from an int, a
 * uint or an explicit int cast. Two instances are equal when their masks match.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Garvaren.A3200.Tasks
{
    public class QueueStatus
    {
        #region Data declaration and procedures

        /// <summary>
        /// The whole state; every property reads or rewrites it.
        /// </summary>
        private int integerValue;

        /// <summary>
        /// Each flag is a distinct power of two, so any combination forms a unique mask, and None
        /// is zero.
        /// </summary>
        [Flags]
        internal enum InternalEnum : int
        {
            None = 0,
            QueueModeActive = 1,
            QueueBufferEmpty = 2,
            QueueBufferFull = 4,
            QueueBufferStarted = 8,
            QueueBufferPaused = 16,
            QueueLargeProgramExecuting = 32,
        }

        /// <summary>
        /// True only when every bit of bit is set in status; for example, status 5 with
        /// QueueBufferFull (4) gives 5 &amp; 4 = 4, so true.
        /// </summary>
        private static bool Test(int status, InternalEnum bit)
        {
            return (status & (int)bit) == (int)bit;
        }

        /// <summary>
        /// Returns a new mask rather than changing one: clearing QueueBufferEmpty (2) from 3 gives
        /// 3 &amp; ~2 = 1, and setting it in 1 gives 1 | 2 = 3.
        /// </summary>
        private static int Set(int status, InternalEnum bit, bool value)
        {
            if (!value)
            {
                return status & ~(int)bit;
            }
            return status | (int)bit;
        }

        #endregion Data declaration and procedures

        /// <summary>
        /// Flag names mapped to their values, taken from InternalEnum through
        /// Global.GetEnumNamesValues.
        /// </summary>
        public static IDictionary<string, int> BitValues
        {
            get
            {
                return Global.GetEnumNamesValues<int>(typeof(InternalEnum));
            }
        }

        /// <summary>
        /// Flag values mapped to display names, looked up under the "queuestatus" key.
        /// </summary>
        public static IDictionary<int, string> ValueNames
        {
            get
            {
                return Information.EnumInformation.GetValueNames<int>(typeof(InternalEnum), "queuestatus");
            }
        }

        /// <summary>
        /// Names of the flags set in the current mask.
        /// </summary>
        public ReadOnlyCollection<string> ActiveBits
        {
            get
            {
                return Global.GetEnumActiveBits<int>(typeof(InternalEnum), this.integerValue);
            }
        }

        public static explicit operator QueueStatus(int integerValue)
        {
            return new QueueStatus(integerValue);
        }

        public QueueStatus() { }

        public QueueStatus(int maskValue)
        {
            this.integerValue = maskValue;
        }

        /// <summary>
        /// In an unchecked context, the cast keeps the bit pattern of the unsigned mask.
        /// </summary>
        internal QueueStatus(uint maskValue)
        {
            this.integerValue = (int)maskValue;
        }

        public int MaskValue
        {
            get { return this.integerValue; }
        }

        /// <summary>
        /// True only when no bit at all is set, including bits outside the enum.
        /// </summary>
        public bool None
        {
            get { return this.integerValue == (int)InternalEnum.None; }
        }

        #region Custom status properties
        [CustomDisplayName("Queue Mode Active")]
        public bool QueueModeActive
        {
            get { return Test(this.integerValue, InternalEnum.QueueModeActive); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.QueueModeActive, value); }
        }

        [CustomDisplayName("Queue Buffer Empty")]
        public bool QueueBufferEmpty
        {
            get { return Test(this.integerValue, InternalEnum.QueueBufferEmpty); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.QueueBufferEmpty, value); }
        }

        [CustomDisplayName("Queue Buffer Full")]
        public bool QueueBufferFull
        {
            get { return Test(this.integerValue, InternalEnum.QueueBufferFull); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.QueueBufferFull, value); }
        }

        [CustomDisplayName("Queue Buffer Started")]
        public bool QueueBufferStarted
        {
            get { return Test(this.integerValue, InternalEnum.QueueBufferStarted); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.QueueBufferStarted, value); }
        }

        [CustomDisplayName("Queue Buffer Paused")]
        public bool QueueBufferPaused
        {
            get { return Test(this.integerValue, InternalEnum.QueueBufferPaused); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.QueueBufferPaused, value); }
        }

        [CustomDisplayName("Queue Large Program Executing")]
        public bool QueueLargeProgramExecuting
        {
            get { return Test(this.integerValue, InternalEnum.QueueLargeProgramExecuting); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.QueueLargeProgramExecuting, value); }
        }
                #endregion Custom status properties

        /// <summary>
        /// Maps each flag's property name to a topic in the help file under
        /// SoftwareEnvironment.InstallDir; a new dictionary is built on every read.
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks
        {
            get
            {
                return new Dictionary<string, string>
                {
                  { "QueueModeActive", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\A3200.chm::/StructsAutoGen/queuestatus.html#QueueActive"},
                  { "QueueBufferEmpty", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\A3200.chm::/StructsAutoGen/queuestatus.html#QueueEmpty"},
                  { "QueueBufferFull", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\A3200.chm::/StructsAutoGen/queuestatus.html#QueueFull"},
                  { "QueueBufferStarted", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\A3200.chm::/StructsAutoGen/queuestatus.html#QueueStarted"},
                  { "QueueBufferPaused", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\A3200.chm::/StructsAutoGen/queuestatus.html#QueuePaused"},
                  { "QueueLargeProgramExecuting", @"mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\A3200.chm::/StructsAutoGen/queuestatus.html#QueueLargeProgram"},
                };
            }
        }

        /// <summary>
        /// Any QueueStatus with the same mask is equal; every other object falls back to reference
        /// equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is QueueStatus)
                return (obj as QueueStatus).MaskValue == this.MaskValue;

            return base.Equals(obj);
        }

        public override string ToString()
        {
            // Uses Flags enum formatting: mask 3 gives "QueueModeActive, QueueBufferEmpty" and
            // mask 0 gives "None".
            return ((InternalEnum)this.integerValue).ToString();
        }

        /// <summary>
        /// false gives the enum-name form; true looks up display text under the "queuestatus" key.
        /// </summary>
        public string ToString(bool userReadableFormat)
        {
            if (userReadableFormat == false)
            {
                return this.ToString();
            }
            return Information.EnumInformation.GetValueName((Enum)(InternalEnum)MaskValue, "queuestatus");
        }

        /// <summary>
        /// Returns the mask itself, so instances that Equals treats as equal share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return this.integerValue;
        }
    }
}
