using System;
using Garvaren.A3200.Information;

using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Garvaren.A3200.Tasks
{
	/// <summary>
	/// Task mode.
	/// </summary>
    public class TaskMode
    {
        /// <summary>
        /// Defines the bitmasks and their values.
        /// </summary>
        public static IDictionary<string, int> BitValues
        {
            // Derived from InternalEnum on each get.
            get { return Global.GetEnumNamesValues<int>(typeof(InternalEnum)); }
        }

        /// <summary>
        /// Gets the value names for the bitmask values.
        /// </summary>
        public static IDictionary<int, string> ValueNames
        {
            // Looked up under the "taskmode" key, the same key that ToString(true) uses.
            get { return EnumInformation.GetValueNames<int>(typeof(InternalEnum), "taskmode"); }
        }
        
        /// <summary>
        /// Gets the active bit names.
        /// </summary>
        public ReadOnlyCollection<string> ActiveBits
        {
            // Reads the current mask, so the result reflects any setter changes made before the
            // call.
            get { return Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue); }            
        }               
        

        /// <summary>
        /// Flags lets Enum.ToString list combined members, so 0x0003 gives "Secondary, Absolute".
        /// </summary>
        [Flags]
        internal enum InternalEnum
        {
            None = 0,
            Secondary = 0x0001,
            Absolute = 0x0002,
            AccelTypeLinear = 0x0004,
            AccelModeRate = 0x0008,
            InverseDominance = 0x0010,
            MotionContinuous = 0x0020,
            InverseCircular = 0x0040,
            SpindleStopOnProgramHalt = 0x0080,
            BlockDelete = 0x0100,
            OptionalPause = 0x0200,
            AccelTypeScurve = 0x0400,
            MFOLock = 0x0800,
            MSOLock = 0x1000,
            DecelTypeLinear = 0x2000,
            DecelTypeScurve = 0x4000,
            AutoMode = 0x8000,
            /// <summary>
            /// The upper half reuses low-half bit positions shifted left by 16. For example, 0x0001
            /// &lt;&lt; 16 is 0x00010000 (65536), which is distinct from Secondary at 0x0001.
            /// </summary>
            ProgramFeedRateMPU = 0x0001 << 16,
            ProgramFeedRateUPR = 0x0002 << 16,
            /// <summary>
            /// 0x0040 &lt;&lt; 16 is 0x00400000. The shifted positions 0x0004, 0x0008, 0x0010,
            /// 0x0020, 0x0200, 0x2000 and 0x8000 have no member.
            /// </summary>
            BlockDelete2 = 0x0040 << 16,
            OverMode = 0x0080 << 16,
            DecelModeRate = 0x0100 << 16,
            MFOActiveOnJog = 0x0400 << 16,
            WaitForInPos = 0x0800 << 16,
            Minutes = 0x1000 << 16,
            /// <summary>
            /// 0x4000 &lt;&lt; 16 is 0x40000000, the highest defined bit. Bit 31 is unused, so a
            /// mask made only of defined bits stays a non-negative int.
            /// </summary>
            WaitAuto= 0x4000 << 16,                        		
        }


        /// <summary>
        /// The default is 0, which reads as None. Every flag property reads and writes this single
        /// field.
        /// </summary>
        private int integerValue;

        /// <summary>
        /// Converts an integer value to a task mode instance
        /// </summary>
        public static explicit operator TaskMode(int integerValue)
        {
            return new TaskMode(integerValue);
        }        
        
        
		/// <summary>Initializes a new instance of the <see cref="TaskMode"/> class.</summary>
		public TaskMode()
		{
		}
        
		/// <summary>Initializes a new instance of the <see cref="TaskMode"/> class.</summary>
        /// <param name="maskValue">The bitmask value.</param>
		public TaskMode(int maskValue)
		{
			this.integerValue = maskValue;
		}

        internal TaskMode(uint maskValue)
        {
            // In the default unchecked context, values above int.MaxValue wrap to negative ints
            // with the same bit pattern, and MaskValue then reports the negative number.
            this.integerValue = (int)maskValue;
        }
        
        /// <summary>
        /// Returns the combined mask of all active bits
        /// </summary>
        public int MaskValue
        {
            get { return integerValue; }                        
        }        
        
        /// <summary>
        /// Gets true if the status is set to None.
        /// </summary>
        public bool None
        {
            // This uses equality rather than Test, because Test with a zero mask always returns
            // true.
            get { return integerValue == (int)InternalEnum.None; }
        }


		/// <summary>
		/// Gets or sets the value for Secondary
		/// </summary>
		[CustomDisplayName("Secondary")]
		public bool Secondary
        {
			// Each flag property maps to one InternalEnum member, and setting it leaves all other
			// bits unchanged.
			get { return Test(integerValue, InternalEnum.Secondary); }
            set { integerValue = Set(integerValue, InternalEnum.Secondary, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Absolute
		/// </summary>
		[CustomDisplayName("Absolute")]
		public bool Absolute
        {
			get { return Test(integerValue, InternalEnum.Absolute); }
            set { integerValue = Set(integerValue, InternalEnum.Absolute, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Accel Type Linear
		/// </summary>
		[CustomDisplayName("Accel Type Linear")]
		public bool AccelTypeLinear
        {
			get { return Test(integerValue, InternalEnum.AccelTypeLinear); }
            set { integerValue = Set(integerValue, InternalEnum.AccelTypeLinear, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Accel Mode Rate
		/// </summary>
		[CustomDisplayName("Accel Mode Rate")]
		public bool AccelModeRate
        {
			get { return Test(integerValue, InternalEnum.AccelModeRate); }
            set { integerValue = Set(integerValue, InternalEnum.AccelModeRate, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Inverse Dominance
		/// </summary>
		[CustomDisplayName("Inverse Dominance")]
		public bool InverseDominance
        {
			get { return Test(integerValue, InternalEnum.InverseDominance); }
            set { integerValue = Set(integerValue, InternalEnum.InverseDominance, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Motion Continuous
		/// </summary>
		[CustomDisplayName("Motion Continuous")]
		public bool MotionContinuous
        {
			get { return Test(integerValue, InternalEnum.MotionContinuous); }
            set { integerValue = Set(integerValue, InternalEnum.MotionContinuous, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Inverse Circular
		/// </summary>
		[CustomDisplayName("Inverse Circular")]
		public bool InverseCircular
        {
			get { return Test(integerValue, InternalEnum.InverseCircular); }
            set { integerValue = Set(integerValue, InternalEnum.InverseCircular, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Spindle Stop On Program Halt
		/// </summary>
		[CustomDisplayName("Spindle Stop On Program Halt")]
		public bool SpindleStopOnProgramHalt
        {
			get { return Test(integerValue, InternalEnum.SpindleStopOnProgramHalt); }
            set { integerValue = Set(integerValue, InternalEnum.SpindleStopOnProgramHalt, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Block Delete
		/// </summary>
		[CustomDisplayName("Block Delete")]
		public bool BlockDelete
        {
			get { return Test(integerValue, InternalEnum.BlockDelete); }
            set { integerValue = Set(integerValue, InternalEnum.BlockDelete, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Optional Pause
		/// </summary>
		[CustomDisplayName("Optional Pause")]
		public bool OptionalPause
        {
			get { return Test(integerValue, InternalEnum.OptionalPause); }
            set { integerValue = Set(integerValue, InternalEnum.OptionalPause, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Accel Type Scurve
		/// </summary>
		[CustomDisplayName("Accel Type Scurve")]
		public bool AccelTypeScurve
        {
			get { return Test(integerValue, InternalEnum.AccelTypeScurve); }
            set { integerValue = Set(integerValue, InternalEnum.AccelTypeScurve, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for MFO Lock
		/// </summary>
		[CustomDisplayName("MFO Lock")]
		public bool MFOLock
        {
			get { return Test(integerValue, InternalEnum.MFOLock); }
            set { integerValue = Set(integerValue, InternalEnum.MFOLock, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for MSO Lock
		/// </summary>
		[CustomDisplayName("MSO Lock")]
		public bool MSOLock
        {
			get { return Test(integerValue, InternalEnum.MSOLock); }
            set { integerValue = Set(integerValue, InternalEnum.MSOLock, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Decel Type Linear
		/// </summary>
		[CustomDisplayName("Decel Type Linear")]
		public bool DecelTypeLinear
        {
			get { return Test(integerValue, InternalEnum.DecelTypeLinear); }
            set { integerValue = Set(integerValue, InternalEnum.DecelTypeLinear, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Decel Type Scurve
		/// </summary>
		[CustomDisplayName("Decel Type Scurve")]
		public bool DecelTypeScurve
        {
			get { return Test(integerValue, InternalEnum.DecelTypeScurve); }
            set { integerValue = Set(integerValue, InternalEnum.DecelTypeScurve, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Auto Mode
		/// </summary>
		[CustomDisplayName("Auto Mode")]
		public bool AutoMode
        {
			get { return Test(integerValue, InternalEnum.AutoMode); }
            set { integerValue = Set(integerValue, InternalEnum.AutoMode, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Program Feed Rate MPU
		/// </summary>
		[CustomDisplayName("Program Feed Rate MPU")]
		public bool ProgramFeedRateMPU
        {
			// Reads bit 16 (0x00010000), not the Secondary bit 0x0001.
			get { return Test(integerValue, InternalEnum.ProgramFeedRateMPU); }
            set { integerValue = Set(integerValue, InternalEnum.ProgramFeedRateMPU, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Program Feed Rate UPR
		/// </summary>
		[CustomDisplayName("Program Feed Rate UPR")]
		public bool ProgramFeedRateUPR
        {
			get { return Test(integerValue, InternalEnum.ProgramFeedRateUPR); }
            set { integerValue = Set(integerValue, InternalEnum.ProgramFeedRateUPR, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Block Delete 2
		/// </summary>
		[CustomDisplayName("Block Delete 2")]
		public bool BlockDelete2
        {
			get { return Test(integerValue, InternalEnum.BlockDelete2); }
            set { integerValue = Set(integerValue, InternalEnum.BlockDelete2, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Over Mode
		/// </summary>
		[CustomDisplayName("Over Mode")]
		public bool OverMode
        {
			get { return Test(integerValue, InternalEnum.OverMode); }
            set { integerValue = Set(integerValue, InternalEnum.OverMode, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Decel Mode Rate
		/// </summary>
		[CustomDisplayName("Decel Mode Rate")]
		public bool DecelModeRate
        {
			get { return Test(integerValue, InternalEnum.DecelModeRate); }
            set { integerValue = Set(integerValue, InternalEnum.DecelModeRate, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for MFO Active On Jog
		/// </summary>
		[CustomDisplayName("MFO Active On Jog")]
		public bool MFOActiveOnJog
        {
			get { return Test(integerValue, InternalEnum.MFOActiveOnJog); }
            set { integerValue = Set(integerValue, InternalEnum.MFOActiveOnJog, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Wait For In Position
		/// </summary>
		[CustomDisplayName("Wait For In Position")]
		public bool WaitForInPos
        {
			get { return Test(integerValue, InternalEnum.WaitForInPos); }
            set { integerValue = Set(integerValue, InternalEnum.WaitForInPos, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Minutes
		/// </summary>
		[CustomDisplayName("Minutes")]
		public bool Minutes
        {
			get { return Test(integerValue, InternalEnum.Minutes); }
            set { integerValue = Set(integerValue, InternalEnum.Minutes, value); }
		}
        
		/// <summary>
		/// Gets or sets the value for Wait Auto
		/// </summary>
		[CustomDisplayName("Wait Auto")]
		public bool WaitAuto
        {
			get { return Test(integerValue, InternalEnum.WaitAuto); }
            set { integerValue = Set(integerValue, InternalEnum.WaitAuto, value); }
		}
      

		/// <summary>
		/// Test to see if a bit is set in the status.
		/// </summary>
        private static bool Test(int status, InternalEnum bit)
        {
            // Requires every bit of the mask to be set. For the single-bit members used here that
            // is the same as testing one bit, and a zero mask would always pass.
            return ((status & (int)bit) == (int)bit);
        }

		/// <summary>
		/// Sets a bit in the status.
		/// </summary>
        private static int Set(int status, InternalEnum bit, bool value)
        {
            // Clearing ANDs with the complement, so status 0x0003 without Absolute gives 0x0001.
            // Setting ORs, so 0x0001 with Absolute gives 0x0003. Repeating either call gives the
            // same result.
            if (!value)
            {
                return (status & ~(int)bit);
            }
            return (status | (int)bit);
        }


        #region Bits Structure

        /// <summary>
        /// Returns the help links for the bits
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks
        {
			get
            {
                // A new dictionary, formatted with the current install directory, is built on each
                // get. Keys are the flag names and None has no entry. The anchor for WaitForInPos
                // is written with underscores, unlike its key.
                return new Dictionary<string, string>
				{
					{ "Secondary", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#Secondary", SoftwareEnvironment.InstallDir) },
					{ "Absolute", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#Absolute", SoftwareEnvironment.InstallDir) },
					{ "AccelTypeLinear", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#AccelTypeLinear", SoftwareEnvironment.InstallDir) },
					{ "AccelModeRate", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#AccelModeRate", SoftwareEnvironment.InstallDir) },
					{ "InverseDominance", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#InverseDominance", SoftwareEnvironment.InstallDir) },
					{ "MotionContinuous", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#MotionContinuous", SoftwareEnvironment.InstallDir) },
					{ "InverseCircular", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#InverseCircular", SoftwareEnvironment.InstallDir) },
					{ "SpindleStopOnProgramHalt", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#SpindleStopOnProgramHalt", SoftwareEnvironment.InstallDir) },
					{ "BlockDelete", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#BlockDelete", SoftwareEnvironment.InstallDir) },
					{ "OptionalPause", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#OptionalPause", SoftwareEnvironment.InstallDir) },
					{ "AccelTypeScurve", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#AccelTypeScurve", SoftwareEnvironment.InstallDir) },
					{ "MFOLock", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#MFOLock", SoftwareEnvironment.InstallDir) },
					{ "MSOLock", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#MSOLock", SoftwareEnvironment.InstallDir) },
					{ "DecelTypeLinear", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#DecelTypeLinear", SoftwareEnvironment.InstallDir) },
					{ "DecelTypeScurve", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#DecelTypeScurve", SoftwareEnvironment.InstallDir) },
					{ "AutoMode", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#AutoMode", SoftwareEnvironment.InstallDir) },
					{ "ProgramFeedRateMPU", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#ProgramFeedRateMPU", SoftwareEnvironment.InstallDir) },
					{ "ProgramFeedRateUPR", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#ProgramFeedRateUPR", SoftwareEnvironment.InstallDir) },
					{ "BlockDelete2", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#BlockDelete2", SoftwareEnvironment.InstallDir) },
					{ "OverMode", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#OverMode", SoftwareEnvironment.InstallDir) },
					{ "DecelModeRate", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#DecelModeRate", SoftwareEnvironment.InstallDir) },
					{ "MFOActiveOnJog", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#MFOActiveOnJog", SoftwareEnvironment.InstallDir) },
					{ "WaitForInPos", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#Wait_For_In_Pos", SoftwareEnvironment.InstallDir) },
					{ "Minutes", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#Minutes", SoftwareEnvironment.InstallDir) },
					{ "WaitAuto", string.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/taskmode.html#WaitAuto", SoftwareEnvironment.InstallDir) }
				};                
            }
        }

        #endregion Bits Structure
        /// <summary>
        /// Gets if the object is equal to the provided object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Two instances are equal when their masks match. Any other object, including null,
            // falls back to object.Equals, which is reference equality, so an int with the same
            // value is not equal.
            if (obj is TaskMode)
                return (obj as TaskMode).MaskValue == MaskValue;
            return base.Equals(obj);
        }

        /// <summary>
        /// Converts the value to a user-readable string.
        /// </summary>        
        public override string ToString()
        {
            // A mask of 0 gives "None". An undefined bit makes Enum.ToString return the number
            // instead of names, so 0x00040000 gives "262144".
            return ((InternalEnum)integerValue).ToString();
        }
        
        /// <summary>
        /// Converts the value to a user-readable string.
        /// </summary>        
        public string ToString(bool userReadableFormat)
        {
            // Passing false gives the same text as ToString(), and passing true looks the mask up
            // by the "taskmode" key.
            if (!userReadableFormat)
                return this.ToString();            
            return EnumInformation.GetValueName((Enum)(InternalEnum)(MaskValue), "taskmode");
        }        

        /// <summary>
        /// Returns an integer that represents this object.
        /// </summary>
        public override int GetHashCode()
        {
            // This agrees with Equals because equal masks give equal hashes. The setters change
            // this value, so an instance mutated while used as a hash key can no longer be found.
            return integerValue;
        }
        
    }
}
