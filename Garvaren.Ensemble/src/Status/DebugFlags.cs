namespace Garvaren.Ensemble.Status
{
    using System;
    using System.Collections.Generic;

    using Garvaren.Common;
    using Garvaren.Ensemble.Information;

    /// <summary>
    /// Structure for global debug flags. These indicate asynchronous events that are pending but have not been serviced.
    /// </summary>    
    public class DebugFlags
    {
        /// <summary>
        /// Structure for global debug flags. These indicate asynchronous events that are pending but have not been serviced.
        /// </summary>
        [Flags]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1069:EnumsShouldNotHaveDuplicatedValues", Justification = "Pattern used to globally generate axis and task enumerations")]
        internal enum InternalEnum
        {
            /// <summary>
            /// No flags.
            /// </summary>
            None = 0,
            /// <summary>
            /// The PrintString callback is pending.
            /// </summary>
            PrintStringCallbackPending = 0x1,
            /// <summary>
            /// A collection has been triggered by the motion controller.
            /// </summary>
            CollectionTriggered = 0x2,
            /// <summary>
            /// Collection has completed.
            /// </summary>
            CollectionDone = 0x4,
            /// <summary>
            /// The input box callback is pending.
            /// </summary>
            InputBoxCallbackPending = 0x8,
        }

        /// <summary>
        /// The raw field. Unnamed bits are kept and take part in None, Equals and GetHashCode.
        /// </summary>
        private int integerValue;

        /// <summary>
        /// Gets the collection of valid bits names and bit values for this type.
        /// </summary>
        public static IDictionary<string, int> BitValues
        {
            get
            {
               return Global.GetEnumNamesValues<int>(typeof(InternalEnum));
            }
        }

        /// <summary>
        /// Gets the user readable value names.
        /// </summary>
        /// <value>The value names.</value>
        public static IDictionary<int, string> ValueNames
        {
            get
            {
                return Garvaren.Ensemble.Information.EnumInformation.GetValueNames<int>(
                    typeof(InternalEnum),
                    "debugflags");
            }
        }

        /// <summary>
        /// Gets the names of the active bits as a readonly string collection. This property uses reflection and can be slow.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<string> ActiveBits
        {
            get
            {
                return Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue);
            }
        }

        /// <summary>
        /// Explicitly casts an integer value to a <see cref="DebugFlags"/> instance.
        /// </summary>
        /// <param name="integerValue">The bitmask value.</param>
        /// <returns><see cref="DebugFlags"/></returns>
        public static explicit operator DebugFlags(int integerValue)
        {
            return new DebugFlags(integerValue);
        }

        /// <summary>
        ///     Initializes a new instance of this class. All bits are cleared.
        /// </summary>
        public DebugFlags()           
        {
        }

        /// <summary>
        ///     Initializes a new instance of this class using the given bit mask.
        /// </summary>
        /// <param name="maskValue">bitmask value</param>
        public DebugFlags(int maskValue)
        {
            integerValue = maskValue;
        }

        /// <summary>
        ///     Initializes a new instance of this class using the given bit mask.
        /// </summary>
        /// <param name="maskValue">bitmask value</param>
        internal DebugFlags(uint maskValue)
        {
            // Values above int.MaxValue keep their bit pattern and so become negative.
            integerValue = (int)maskValue;
        }

        /// <summary>
        /// Gets the maskvalue for this <see cref="DebugFlags"/>.
        /// </summary>
        public int MaskValue
        {
            get { return integerValue; }
        }

        /// <summary>
        /// Indicates whether no bits are set.
        /// </summary>
        public bool None
        {
            get
            {
                return (integerValue == (int)InternalEnum.None);
            }
        }       

        /// <summary>
        /// The PrintString callback is pending.
        /// </summary>
        [CustomDisplayName("Print String Callback Pending")]
        public bool PrintStringCallbackPending
        {
            get
            {
                return Test(integerValue, InternalEnum.PrintStringCallbackPending);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.PrintStringCallbackPending, value);
            }
        }

        /// <summary>
        /// A collection has been triggered by the motion controller.
        /// </summary>
        [CustomDisplayName("Collection Triggered")]
        public bool CollectionTriggered
        {
            get
            {
                return Test(integerValue, InternalEnum.CollectionTriggered);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.CollectionTriggered, value);
            }
        }

        /// <summary>
        /// Collection has completed.
        /// </summary>
        [CustomDisplayName("Collection Done")]
        public bool CollectionDone
        {
            get
            {
                return Test(integerValue, InternalEnum.CollectionDone);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.CollectionDone, value);
            }
        }

        /// <summary>
        /// The input box callback is pending.
        /// </summary>
        [CustomDisplayName("Input Box Callback Pending")]
        public bool InputBoxCallbackPending
        {
            get
            {
                return Test(integerValue, InternalEnum.InputBoxCallbackPending);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.InputBoxCallbackPending, value);
            }
        }

        /// <summary>
        /// True only when every bit of the given value is set in the status.
        /// </summary>
        static private bool Test(int status, InternalEnum bit)
        {
            return (((status & (int)bit)) == (int)bit);
        }

        /// <summary>
        /// Only the named bit changes, and every other bit, named or not, is kept.
        /// </summary>
        static private int Set(int status, InternalEnum bit, bool value)
        {
            if (!value)
            {
                return status & (~(int)bit);
            }

            return status | (int)bit;
        }

        /// <summary>
        /// Gets a dictionary of help URI's for the bit names of this type.
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks
        {
            get
            {
                // Built again on each access. The keys must match the enum member names so they
                // line up with ActiveBits.
                return new Dictionary<string, string>
                {
                    { "PrintStringCallbackPending", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/debugflags.html#Print_String_Callback_Pending" },
                    { "CollectionTriggered", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/debugflags.html#Collection_Triggered" },
                    { "CollectionDone", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/debugflags.html#Collection_Done" },
                    { "InputBoxCallbackPending", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/debugflags.html#Input_Box_Callback_Pending" },
               };
            }
        }

        /// <summary>
        /// Determine if the current object equals the passed object.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>True if the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            // Equal when the whole masks match, unnamed bits included. Other types fall back to
            // reference equality.
            if (obj is DebugFlags)
            {
                return ((obj as DebugFlags).MaskValue == MaskValue);
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// The string value of this flag.
        /// </summary>
        /// <returns>The names of the set bits.</returns>
        public override string ToString()
        {
            // Set names are joined by commas. Any unnamed bit makes the whole output numeric, for
            // example 0x11 gives "17".
            return ((InternalEnum)integerValue).ToString();
        }

        /// <summary>
        /// The string value of this flag.
        /// </summary>        
        /// <param name="userReadableFormat">Displays a user-readable formatted string instead of the API-default value.</param>
        /// <returns>The names of the set bits.</returns>
        public string ToString(bool userReadableFormat)
        {
            if (!userReadableFormat)
            {
                return ToString();
            }

            // "debugflags" must match the key passed in ValueNames.
            return EnumInformation.GetValueName((Enum)(InternalEnum)MaskValue, "debugflags", null);
        }

        /// <summary>
        /// Get the hash code for this bit class.
        /// </summary>
        /// <returns>The integer value for the current value.</returns>
        public override int GetHashCode()
        {
            // The mask is the hash, matching Equals. A setter changes it, so do not modify an
            // instance while it is a dictionary key.
            return this.integerValue;
        }
    }
}
