namespace Garvaren.Ensemble.Status
{
    using System;
    using System.Collections.Generic;

    using Garvaren.Common;
    using Garvaren.Ensemble.Information;

    /// <summary>
    /// Structure for plane status bits. Each bit field indicates the current status of the motion task execution.
    /// </summary>    
    public class PlaneStatus
    {
        /// <summary>
        /// Structure for plane status bits. Each bit field indicates the current status of the motion task execution.
        /// </summary>
        [Flags]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1069:EnumsShouldNotHaveDuplicatedValues", Justification = "Pattern used to globally generate axis and task enumerations")]
        internal enum InternalEnum
        {
            /// <summary>
            /// <para>All bits are cleared.</para>
            /// </summary>
            None = 0,
            /// <summary>
            /// <para>An indication that this plane is executing motion directed by the programmer.</para>
            /// </summary>
            MotionActive = 0x1,
            /// <summary>
            /// <para>An indication that velocity profiling is active.</para>
            /// </summary>
            VelocityProfilingActive = 0x2,
            /// <summary>
            /// <para>An indication that the acceleration phase of velocity profiling is active.</para>
            /// </summary>
            AccelerationPhaseActive = 0x4,
            /// <summary>
            /// <para>An indication that the deceleration phase of velocity profiling is active.</para>
            /// </summary>
            DecelerationPhaseActive = 0x8,
            /// <summary>
            /// <para>An indication that motion is being aborted.</para>
            /// </summary>
            MotionAborting = 0x10,
            /// <summary>
            /// <para>An indication that the hold mode is active.</para>
            /// </summary>
            HoldModeActive = 0x20,
        }

        /// <summary>
        /// The raw bit field. Bits with no named flag are kept, and they count in None, Equals and
        /// GetHashCode.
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
                // The same "planestatus" key is used by ToString(bool); both must name the same
                // type for the names to agree.
                return Garvaren.Ensemble.Information.EnumInformation.GetValueNames<int>(
                    typeof(InternalEnum),
                    "planestatus");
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
        /// Explicitly casts an integer value to a <see cref="PlaneStatus"/> instance.
        /// </summary>
        /// <param name="integerValue">The bitmask value.</param>
        /// <returns><see cref="PlaneStatus"/></returns>
        public static explicit operator PlaneStatus(int integerValue)
        {
            return new PlaneStatus(integerValue);
        }

        /// <summary>
        ///     Initializes a new instance of this class. All bits are cleared.
        /// </summary>
        public PlaneStatus()           
        {
        }

        /// <summary>
        ///     Initializes a new instance of this class using the given bit mask.
        /// </summary>
        /// <param name="maskValue">bitmask value</param>
        public PlaneStatus(int maskValue)
        {
            integerValue = maskValue;
        }

        /// <summary>
        ///     Initializes a new instance of this class using the given bit mask.
        /// </summary>
        /// <param name="maskValue">bitmask value</param>
        internal PlaneStatus(uint maskValue)
        {
            // A uint above int.MaxValue keeps its bit pattern and reads back as a negative
            // MaskValue.
            integerValue = (int)maskValue;
        }

        /// <summary>
        /// Gets the maskvalue for this <see cref="PlaneStatus"/>.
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
        /// <para>An indication that this plane is executing motion directed by the programmer.</para>
        /// </summary>
        [CustomDisplayName("Motion Active")]
        public bool MotionActive
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.MotionActive, value);
            }
        }

        /// <summary>
        /// <para>An indication that velocity profiling is active.</para>
        /// </summary>
        [CustomDisplayName("Velocity Profiling Active")]
        public bool VelocityProfilingActive
        {
            get
            {
                return Test(integerValue, InternalEnum.VelocityProfilingActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.VelocityProfilingActive, value);
            }
        }

        /// <summary>
        /// <para>An indication that the acceleration phase of velocity profiling is active.</para>
        /// </summary>
        [CustomDisplayName("Acceleration Phase Active")]
        public bool AccelerationPhaseActive
        {
            get
            {
                return Test(integerValue, InternalEnum.AccelerationPhaseActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.AccelerationPhaseActive, value);
            }
        }

        /// <summary>
        /// <para>An indication that the deceleration phase of velocity profiling is active.</para>
        /// </summary>
        [CustomDisplayName("Deceleration Phase Active")]
        public bool DecelerationPhaseActive
        {
            get
            {
                return Test(integerValue, InternalEnum.DecelerationPhaseActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.DecelerationPhaseActive, value);
            }
        }

        /// <summary>
        /// <para>An indication that motion is being aborted.</para>
        /// </summary>
        [CustomDisplayName("Motion Aborting")]
        public bool MotionAborting
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionAborting);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.MotionAborting, value);
            }
        }

        /// <summary>
        /// <para>An indication that the hold mode is active.</para>
        /// </summary>
        [CustomDisplayName("Hold Mode Active")]
        public bool HoldModeActive
        {
            get
            {
                return Test(integerValue, InternalEnum.HoldModeActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.HoldModeActive, value);
            }
        }

        /// <summary>
        /// True only when every bit of the given value is set, so with a multi-bit value a partial
        /// match counts as false.
        /// </summary>
        static private bool Test(int status, InternalEnum bit)
        {
            return (((status & (int)bit)) == (int)bit);
        }

        /// <summary>
        /// Clearing masks out just this bit and setting ORs it in. All other bits, including ones
        /// with no named flag, are left as they were.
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
                // A new dictionary is built on every read, and the install folder is read again
                // each time. Keys match the enum member names, so a name taken from ActiveBits can
                // be used to look up its link.
                return new Dictionary<string, string>
                {
                    { "MotionActive", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/planestatus.html#Motion_Active" },
                    { "VelocityProfilingActive", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/planestatus.html#Profiling_Active" },
                    { "AccelerationPhaseActive", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/planestatus.html#Accel_Phase" },
                    { "DecelerationPhaseActive", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/planestatus.html#Decel_Phase" },
                    { "MotionAborting", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/planestatus.html#Motion_Abort" },
                    { "HoldModeActive", "mk:@MSITStore:" + SoftwareEnvironment.InstallDir + @"\Help\Ensemble.chm::/StructsAutoGen/planestatus.html#Hold_Mode" },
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
            // Two instances are equal when their whole masks match, unnamed bits included. Any
            // other type falls back to reference equality.
            if (obj is PlaneStatus)
            {
                return ((obj as PlaneStatus).MaskValue == MaskValue);
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// The string value of this flag.
        /// </summary>
        /// <returns>The names of the set bits.</returns>
        public override string ToString()
        {
            // A [Flags] enum lists the set names joined by commas. Bits with no name turn the
            // whole result into a number, for example 0x41 prints as "65".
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

            // "planestatus" is the key for the readable names and has to match the one used in
            // ValueNames.
            return EnumInformation.GetValueName((Enum)(InternalEnum)MaskValue, "planestatus", null);
        }

        /// <summary>
        /// Get the hash code for this bit class.
        /// </summary>
        /// <returns>The integer value for the current value.</returns>
        public override int GetHashCode()
        {
            // The hash is the raw mask, which is consistent with Equals comparing MaskValue.
            // Because setters change it, an instance used as a dictionary key must not be
            // modified.
            return this.integerValue;
        }
    }
}
