/*
 * Wraps one 32-bit axis status mask and exposes each of its 32 bits as a named boolean property.
 * Every getter and setter goes through the private Test and Set helpers, which read or rewrite the
 * single integerValue field, so all properties share that one piece of state. The static members
 * hand the InternalEnum type, and for two of them the "axisstatus" item key, to the Global and
 * EnumInformation helpers, which build name and value tables. Equality, hashing and both ToString
 * forms also work from the raw mask, so two instances with the same bits behave as the same value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Garvaren.Ensemble.Information;


namespace Garvaren.Ensemble.Status
{
	/// <summary>
	/// Defines values for the AxisStatus item (axisstatus) defined in "The Ensemble Programming Language" (dynamic.htm#Dyn_Status_Axis).
	/// </summary>
	public class AxisStatus
	{
		#region Private

		/// <summary>
		/// The only state of an instance, starting at 0 (no bits set). All 32 bits are assigned in
		/// InternalEnum, one per flag from Enabled at 0x1 to EmergencyStopInput at 0x80000000, so
		/// every possible int maps to named flags. A mask with the top bit set is a negative int.
		/// </summary>
		private int integerValue;

		/// <summary>
		/// Defines bit values.
		/// </summary>
		/// <remarks>
		/// Do NOT change the member names. If necessary, change the description instead.
		/// </remarks>
		[Flags]
		internal enum InternalEnum
		{
			/// <summary>
			/// No bits are set.
			/// </summary>
			None = 0x00000000,
			/// <summary><see cref="Enabled"/></summary>
			Enabled = 0x00000001,
			/// <summary><see cref="Homed"/></summary>
			Homed = 0x00000002,
			/// <summary><see cref="InPosition"/></summary>
			InPosition = 0x00000004,
			/// <summary><see cref="MoveActive"/></summary>
			MoveActive = 0x00000008,
			/// <summary><see cref="AccelerationPhase"/></summary>
			AccelerationPhase = 0x00000010,
			/// <summary><see cref="DecelerationPhase"/></summary>
			DecelerationPhase = 0x00000020,
			/// <summary><see cref="PositionCaptureActive"/></summary>
			PositionCaptureActive = 0x00000040,
			/// <summary><see cref="CurrentClamp"/></summary>
			CurrentClamp = 0x00000080,
			/// <summary><see cref="BrakeOutput"/></summary>
			BrakeOutput = 0x00000100,
			/// <summary><see cref="MotionIsCw"/></summary>
			MotionIsCw = 0x00000200,
			/// <summary><see cref="MasterSlaveControl"/></summary>
			MasterSlaveControl = 0x00000400,
			/// <summary><see cref="CalibrationActive"/></summary>
			CalibrationActive = 0x00000800,
			/// <summary><see cref="CalibrationEnabled"/></summary>
			CalibrationEnabled = 0x00001000,
			/// <summary><see cref="JoystickControl"/></summary>
			JoystickControl = 0x00002000,
			/// <summary><see cref="Homing"/></summary>
			Homing = 0x00004000,
			/// <summary><see cref="MasterMotionSuppressed"/></summary>
			MasterMotionSuppressed = 0x00008000,
			/// <summary><see cref="GantryModeActive"/></summary>
			GantryModeActive = 0x00010000,
			/// <summary><see cref="GantryMasterActive"/></summary>
			GantryMasterActive = 0x00020000,
			/// <summary><see cref="AutofocusActive"/></summary>
			AutofocusActive = 0x00040000,
			/// <summary><see cref="CommandShapingFilterDone"/></summary>
			CommandShapingFilterDone = 0x00080000,
			/// <summary><see cref="InPosition2"/></summary>
			InPosition2 = 0x00100000,
			/// <summary><see cref="ServoControl"/></summary>
			ServoControl = 0x00200000,
			/// <summary><see cref="CwEndOfTravelLimitInput"/></summary>
			CwEndOfTravelLimitInput = 0x00400000,
			/// <summary><see cref="CcwEndOfTravelLimitInput"/></summary>
			CcwEndOfTravelLimitInput = 0x00800000,
			/// <summary><see cref="HomeLimitInput"/></summary>
			HomeLimitInput = 0x01000000,
			/// <summary><see cref="MarkerInput"/></summary>
			MarkerInput = 0x02000000,
			/// <summary><see cref="HallAInput"/></summary>
			HallAInput = 0x04000000,
			/// <summary><see cref="HallBInput"/></summary>
			HallBInput = 0x08000000,
			/// <summary><see cref="HallCInput"/></summary>
			HallCInput = 0x10000000,
			/// <summary><see cref="SineEncoderError"/></summary>
			SineEncoderError = 0x20000000,
			/// <summary><see cref="CosineEncoderError"/></summary>
			CosineEncoderError = 0x40000000,
			/// <summary><see cref="EmergencyStopInput"/></summary>
			EmergencyStopInput = unchecked((int)0x80000000)
		};

		#endregion Private

		#region Public

		/// <summary>
		/// Bit values.
		/// </summary>
		public static IDictionary<string, int> BitValues
		{
			// Static, so it does not depend on any instance mask.
			get
			{
				// Each read calls the helper again with the enum type, so the keys come from the
				// InternalEnum member names. Renaming a member therefore changes the keys callers
				// see, and BitHelpLinks keys must be kept in step by hand.
				return Global.GetEnumNamesValues<int>(typeof(InternalEnum));
			}
		}

		/// <summary>
		/// Value names.
		/// </summary>
		public static IDictionary<int, string> ValueNames
		{
			// Static like BitValues, but keyed by int rather than by name.
			get
			{
				// The "axisstatus" key passed with the type is the same token used in
				// ToString(bool), so both lookups refer to the same item.
				return EnumInformation.GetValueNames<int>(typeof(InternalEnum), "axisstatus");
			}
		}

		/// <summary>
		/// Currently active bits.
		/// </summary>
		public ReadOnlyCollection<string> ActiveBits
		{
			// Unlike the static tables, this depends on the instance's current mask.
			get
			{
				// Built from integerValue at the moment of each read, so a setter call made
				// afterwards is reflected on the next read, not by an earlier call's result.
				return Global.GetEnumActiveBits<int>(typeof(InternalEnum), this.integerValue);
			}
		}

		/// <summary>
		/// Create an instance of the enum with the specified value.
		/// </summary>
		public static explicit operator AxisStatus(int integerValue)
		{
			// No check is made on the value. For example (AxisStatus)3 yields an instance whose
			// Enabled and Homed properties read true and all others false.
			return new AxisStatus(integerValue);
		}
	
		/// <summary>
		/// Create a new instance of the status class with mask = 0.
		/// </summary>
		public AxisStatus()
		{
		}
		
		/// <summary>
		/// Create a new instance of the status class with the specified mask value.
		/// </summary>
		/// <param name="maskValue">New mask value.</param>
	    public AxisStatus(int maskValue)
		{
			// Any int is accepted as is, including negative values, since each bit pattern is a
			// valid combination of the declared flags.
			this.integerValue = maskValue;
		}

		/// <summary>
		/// Lets callers holding an unsigned status word build an instance without casting it
		/// themselves.
		/// </summary>
		internal AxisStatus(uint maskValue)
		{
			// In the default unchecked context this cast keeps all 32 bits unchanged, so
			// 0x80000001u becomes -2147483647 and still reads as EmergencyStopInput plus Enabled.
			this.integerValue = (int)maskValue;
		}
	
	    /// <summary>
	    /// Mask value of the specified state.
	    /// </summary>
	    public int MaskValue { get { return this.integerValue; } }

		/// <summary>
		/// True if no bits are set.
		/// </summary>
		public bool None { get { return this.integerValue == 0; } }
	
	    /// <summary>
	    /// <see cref="Enabled"/>
	    /// </summary>
	    [CustomDisplayName("Enabled")]
	    public bool Enabled
	    {
	      // Bit 0 (0x1). With a mask of 5 (0x1 | 0x4) this returns true, as does InPosition.
	      get { return Test(this.integerValue, InternalEnum.Enabled);  }
	      // Changes only bit 0 and leaves the other 31 bits as they were. Because GetHashCode
	      // returns the mask, the instance's hash code changes with each call that flips a bit.
	      set { this.integerValue = Set(this.integerValue, InternalEnum.Enabled, value); }
	    }
	
	    /// <summary>
	    /// <see cref="Homed"/>
	    /// </summary>
	    [CustomDisplayName("Homed")]
	    public bool Homed
	    {
	      // Bit 1 (0x2). A mask of 6 reads true here and for InPosition, false for Enabled.
	      get { return Test(this.integerValue, InternalEnum.Homed);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.Homed, value); }
	    }
	
	    /// <summary>
	    /// <see cref="InPosition"/>
	    /// </summary>
	    [CustomDisplayName("In Position")]
	    public bool InPosition
	    {
	      get { return Test(this.integerValue, InternalEnum.InPosition);  }
	      // Assigning true when the bit is already set leaves the mask unchanged, as does
	      // assigning false when it is already clear.
	      set { this.integerValue = Set(this.integerValue, InternalEnum.InPosition, value); }
	    }
	
	    /// <summary>
	    /// <see cref="MoveActive"/>
	    /// </summary>
	    [CustomDisplayName("Move Active")]
	    public bool MoveActive
	    {
	      get { return Test(this.integerValue, InternalEnum.MoveActive);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.MoveActive, value); }
	    }
	
	    /// <summary>
	    /// <see cref="AccelerationPhase"/>
	    /// </summary>
	    [CustomDisplayName("Acceleration Phase")]
	    public bool AccelerationPhase
	    {
	      // Bit 4 (0x10), separate from DecelerationPhase at 0x20, so Test reports each one
	      // independently of the other.
	      get { return Test(this.integerValue, InternalEnum.AccelerationPhase);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.AccelerationPhase, value); }
	    }
	
	    /// <summary>
	    /// <see cref="DecelerationPhase"/>
	    /// </summary>
	    [CustomDisplayName("Deceleration Phase")]
	    public bool DecelerationPhase
	    {
	      get { return Test(this.integerValue, InternalEnum.DecelerationPhase);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.DecelerationPhase, value); }
	    }
	
	    /// <summary>
	    /// <see cref="PositionCaptureActive"/>
	    /// </summary>
	    [CustomDisplayName("Position Capture Active")]
	    public bool PositionCaptureActive
	    {
	      get { return Test(this.integerValue, InternalEnum.PositionCaptureActive);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.PositionCaptureActive, value); }
	    }
	
	    /// <summary>
	    /// <see cref="CurrentClamp"/>
	    /// </summary>
	    [CustomDisplayName("Current Clamp")]
	    public bool CurrentClamp
	    {
	      get { return Test(this.integerValue, InternalEnum.CurrentClamp);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.CurrentClamp, value); }
	    }
	
	    /// <summary>
	    /// <see cref="BrakeOutput"/>
	    /// </summary>
	    [CustomDisplayName("Brake Output")]
	    public bool BrakeOutput
	    {
	      get { return Test(this.integerValue, InternalEnum.BrakeOutput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.BrakeOutput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="MotionIsCw"/>
	    /// </summary>
	    [CustomDisplayName("Motion Is Cw")]
	    public bool MotionIsCw
	    {
	      // Bit 9 (0x200). The value is read from the stored mask exactly as given.
	      get { return Test(this.integerValue, InternalEnum.MotionIsCw);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.MotionIsCw, value); }
	    }
	
	    /// <summary>
	    /// <see cref="MasterSlaveControl"/>
	    /// </summary>
	    [CustomDisplayName("Master Slave Control")]
	    public bool MasterSlaveControl
	    {
	      get { return Test(this.integerValue, InternalEnum.MasterSlaveControl);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.MasterSlaveControl, value); }
	    }
	
	    /// <summary>
	    /// <see cref="CalibrationActive"/>
	    /// </summary>
	    [CustomDisplayName("Calibration Active")]
	    public bool CalibrationActive
	    {
	      get { return Test(this.integerValue, InternalEnum.CalibrationActive);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.CalibrationActive, value); }
	    }
	
	    /// <summary>
	    /// <see cref="CalibrationEnabled"/>
	    /// </summary>
	    [CustomDisplayName("Calibration Enabled")]
	    public bool CalibrationEnabled
	    {
	      get { return Test(this.integerValue, InternalEnum.CalibrationEnabled);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.CalibrationEnabled, value); }
	    }
	
	    /// <summary>
	    /// <see cref="JoystickControl"/>
	    /// </summary>
	    [CustomDisplayName("Joystick Control")]
	    public bool JoystickControl
	    {
	      get { return Test(this.integerValue, InternalEnum.JoystickControl);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.JoystickControl, value); }
	    }
	
	    /// <summary>
	    /// <see cref="Homing"/>
	    /// </summary>
	    [CustomDisplayName("Homing")]
	    public bool Homing
	    {
	      // Homing is 0x4000, a separate bit from Homed at 0x2, so the two properties can read
	      // different values for the same mask.
	      get { return Test(this.integerValue, InternalEnum.Homing);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.Homing, value); }
	    }
	
	    /// <summary>
	    /// <see cref="MasterMotionSuppressed"/>
	    /// </summary>
	    [CustomDisplayName("Master Motion Suppressed")]
	    public bool MasterMotionSuppressed
	    {
	      get { return Test(this.integerValue, InternalEnum.MasterMotionSuppressed);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.MasterMotionSuppressed, value); }
	    }
	
	    /// <summary>
	    /// <see cref="GantryModeActive"/>
	    /// </summary>
	    [CustomDisplayName("Gantry Mode Active")]
	    public bool GantryModeActive
	    {
	      get { return Test(this.integerValue, InternalEnum.GantryModeActive);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.GantryModeActive, value); }
	    }
	
	    /// <summary>
	    /// <see cref="GantryMasterActive"/>
	    /// </summary>
	    [CustomDisplayName("Gantry Master Active")]
	    public bool GantryMasterActive
	    {
	      get { return Test(this.integerValue, InternalEnum.GantryMasterActive);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.GantryMasterActive, value); }
	    }
	
	    /// <summary>
	    /// <see cref="AutofocusActive"/>
	    /// </summary>
	    [CustomDisplayName("Autofocus Active")]
	    public bool AutofocusActive
	    {
	      get { return Test(this.integerValue, InternalEnum.AutofocusActive);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.AutofocusActive, value); }
	    }
	
	    /// <summary>
	    /// <see cref="CommandShapingFilterDone"/>
	    /// </summary>
	    [CustomDisplayName("Command Shaping Filter Done")]
	    public bool CommandShapingFilterDone
	    {
	      get { return Test(this.integerValue, InternalEnum.CommandShapingFilterDone);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.CommandShapingFilterDone, value); }
	    }
	
	    /// <summary>
	    /// <see cref="InPosition2"/>
	    /// </summary>
	    [CustomDisplayName("In Position 2")]
	    public bool InPosition2
	    {
	      // InPosition2 is 0x100000, unrelated to InPosition at 0x4; each is tested against its
	      // own bit only.
	      get { return Test(this.integerValue, InternalEnum.InPosition2);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.InPosition2, value); }
	    }
	
	    /// <summary>
	    /// <see cref="ServoControl"/>
	    /// </summary>
	    [CustomDisplayName("Servo Control")]
	    public bool ServoControl
	    {
	      get { return Test(this.integerValue, InternalEnum.ServoControl);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.ServoControl, value); }
	    }
	
	    /// <summary>
	    /// <see cref="CwEndOfTravelLimitInput"/>
	    /// </summary>
	    [CustomDisplayName("Cw End Of Travel Limit Input")]
	    public bool CwEndOfTravelLimitInput
	    {
	      get { return Test(this.integerValue, InternalEnum.CwEndOfTravelLimitInput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.CwEndOfTravelLimitInput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="CcwEndOfTravelLimitInput"/>
	    /// </summary>
	    [CustomDisplayName("Ccw End Of Travel Limit Input")]
	    public bool CcwEndOfTravelLimitInput
	    {
	      get { return Test(this.integerValue, InternalEnum.CcwEndOfTravelLimitInput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.CcwEndOfTravelLimitInput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="HomeLimitInput"/>
	    /// </summary>
	    [CustomDisplayName("Home Limit Input")]
	    public bool HomeLimitInput
	    {
	      // Bit 24 (0x1000000). From here upward the masks exceed 16 bits, so the full int is
	      // needed to hold them.
	      get { return Test(this.integerValue, InternalEnum.HomeLimitInput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.HomeLimitInput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="MarkerInput"/>
	    /// </summary>
	    [CustomDisplayName("Marker Input")]
	    public bool MarkerInput
	    {
	      get { return Test(this.integerValue, InternalEnum.MarkerInput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.MarkerInput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="HallAInput"/>
	    /// </summary>
	    [CustomDisplayName("Hall A Input")]
	    public bool HallAInput
	    {
	      get { return Test(this.integerValue, InternalEnum.HallAInput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.HallAInput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="HallBInput"/>
	    /// </summary>
	    [CustomDisplayName("Hall B Input")]
	    public bool HallBInput
	    {
	      get { return Test(this.integerValue, InternalEnum.HallBInput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.HallBInput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="HallCInput"/>
	    /// </summary>
	    [CustomDisplayName("Hall C Input")]
	    public bool HallCInput
	    {
	      get { return Test(this.integerValue, InternalEnum.HallCInput);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.HallCInput, value); }
	    }
	
	    /// <summary>
	    /// <see cref="SineEncoderError"/>
	    /// </summary>
	    [CustomDisplayName("Sine Encoder Error")]
	    public bool SineEncoderError
	    {
	      // Bit 29 (0x20000000). Its value is independent of CosineEncoderError at bit 30.
	      get { return Test(this.integerValue, InternalEnum.SineEncoderError);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.SineEncoderError, value); }
	    }
	
	    /// <summary>
	    /// <see cref="CosineEncoderError"/>
	    /// </summary>
	    [CustomDisplayName("Cosine Encoder Error")]
	    public bool CosineEncoderError
	    {
	      get { return Test(this.integerValue, InternalEnum.CosineEncoderError);  }
	      set { this.integerValue = Set(this.integerValue, InternalEnum.CosineEncoderError, value); }
	    }
	
	    /// <summary>
	    /// <see cref="EmergencyStopInput"/>
	    /// </summary>
	    [CustomDisplayName("Emergency Stop Input")]
	    public bool EmergencyStopInput
	    {
	      // The sign bit (0x80000000, int.MinValue as a signed value). Test still works here
	      // because it compares the masked result to the bit instead of checking it for a positive
	      // value; a mask of -1 reads true.
	      get { return Test(this.integerValue, InternalEnum.EmergencyStopInput);  }
	      // Setting this bit makes MaskValue negative, e.g. 0x1 becomes -2147483647. Clearing it
	      // from a negative mask makes it non-negative again.
	      set { this.integerValue = Set(this.integerValue, InternalEnum.EmergencyStopInput, value); }
	    }
	
		/// <summary>
		/// Shared by all 32 getters. It returns true only when every bit in the given flag is set
		/// in status, and each flag passed in is a single bit.
		/// </summary>
		private static bool Test(int status, InternalEnum bit)
		{
			// With a single-bit flag this equals a nonzero test, and it also gives the right
			// answer for the sign bit, where status & bit is negative. Example: status 6, bit 0x4
			// gives 4 == 4, so true.
			return ((status & (int)bit) == (int)bit);
		}

		/// <summary>
		/// Shared by all 32 setters. It returns a new mask rather than changing anything, and the
		/// caller stores the result back into integerValue.
		/// </summary>
		private static int Set(int status, InternalEnum bit, bool value)
		{
			// Clearing uses AND with the bit's complement, e.g. status 7 with Homed (0x2) gives 7
			// & ~2 = 5, and only that bit drops.
			if (!value)
				return status &~ (int)bit;

			// Setting uses OR, e.g. status 5 with Homed gives 5 | 2 = 7, and other bits stay as
			// they were.
			return status | (int)bit;
		}

		/// <summary>
		/// Help link for each bit.
		/// </summary>
		public static IDictionary<string, string> BitHelpLinks
		{
			// Static, and builds its result anew on every read.
			get
			{
				// A new dictionary is built on each read, with SoftwareEnvironment.InstallDir read
				// at that moment. Keys are the InternalEnum member names, matching BitValues and
				// ActiveBits. Several anchors are abbreviated, such as Accel_Phase or ESTOP_Input,
				// so a link cannot be derived from a name and each entry has to be maintained
				// separately.
				return new Dictionary<string, string>()
				{ 
					{ "Enabled", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Enabled", SoftwareEnvironment.InstallDir) },
					{ "Homed", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Homed", SoftwareEnvironment.InstallDir) },
					{ "InPosition", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#In_Position", SoftwareEnvironment.InstallDir) },
					{ "MoveActive", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Move_Active", SoftwareEnvironment.InstallDir) },
					{ "AccelerationPhase", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Accel_Phase", SoftwareEnvironment.InstallDir) },
					{ "DecelerationPhase", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Decel_Phase", SoftwareEnvironment.InstallDir) },
					{ "PositionCaptureActive", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Position_Capture", SoftwareEnvironment.InstallDir) },
					{ "CurrentClamp", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Current_Clamp", SoftwareEnvironment.InstallDir) },
					{ "BrakeOutput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Brake_Output", SoftwareEnvironment.InstallDir) },
					{ "MotionIsCw", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Motion_Is_Cw", SoftwareEnvironment.InstallDir) },
					{ "MasterSlaveControl", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#MasterSlaveControl", SoftwareEnvironment.InstallDir) },
					{ "CalibrationActive", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#CalActive", SoftwareEnvironment.InstallDir) },
					{ "CalibrationEnabled", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#CalEnabled", SoftwareEnvironment.InstallDir) },
					{ "JoystickControl", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#JoystickControl", SoftwareEnvironment.InstallDir) },
					{ "Homing", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Homing", SoftwareEnvironment.InstallDir) },
					{ "MasterMotionSuppressed", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Master_Suppress", SoftwareEnvironment.InstallDir) },
					{ "GantryModeActive", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Gantry_Active", SoftwareEnvironment.InstallDir) },
					{ "GantryMasterActive", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Gantry_Master", SoftwareEnvironment.InstallDir) },
					{ "AutofocusActive", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Autofocus_Active", SoftwareEnvironment.InstallDir) },
					{ "CommandShapingFilterDone", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Command_Filter_Done", SoftwareEnvironment.InstallDir) },
					{ "InPosition2", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#In_Position_2", SoftwareEnvironment.InstallDir) },
					{ "ServoControl", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Servo_Control", SoftwareEnvironment.InstallDir) },
					{ "CwEndOfTravelLimitInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Cw_EOT_Limit", SoftwareEnvironment.InstallDir) },
					{ "CcwEndOfTravelLimitInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Ccw_EOT_Limit", SoftwareEnvironment.InstallDir) },
					{ "HomeLimitInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Home_Limit", SoftwareEnvironment.InstallDir) },
					{ "MarkerInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Marker_Input", SoftwareEnvironment.InstallDir) },
					{ "HallAInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Hall_A_Input", SoftwareEnvironment.InstallDir) },
					{ "HallBInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Hall_B_Input", SoftwareEnvironment.InstallDir) },
					{ "HallCInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Hall_C_Input", SoftwareEnvironment.InstallDir) },
					{ "SineEncoderError", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Sine_Encoder_Error", SoftwareEnvironment.InstallDir) },
					{ "CosineEncoderError", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#Cosine_Encoder_Error", SoftwareEnvironment.InstallDir) },
					{ "EmergencyStopInput", String.Format("mk:@MSITStore:{0}\\Help\\Ensemble.chm::/StructsAutoGen/axisstatus.html#ESTOP_Input", SoftwareEnvironment.InstallDir) }
				};
			}
		}

		/// <summary>
		/// Compares the equality of another object.
		/// </summary>
		/// <param name="obj">Object to test for equality.</param>
		/// <returns>True if the objects are equal</returns>
		public override bool Equals(object obj)
		{
			// A null argument fails the type test and falls through to the base call. So does an
			// object of another type, such as a plain int holding the same mask.
			if (obj is AxisStatus)
			{
				// The as cast cannot yield null here because the type test above has just passed.
				// Only the masks are compared, so two separate instances with equal bits are
				// equal.
				return (obj as AxisStatus).MaskValue == this.MaskValue;
			}

			// The base object comparison is by reference, so null and objects of other types are
			// never equal to this instance.
			return base.Equals(obj);
		}

		/// <summary>
		/// Converts the bit field to a string object.
		/// </summary>
		/// <returns>A comma separated list of flags that are set.</returns>
		public override string ToString() 
		{
			// Uses Flags enum formatting, e.g. 3 gives "Enabled, Homed", 0 gives "None" and
			// int.MinValue gives "EmergencyStopInput". Every bit has a name, so the output is
			// never a bare number.
			return ((InternalEnum)this.integerValue).ToString();
		}

		/// <summary>
		/// Converts the bit field to a string object.
		/// </summary>
		/// <returns>A comma separated list of flags that are set.</returns>
		public string ToString(bool userReadableFormat) 
		{
		  // When false, the result is exactly the parameterless form.
		  if (!userReadableFormat)
		  {
		  	// Calls the override above, not the object base version.
		  	return ToString();
		  }

		  // The mask is passed as a typed enum value together with the "axisstatus" item key, so
		  // the helper can reach both the flag bits and the item's own name table.
		  return EnumInformation.GetValueName((InternalEnum)this.MaskValue, "axisstatus");
		}

	    /// <summary>Returns the hash code for this instance.</summary>
	    /// <returns>
	    /// A 32-bit signed integer that is the hash code for this instance.
	    /// </returns>
	    public override int GetHashCode()
	    {
	      // Equal masks give equal hash codes, which keeps this consistent with Equals. The hash
	      // follows every setter call, so it is only stable while no bit is changed.
	      return this.integerValue;
	    }
		#endregion Public
	}
}
