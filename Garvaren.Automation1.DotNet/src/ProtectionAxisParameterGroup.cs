using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The grouping of the Protection axis parameters.
	/// </summary>
	public sealed class ProtectionAxisParameterGroup : ParameterGroup
	{
		/// <summary>
		/// Builds one typed entry per protection parameter, all bound to ControllerContext.Axis and
		/// the same contextKey, so every entry reads and writes the same axis. The getParameter and
		/// setParameter callbacks are only passed through to each entry; this constructor never
		/// calls them, so building the group does no controller I/O.
		/// </summary>
		internal ProtectionAxisParameterGroup(Int32 contextKey, Func<Parameter, Object> getParameter, Action<Parameter, Object> setParameter)
		{
			// Entries are added in the same order as they are created here, and AllParameters
			// keeps that order. Code that walks AllParameters sees them in this order, which is
			// alphabetical by name rather than by numeric identifier.
			var allParameters = new List<Parameter>();
			// The arguments follow one pattern throughout: context, key, numeric identifier, name,
			// unit, default, maximum, minimum, then the callbacks. Here the maximum is left null
			// and the minimum is 0, so only the lower bound applies.
			AbortDecelRate = new DoubleParameter(ControllerContext.Axis, contextKey, 67, "AbortDecelRate", "acceleration", 500d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(AbortDecelRate);
			// The minimum here is 0.001 rather than 0, which keeps this threshold above zero.
			AverageCurrentThreshold = new FloatParameter(ControllerContext.Axis, contextKey, 29, "AverageCurrentThreshold", "amperes", 2.6f, 150, 0.001f, getParameter, setParameter);
			allParameters.Add(AverageCurrentThreshold);
			AverageCurrentTime = new IntegerParameter(ControllerContext.Axis, contextKey, 30, "AverageCurrentTime", "time milliseconds", 4000, 120000, 0, getParameter, setParameter);
			allParameters.Add(AverageCurrentTime);
			BrakeDisableDelay = new IntegerParameter(ControllerContext.Axis, contextKey, 63, "BrakeDisableDelay", "time milliseconds", 0, 1000, 0, getParameter, setParameter);
			allParameters.Add(BrakeDisableDelay);
			BrakeEnableDelay = new IntegerParameter(ControllerContext.Axis, contextKey, 204, "BrakeEnableDelay", "time milliseconds", 0, 1000, 0, getParameter, setParameter);
			allParameters.Add(BrakeEnableDelay);
			// A default of -1 matches the -1 minimum, and the maximum is 23, giving 25 allowed
			// values from -1 through 23.
			BrakeOutput = new IntegerParameter(ControllerContext.Axis, contextKey, 60, "BrakeOutput", default(String), -1, 23, -1, getParameter, setParameter);
			allParameters.Add(BrakeOutput);
			// The range 0 to 1 lets this setup value hold only a single bit.
			BrakeSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 25, "BrakeSetup", default(String), 0, 1, 0, getParameter, setParameter);
			allParameters.Add(BrakeSetup);
			// The default of 0 with no maximum gives an open-ended range starting at zero.
			BusOvervoltageThreshold = new FloatParameter(ControllerContext.Axis, contextKey, 532, "BusOvervoltageThreshold", "volts", 0f, default(Single?), 0, getParameter, setParameter);
			allParameters.Add(BusOvervoltageThreshold);
			// The minimum of -2 sits one below the default of -1, so -2 passes the limits here
			// even though the other input-number entries stop at -1.
			EmergencyStopFaultInput = new IntegerParameter(ControllerContext.Axis, contextKey, 27, "EmergencyStopFaultInput", default(String), -1, 23, -2, getParameter, setParameter);
			allParameters.Add(EmergencyStopFaultInput);
			// The default of 0 lies in the middle of the symmetric range from -10 to 10, so a
			// negative threshold also passes the limits.
			EndOfTravelCurrentThresholdHigh = new FloatParameter(ControllerContext.Axis, contextKey, 351, "EndOfTravelCurrentThresholdHigh", "amperes", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(EndOfTravelCurrentThresholdHigh);
			// This entry has the same range as the high threshold. No limit on either entry keeps
			// the low value below the high value.
			EndOfTravelCurrentThresholdLow = new FloatParameter(ControllerContext.Axis, contextKey, 350, "EndOfTravelCurrentThresholdLow", "amperes", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(EndOfTravelCurrentThresholdLow);
			// Both limits are null, so any Int32 value is in range. This applies to each
			// bit-combination entry below that passes default(Int32?) twice.
			EndOfTravelLimitSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 55, "EndOfTravelLimitSetup", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(EndOfTravelLimitSetup);
			// The analog input range is -1 to 7, which is narrower than the -1 to 23 range used
			// for the digital input entries.
			ExternalFaultAnalogInput = new IntegerParameter(ControllerContext.Axis, contextKey, 217, "ExternalFaultAnalogInput", default(String), -1, 7, -1, getParameter, setParameter);
			allParameters.Add(ExternalFaultAnalogInput);
			ExternalFaultDigitalInput = new IntegerParameter(ControllerContext.Axis, contextKey, 62, "ExternalFaultDigitalInput", default(String), -1, 23, -1, getParameter, setParameter);
			allParameters.Add(ExternalFaultDigitalInput);
			ExternalFaultThreshold = new FloatParameter(ControllerContext.Axis, contextKey, 218, "ExternalFaultThreshold", "volts", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(ExternalFaultThreshold);
			// There are no limits here, so any Int32 bit pattern, including negative values, can
			// be passed.
			FaultAbortAxes = new IntegerParameter(ControllerContext.Axis, contextKey, 121, "FaultAbortAxes", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultAbortAxes);
			// The six fault analog output entries use consecutive identifiers 553 to 558, each
			// with a default of 0 and a range of -10 to 10. Adding another output would continue
			// that pattern.
			FaultAnalogOutput0Value = new FloatParameter(ControllerContext.Axis, contextKey, 553, "FaultAnalogOutput0Value", "volts", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(FaultAnalogOutput0Value);
			FaultAnalogOutput1Value = new FloatParameter(ControllerContext.Axis, contextKey, 554, "FaultAnalogOutput1Value", "volts", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(FaultAnalogOutput1Value);
			FaultAnalogOutput2Value = new FloatParameter(ControllerContext.Axis, contextKey, 555, "FaultAnalogOutput2Value", "volts", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(FaultAnalogOutput2Value);
			FaultAnalogOutput3Value = new FloatParameter(ControllerContext.Axis, contextKey, 556, "FaultAnalogOutput3Value", "volts", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(FaultAnalogOutput3Value);
			FaultAnalogOutput4Value = new FloatParameter(ControllerContext.Axis, contextKey, 557, "FaultAnalogOutput4Value", "volts", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(FaultAnalogOutput4Value);
			FaultAnalogOutput5Value = new FloatParameter(ControllerContext.Axis, contextKey, 558, "FaultAnalogOutput5Value", "volts", 0f, 10, -10, getParameter, setParameter);
			allParameters.Add(FaultAnalogOutput5Value);
			FaultAnalogOutputSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 552, "FaultAnalogOutputSetup", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultAnalogOutputSetup);
			// The three fault masks have different nonzero defaults, so a reset to defaults does
			// not clear them. There are no limits on any of them, so any Int32 bit pattern is
			// accepted.
			FaultMask = new IntegerParameter(ControllerContext.Axis, contextKey, 22, "FaultMask", default(String), 1355034575, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultMask);
			FaultMaskDecel = new IntegerParameter(ControllerContext.Axis, contextKey, 24, "FaultMaskDecel", default(String), 285609022, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultMaskDecel);
			FaultMaskDisable = new IntegerParameter(ControllerContext.Axis, contextKey, 23, "FaultMaskDisable", default(String), 1355688899, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultMaskDisable);
			FaultMaskDisableDelay = new IntegerParameter(ControllerContext.Axis, contextKey, 113, "FaultMaskDisableDelay", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultMaskDisableDelay);
			FaultMaskOutput = new IntegerParameter(ControllerContext.Axis, contextKey, 26, "FaultMaskOutput", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultMaskOutput);
			FaultOutputSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 57, "FaultOutputSetup", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultOutputSetup);
			FaultOutputState = new IntegerParameter(ControllerContext.Axis, contextKey, 58, "FaultOutputState", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultOutputState);
			// The default is 34 rather than 0, so this setup value starts with some bits set.
			FaultSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 181, "FaultSetup", default(String), 34, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(FaultSetup);
			// The minimum of 0 with no maximum allows zero. No limit here ties this value to
			// LimitDecelDistance.
			LimitDebounceDistance = new DoubleParameter(ControllerContext.Axis, contextKey, 81, "LimitDebounceDistance", "distance", 0d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(LimitDebounceDistance);
			// The default is 100, and the range is 0 to 20000 milliseconds.
			LimitDebounceTime = new IntegerParameter(ControllerContext.Axis, contextKey, 54, "LimitDebounceTime", "time milliseconds", 100, 20000, 0, getParameter, setParameter);
			allParameters.Add(LimitDebounceTime);
			LimitDecelDistance = new DoubleParameter(ControllerContext.Axis, contextKey, 53, "LimitDecelDistance", "distance", 4d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(LimitDecelDistance);
			// The range is closed at 0 to 80 volts, and the default of 0 lies at the lower bound.
			LinearAmpVoltageClamp = new FloatParameter(ControllerContext.Axis, contextKey, 528, "LinearAmpVoltageClamp", "volts", 0f, 80, 0, getParameter, setParameter);
			allParameters.Add(LinearAmpVoltageClamp);
			MarkerSearchThreshold = new DoubleParameter(ControllerContext.Axis, contextKey, 354, "MarkerSearchThreshold", "distance", 0d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(MarkerSearchThreshold);
			MaxCurrentClamp = new FloatParameter(ControllerContext.Axis, contextKey, 35, "MaxCurrentClamp", "amperes", 10.6f, 250, 0, getParameter, setParameter);
			allParameters.Add(MaxCurrentClamp);
			MotorSupplyFaultTime = new IntegerParameter(ControllerContext.Axis, contextKey, 547, "MotorSupplyFaultTime", "time milliseconds", 20, 1000, 0, getParameter, setParameter);
			allParameters.Add(MotorSupplyFaultTime);
			// The minimum is 40, so values below 40 fall outside the limits. The default of 60
			// lies inside the range of 40 to 100.
			MotorTemperatureThreshold = new FloatParameter(ControllerContext.Axis, contextKey, 559, "MotorTemperatureThreshold", "temperature", 60f, 100, 40, getParameter, setParameter);
			allParameters.Add(MotorTemperatureThreshold);
			PositionErrorThreshold = new DoubleParameter(ControllerContext.Axis, contextKey, 28, "PositionErrorThreshold", "distance", 1d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(PositionErrorThreshold);
			// This entry has no unit, and its range starts at 0 with no upper bound. It still gets
			// a setParameter callback like every other entry.
			ShuntNormalizedTemperatureFactor = new FloatParameter(ControllerContext.Axis, contextKey, 530, "ShuntNormalizedTemperatureFactor", default(String), 0f, default(Single?), 0, getParameter, setParameter);
			allParameters.Add(ShuntNormalizedTemperatureFactor);
			ShuntThermalTimeConstant = new FloatParameter(ControllerContext.Axis, contextKey, 531, "ShuntThermalTimeConstant", "time seconds", 0f, default(Single?), 0, getParameter, setParameter);
			allParameters.Add(ShuntThermalTimeConstant);
			// Both limits are null for this entry and for SoftwareLimitLow, so either can take any
			// double. No check keeps the low limit below the high limit.
			SoftwareLimitHigh = new DoubleParameter(ControllerContext.Axis, contextKey, 34, "SoftwareLimitHigh", "distance", 0d, default(Double?), default(Double?), getParameter, setParameter);
			allParameters.Add(SoftwareLimitHigh);
			SoftwareLimitLow = new DoubleParameter(ControllerContext.Axis, contextKey, 33, "SoftwareLimitLow", "distance", 0d, default(Double?), default(Double?), getParameter, setParameter);
			allParameters.Add(SoftwareLimitLow);
			SoftwareLimitSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 137, "SoftwareLimitSetup", default(String), 0, default(Int32?), default(Int32?), getParameter, setParameter);
			allParameters.Add(SoftwareLimitSetup);
			// The minimum and default are both 1, so 0 is out of range here, unlike most other
			// millisecond entries.
			StoPulseFilter = new IntegerParameter(ControllerContext.Axis, contextKey, 457, "StoPulseFilter", "time milliseconds", 1, 100, 1, getParameter, setParameter);
			allParameters.Add(StoPulseFilter);
			VelocityCommandThreshold = new DoubleParameter(ControllerContext.Axis, contextKey, 31, "VelocityCommandThreshold", "velocity", 0d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(VelocityCommandThreshold);
			// This entry has the same unit and lower bound as VelocityCommandThreshold, but its
			// identifier, 362, is separate.
			VelocityCommandThresholdBeforeHome = new DoubleParameter(ControllerContext.Axis, contextKey, 362, "VelocityCommandThresholdBeforeHome", "velocity", 0d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(VelocityCommandThresholdBeforeHome);
			VelocityErrorThreshold = new DoubleParameter(ControllerContext.Axis, contextKey, 32, "VelocityErrorThreshold", "velocity", 5d, default(Double?), 0, getParameter, setParameter);
			allParameters.Add(VelocityErrorThreshold);
			// The list is wrapped once the last entry is added. The read-only view stops callers
			// from adding or removing entries, but it stays tied to the local list, and nothing
			// else holds that list.
			AllParameters = allParameters.AsReadOnly();
		}
		
		/// <summary>
		/// The grouping of the Protection parameters.
		/// </summary>
		public override String GroupName { get { return "Protection"; } }

		/// <summary>
		/// A list of all parameters within this parameter group.
		/// </summary>
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// Deceleration rate during a smoothed fault abort deceleration. This is also used as a maximum deceleration during monitored stop. This must be a positive value.
		/// </summary>
		public DoubleParameter AbortDecelRate { get; }

		/// <summary>
		/// If the rms value of the measured current exceeds this value for the duration of the AverageCurrentTime parameter, then an axis fault will occur.
		/// </summary>
		public FloatParameter AverageCurrentThreshold { get; }

		/// <summary>
		/// If the rms value of the measured current exceeds the AverageCurrentThreshold parameter for this duration, then an axis fault will occur.
		/// </summary>
		public IntegerParameter AverageCurrentTime { get; }

		/// <summary>
		/// Delay in milliseconds before engaging the brake after motor motion. Brake output is turned off after the first stationary settling period.
		/// </summary>
		public IntegerParameter BrakeDisableDelay { get; }

		/// <summary>
		/// Delay in milliseconds before releasing the brake from the enable input.
		/// </summary>
		public IntegerParameter BrakeEnableDelay { get; }

		/// <summary>
		/// Digital output number that controls the amplifier mounted brakes. Many amplifiers have the brake control hardwired. In this case changes to this value are ignored. See each drive's product manual for details.
		/// </summary>
		public IntegerParameter BrakeOutput { get; }

		/// <summary>
		/// Combination of setup bits in 'BrakeSetup' (0x19).
		/// </summary>
		public IntegerParameter BrakeSetup { get; }

		/// <summary>
		/// An axis fault is generated if the bus voltage exceeds this value. If set to zero then the internal default for the hardware will be used. If the amplifier has hardwired bus overvoltage protection, then this parameter has no meaning and may not be writable.
		/// </summary>
		public FloatParameter BusOvervoltageThreshold { get; }

		/// <summary>
		/// Digital input number for emergency stop test input. Use -1 to disable input.
		/// </summary>
		public IntegerParameter EmergencyStopFaultInput { get; }

		/// <summary>
		/// If the end-of-travel current rises above this value, the axis will be disabled and the axis fault 'End-of-Travel Current Fault' will occur. The hysteresis of this current is controlled by EndOfTravelCurrentThresholdLow.
		/// </summary>
		public FloatParameter EndOfTravelCurrentThresholdHigh { get; }

		/// <summary>
		/// If the end-of-travel current falls below this value, the axis will be disabled and the axis fault 'End-of-Travel Current Fault' will occur. The hysteresis of this current is controlled by EndOfTravelCurrentThresholdHigh.
		/// </summary>
		public FloatParameter EndOfTravelCurrentThresholdLow { get; }

		/// <summary>
		/// Combination of setup bits in 'EndOfTravelLimitSetup' (0x37).
		/// </summary>
		public IntegerParameter EndOfTravelLimitSetup { get; }

		/// <summary>
		/// Analog input number for external fault threshold test.
		/// </summary>
		public IntegerParameter ExternalFaultAnalogInput { get; }

		/// <summary>
		/// Digital input number for external fault threshold test.
		/// </summary>
		public IntegerParameter ExternalFaultDigitalInput { get; }

		/// <summary>
		/// External fault threshold.
		/// </summary>
		public FloatParameter ExternalFaultThreshold { get; }

		/// <summary>
		/// Combination of bits in 'FaultAbortAxes' (0x79).
		/// </summary>
		public IntegerParameter FaultAbortAxes { get; }

		/// <summary>
		/// The value that is sent to the amplifier analog output 0 on a fault.
		/// </summary>
		public FloatParameter FaultAnalogOutput0Value { get; }

		/// <summary>
		/// The value that is sent to the amplifier analog output 1 on a fault.
		/// </summary>
		public FloatParameter FaultAnalogOutput1Value { get; }

		/// <summary>
		/// The value that is sent to the amplifier analog output 2 on a fault.
		/// </summary>
		public FloatParameter FaultAnalogOutput2Value { get; }

		/// <summary>
		/// The value that is sent to the amplifier analog output 3 on a fault.
		/// </summary>
		public FloatParameter FaultAnalogOutput3Value { get; }

		/// <summary>
		/// The value that is sent to the amplifier analog output 4 on a fault.
		/// </summary>
		public FloatParameter FaultAnalogOutput4Value { get; }

		/// <summary>
		/// The value that is sent to the amplifier analog output 5 on a fault.
		/// </summary>
		public FloatParameter FaultAnalogOutput5Value { get; }

		/// <summary>
		/// Combination of setup bits in 'FaultAnalogOutputSetup' (0x228).
		/// </summary>
		public IntegerParameter FaultAnalogOutputSetup { get; }

		/// <summary>
		/// The combination of individual axis fault conditions that will cause an axis fault and disable the axis. See 'AxisFaults' for more details.
		/// </summary>
		public IntegerParameter FaultMask { get; }

		/// <summary>
		/// The combination of individual axis fault conditions that will cause a deceleration (to decel rate) and program stop. See 'AxisFaults' for more details.
		/// </summary>
		public IntegerParameter FaultMaskDecel { get; }

		/// <summary>
		/// The combination of individual axis fault conditions that will cause a deceleration and axis shutdown. See 'AxisFaults' for more details.
		/// </summary>
		public IntegerParameter FaultMaskDisable { get; }

		/// <summary>
		/// Period, in milliseconds, before disabling axis once a FaultMaskDisable fault has been hit. This delay gives user-defined event code (that is executed via the OnFault event on a task) a chance to continue executing.
		/// </summary>
		public IntegerParameter FaultMaskDisableDelay { get; }

		/// <summary>
		/// Digital output bits to indicate fault.
		/// </summary>
		public IntegerParameter FaultMaskOutput { get; }

		/// <summary>
		/// Combination of setup bits in 'FaultOutputSetup' (0x39) parameter.
		/// </summary>
		public IntegerParameter FaultOutputSetup { get; }

		/// <summary>
		/// The state to send to 'FaultMaskOutput' on a fault, zero indicates a pass, a one indicates a fault. If the AND bit in 'FaultOutputSetup' is not set, then all faults are ORed together. If the bit is set, then all bits must be set to cause a fault output.
		/// </summary>
		public IntegerParameter FaultOutputState { get; }

		/// <summary>
		/// Combination of setup bits in 'FaultSetup' (0xB5).
		/// </summary>
		public IntegerParameter FaultSetup { get; }

		/// <summary>
		/// Limit event debounce distance. The travel after a limit event is triggered during which all other limit events are ignored. If 0, no debouncing will occur. This should be less than LimitDecelDistance.
		/// </summary>
		public DoubleParameter LimitDebounceDistance { get; }

		/// <summary>
		/// Limit event debounce time. The time interval after a limit event is triggered during which all other limit events are ignored. If 0, no debouncing will occur. LimitDebounceTime is ignored if LimitDebounceDistance is enabled at the same time.
		/// </summary>
		public IntegerParameter LimitDebounceTime { get; }

		/// <summary>
		/// The commanded stopping distance when either the high or low limit is reached (for axes directly connected to limits).
		/// </summary>
		public DoubleParameter LimitDecelDistance { get; }

		/// <summary>
		/// The amount of linear amplifier voltage allowed for axis control. This value should be used only to ensure that a linear amplifier does not saturate in a closed-loop system. Higher values will allow higher values of force to be produced by the amplifier, but also increase the likelihood of oscillation at high loop gains.
		/// </summary>
		public FloatParameter LinearAmpVoltageClamp { get; }

		/// <summary>
		/// Distance around home position to accept marker initialization pulse.
		/// </summary>
		public DoubleParameter MarkerSearchThreshold { get; }

		/// <summary>
		/// Old current limit parameter. To be used only with drives with integrated ASICs and no dual feedback option.
		/// </summary>
		public FloatParameter MaxCurrentClamp { get; }

		/// <summary>
		/// The amount of time to wait after detecting a loss of motor power before faulting. During this window of time, if motor power is restored then the fault will be ignored, otherwise the axis will fault.
		/// </summary>
		public IntegerParameter MotorSupplyFaultTime { get; }

		/// <summary>
		/// If the temperature of the motor rises above this value, an axis fault will occur.
		/// </summary>
		public FloatParameter MotorTemperatureThreshold { get; }

		/// <summary>
		/// An axis fault is generated if the magnitude of the position error exceeds this value. Position error is the difference between where the motor is commanded to move and the position indicated by the feedback device.
		/// </summary>
		public DoubleParameter PositionErrorThreshold { get; }

		/// <summary>
		/// A property computed by the drive. This indicates a characteristic of the design. This should never be written to by the user.
		/// </summary>
		public FloatParameter ShuntNormalizedTemperatureFactor { get; }

		/// <summary>
		/// Time constant used to compute shunt heating effects.
		/// </summary>
		public FloatParameter ShuntThermalTimeConstant { get; }

		/// <summary>
		/// The high software limit. An axis fault occurs when the axis is commanded to move beyond this limit.
		/// </summary>
		public DoubleParameter SoftwareLimitHigh { get; }

		/// <summary>
		/// The low software limit. An axis fault occurs when the axis is commanded to move beyond this limit.
		/// </summary>
		public DoubleParameter SoftwareLimitLow { get; }

		/// <summary>
		/// Combination of setup bits in 'SoftwareLimitSetup' (0x89).
		/// </summary>
		public IntegerParameter SoftwareLimitSetup { get; }

		/// <summary>
		/// STO fault filter time period.
		/// </summary>
		public IntegerParameter StoPulseFilter { get; }

		/// <summary>
		/// If the velocity command exceeds this threshold, then the axis fault 'Command Velocity Threshold Fault' will occur.
		/// </summary>
		public DoubleParameter VelocityCommandThreshold { get; }

		/// <summary>
		/// If the velocity command exceeds this threshold before the axis is homed, then the axis fault 'Command Velocity Threshold Fault' will occur.
		/// </summary>
		public DoubleParameter VelocityCommandThresholdBeforeHome { get; }

		/// <summary>
		/// If the magnitude of the velocity error exceeds this threshold, then an axis fault will occur. Velocity error is the difference between the commanded velocity and the actual velocity.
		/// </summary>
		public DoubleParameter VelocityErrorThreshold { get; }
	}
}
