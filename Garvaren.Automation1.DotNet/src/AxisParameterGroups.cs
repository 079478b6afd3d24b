using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet;

/// <summary>
/// Axis homing parameters.
/// </summary>
public sealed class HomingAxisParameterGroup : ParameterGroup
{
    /// <summary>
    /// Every setting in this group is built with the same context key and the same pair of get/set
    /// callbacks, so reading or writing any of them goes through the callbacks supplied here. The
    /// constructor is internal, so groups are only created inside this assembly.
    /// </summary>
    internal HomingAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        : base()
    {
        var allValues = new List<Parameter>();

        // Each Add assigns the property and appends the same instance in one expression, so the
        // typed property and its entry in AllParameters are always the same object. A setting left
        // out of this list would still be reachable through its property but missing from
        // AllParameters. The arguments after the unit are the default and then a pair of limits.
        // The values here suggest the upper limit comes before the lower one: HomeType has default
        // 4 with 6 and 0, and HomeRampRate has null and 0.
        allValues.Add(this.HomeOffset = new DoubleParameter(ControllerContext.Axis, contextKey, 71, "HomeOffset", "distance", 0, null, null, getParameter, setParameter));
        allValues.Add(this.HomePositionSet = new DoubleParameter(ControllerContext.Axis, contextKey, 110, "HomePositionSet", "distance", 0, null, null, getParameter, setParameter));
        // Only a lower limit of 0 is given, so the ramp rate has no upper bound here. The default
        // of 100 sits within that limit.
        allValues.Add(this.HomeRampRate = new DoubleParameter(ControllerContext.Axis, contextKey, 72, "HomeRampRate", "acceleration", 100, null, 0, getParameter, setParameter));
        // A null unit and null limits mean the setup value is not range-checked at this level,
        // which fits a bit-field setting.
        allValues.Add(this.HomeSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 69, "HomeSetup", null, 0, null, null, getParameter, setParameter));
        allValues.Add(this.HomeSpeed = new DoubleParameter(ControllerContext.Axis, contextKey, 70, "HomeSpeed", "velocity", 20, null, 0, getParameter, setParameter));
        // The allowed range is 0 through 6 with a default of 4, assuming the upper limit is passed
        // before the lower one.
        allValues.Add(this.HomeType = new IntegerParameter(ControllerContext.Axis, contextKey, 68, "HomeType", null, 4, 6, 0, getParameter, setParameter));

        // AllParameters wraps the list as a read-only view rather than copying it. Nothing else
        // holds the list, so the group's contents are fixed once the constructor returns. Entries
        // keep the order in which they were added.
        this.AllParameters = allValues.AsReadOnly();
    }

    /// <summary>
    /// Gets the category name of the parameter group.
    /// </summary>
    public override string GroupName { get { return "Homing"; } }

    /// <summary>
    /// Gets a list of parameters that are included in this group.
    /// </summary>
    public override IReadOnlyList<Parameter> AllParameters { get; }
    /// <summary>
    /// Axis home offset.
    /// </summary>
    public DoubleParameter HomeOffset { get; }
    /// <summary>
    /// Axis home position.
    /// </summary>
    public DoubleParameter HomePositionSet { get; }
    /// <summary>
    /// Homing ramp rate.
    /// </summary>
    public DoubleParameter HomeRampRate { get; }
    /// <summary>
    /// Home search setup bits.
    /// </summary>
    public IntegerParameter HomeSetup { get; }
    /// <summary>
    /// Homing speed.
    /// </summary>
    public DoubleParameter HomeSpeed { get; }
    /// <summary>
    /// Type of homing sequence to perform.
    /// </summary>
    public IntegerParameter HomeType { get; }
}
/// <summary>
/// Axis input/output parameters.
/// </summary>
public sealed class IOAxisParameterGroup : ParameterGroup
{
    /// <summary>
    /// This uses the same construction pattern as the homing group. The context key and callbacks
    /// passed in here are shared by all 28 settings.
    /// </summary>
    internal IOAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        : base()
    {
        var allValues = new List<Parameter>();

        // Limits of 1 and 0 restrict this mode to two values, with 0 as the default.
        allValues.Add(this.AmplifierEnableOutputMode = new IntegerParameter(ControllerContext.Axis, contextKey, 503, "AmplifierEnableOutputMode", null, 0, 1, 0, getParameter, setParameter));
        // Every filter coefficient is bounded to the range -4 to 4. The Filter0 defaults for
        // Analog0 and Analog1 are identical, so a change to one default should normally be
        // mirrored in the other.
        allValues.Add(this.Analog0Filter0CoeffD1 = new FloatParameter(ControllerContext.Axis, contextKey, 156, "Analog0Filter0CoeffD1", null, -1.88909f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter0CoeffD2 = new FloatParameter(ControllerContext.Axis, contextKey, 157, "Analog0Filter0CoeffD2", null, 0.8949254f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter0CoeffN0 = new FloatParameter(ControllerContext.Axis, contextKey, 153, "Analog0Filter0CoeffN0", null, 0.0014588569f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter0CoeffN1 = new FloatParameter(ControllerContext.Axis, contextKey, 154, "Analog0Filter0CoeffN1", null, 0.0029177137f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter0CoeffN2 = new FloatParameter(ControllerContext.Axis, contextKey, 155, "Analog0Filter0CoeffN2", null, 0.0014588569f, 4, -4, getParameter, setParameter));
        // Filter1 defaults to N0 = 1 with every other coefficient 0, which differs from the
        // Filter0 defaults above.
        allValues.Add(this.Analog0Filter1CoeffD1 = new FloatParameter(ControllerContext.Axis, contextKey, 161, "Analog0Filter1CoeffD1", null, 0, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter1CoeffD2 = new FloatParameter(ControllerContext.Axis, contextKey, 162, "Analog0Filter1CoeffD2", null, 0, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter1CoeffN0 = new FloatParameter(ControllerContext.Axis, contextKey, 158, "Analog0Filter1CoeffN0", null, 1, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter1CoeffN1 = new FloatParameter(ControllerContext.Axis, contextKey, 159, "Analog0Filter1CoeffN1", null, 0, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog0Filter1CoeffN2 = new FloatParameter(ControllerContext.Axis, contextKey, 160, "Analog0Filter1CoeffN2", null, 0, 4, -4, getParameter, setParameter));
        // The offset is limited to the range -1000 to 1000. The unit string is passed as it
        // stands.
        allValues.Add(this.Analog0InputOffset = new FloatParameter(ControllerContext.Axis, contextKey, 375, "Analog0InputOffset", "volts millivolts", 0, 1000, -1000, getParameter, setParameter));
        allValues.Add(this.Analog1Filter0CoeffD1 = new FloatParameter(ControllerContext.Axis, contextKey, 166, "Analog1Filter0CoeffD1", null, -1.88909f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter0CoeffD2 = new FloatParameter(ControllerContext.Axis, contextKey, 167, "Analog1Filter0CoeffD2", null, 0.8949254f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter0CoeffN0 = new FloatParameter(ControllerContext.Axis, contextKey, 163, "Analog1Filter0CoeffN0", null, 0.0014588569f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter0CoeffN1 = new FloatParameter(ControllerContext.Axis, contextKey, 164, "Analog1Filter0CoeffN1", null, 0.0029177137f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter0CoeffN2 = new FloatParameter(ControllerContext.Axis, contextKey, 165, "Analog1Filter0CoeffN2", null, 0.0014588569f, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter1CoeffD1 = new FloatParameter(ControllerContext.Axis, contextKey, 171, "Analog1Filter1CoeffD1", null, 0, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter1CoeffD2 = new FloatParameter(ControllerContext.Axis, contextKey, 172, "Analog1Filter1CoeffD2", null, 0, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter1CoeffN0 = new FloatParameter(ControllerContext.Axis, contextKey, 168, "Analog1Filter1CoeffN0", null, 1, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter1CoeffN1 = new FloatParameter(ControllerContext.Axis, contextKey, 169, "Analog1Filter1CoeffN1", null, 0, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1Filter1CoeffN2 = new FloatParameter(ControllerContext.Axis, contextKey, 170, "Analog1Filter1CoeffN2", null, 0, 4, -4, getParameter, setParameter));
        allValues.Add(this.Analog1InputOffset = new FloatParameter(ControllerContext.Axis, contextKey, 376, "Analog1InputOffset", "volts millivolts", 0, 1000, -1000, getParameter, setParameter));
        allValues.Add(this.Analog2InputOffset = new FloatParameter(ControllerContext.Axis, contextKey, 377, "Analog2InputOffset", "volts millivolts", 0, 1000, -1000, getParameter, setParameter));
        allValues.Add(this.Analog3InputOffset = new FloatParameter(ControllerContext.Axis, contextKey, 378, "Analog3InputOffset", "volts millivolts", 0, 1000, -1000, getParameter, setParameter));
        // This is the only setting in the group with a nonzero integer default, 85, and it has no
        // limits.
        allValues.Add(this.AnalogFilterSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 266, "AnalogFilterSetup", null, 85, null, null, getParameter, setParameter));
        // The delay is limited to the range 0 to 500 milliseconds.
        allValues.Add(this.DriveOutputCommandDelay = new IntegerParameter(ControllerContext.Axis, contextKey, 368, "DriveOutputCommandDelay", "time milliseconds", 0, 500, 0, getParameter, setParameter));
        allValues.Add(this.IOSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 59, "IOSetup", null, 0, null, null, getParameter, setParameter));

        // AllParameters is a read-only view in the order the settings were added.
        this.AllParameters = allValues.AsReadOnly();
    }

    /// <summary>
    /// Gets the category name of the parameter group.
    /// </summary>
    public override string GroupName { get { return "IO"; } }

    /// <summary>
    /// Gets a list of parameters that are included in this group.
    /// </summary>
    public override IReadOnlyList<Parameter> AllParameters { get; }
    /// <summary>
    /// Amplifier enable output mode.
    /// </summary>
    public IntegerParameter AmplifierEnableOutputMode { get; }
    /// <summary>
    /// First analog input filter’s coefficient d1.
    /// </summary>
    public FloatParameter Analog0Filter0CoeffD1 { get; }
    /// <summary>
    /// First analog input filter’s coefficient d2.
    /// </summary>
    public FloatParameter Analog0Filter0CoeffD2 { get; }
    /// <summary>
    /// First analog input filter’s coefficient n0.
    /// </summary>
    public FloatParameter Analog0Filter0CoeffN0 { get; }
    /// <summary>
    /// First analog input filter’s coefficient n1.
    /// </summary>
    public FloatParameter Analog0Filter0CoeffN1 { get; }
    /// <summary>
    /// First analog input filter’s coefficient n2.
    /// </summary>
    public FloatParameter Analog0Filter0CoeffN2 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient d1.
    /// </summary>
    public FloatParameter Analog0Filter1CoeffD1 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient d2.
    /// </summary>
    public FloatParameter Analog0Filter1CoeffD2 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient n0.
    /// </summary>
    public FloatParameter Analog0Filter1CoeffN0 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient n1.
    /// </summary>
    public FloatParameter Analog0Filter1CoeffN1 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient n2.
    /// </summary>
    public FloatParameter Analog0Filter1CoeffN2 { get; }
    /// <summary>
    /// The offset applied to the ANALOG0 command source.
    /// </summary>
    public FloatParameter Analog0InputOffset { get; }
    /// <summary>
    /// First analog input filter’s coefficient d1.
    /// </summary>
    public FloatParameter Analog1Filter0CoeffD1 { get; }
    /// <summary>
    /// First analog input filter’s coefficient d2.
    /// </summary>
    public FloatParameter Analog1Filter0CoeffD2 { get; }
    /// <summary>
    /// First analog input filter’s coefficient n0.
    /// </summary>
    public FloatParameter Analog1Filter0CoeffN0 { get; }
    /// <summary>
    /// First analog input filter’s coefficient n1.
    /// </summary>
    public FloatParameter Analog1Filter0CoeffN1 { get; }
    /// <summary>
    /// First analog input filter’s coefficient n2.
    /// </summary>
    public FloatParameter Analog1Filter0CoeffN2 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient d1.
    /// </summary>
    public FloatParameter Analog1Filter1CoeffD1 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient d2.
    /// </summary>
    public FloatParameter Analog1Filter1CoeffD2 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient n0.
    /// </summary>
    public FloatParameter Analog1Filter1CoeffN0 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient n1.
    /// </summary>
    public FloatParameter Analog1Filter1CoeffN1 { get; }
    /// <summary>
    /// Second analog input filter’s coefficient n2.
    /// </summary>
    public FloatParameter Analog1Filter1CoeffN2 { get; }
    /// <summary>
    /// The offset applied to the ANALOG1 command source.
    /// </summary>
    public FloatParameter Analog1InputOffset { get; }
    /// <summary>
    /// The offset applied to the ANALOG2 command source.
    /// </summary>
    public FloatParameter Analog2InputOffset { get; }
    /// <summary>
    /// The offset applied to the ANALOG3 command source.
    /// </summary>
    public FloatParameter Analog3InputOffset { get; }
    /// <summary>
    /// Analog input filter setup parameter.
    /// </summary>
    public IntegerParameter AnalogFilterSetup { get; }
    /// <summary>
    /// Delay applied to the drive command outputs, in milliseconds.
    /// </summary>
    public IntegerParameter DriveOutputCommandDelay { get; }
    /// <summary>
    /// I/O setup parameter.
    /// </summary>
    public IntegerParameter IOSetup { get; }
}
/// <summary>
/// Axis motion parameters.
/// </summary>
public sealed class MotionAxisParameterGroup : ParameterGroup
{
    /// <summary>
    /// This uses the same construction pattern. The context key and callbacks are shared by all 24
    /// motion settings.
    /// </summary>
    internal MotionAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        : base()
    {
        var allValues = new List<Parameter>();

        // AxisType, DefaultAxisRampMode, ReverseMotionDirection and RolloverMode are all limited
        // to 0 or 1 and default to 0.
        allValues.Add(this.AxisType = new IntegerParameter(ControllerContext.Axis, contextKey, 2, "AxisType", null, 0, 1, 0, getParameter, setParameter));
        allValues.Add(this.BacklashDistance = new DoubleParameter(ControllerContext.Axis, contextKey, 56, "BacklashDistance", "distance", 0, null, null, getParameter, setParameter));
        // The IIR filter settings here have a lower limit of 0, no upper limit and a default of 0.
        allValues.Add(this.BacklashIirFilter = new IntegerParameter(ControllerContext.Axis, contextKey, 209, "BacklashIirFilter", "time milliseconds", 0, null, 0, getParameter, setParameter));
        allValues.Add(this.CalibrationIirFilter = new IntegerParameter(ControllerContext.Axis, contextKey, 208, "CalibrationIirFilter", "time milliseconds", 0, null, 0, getParameter, setParameter));
        allValues.Add(this.DefaultAxisRampMode = new IntegerParameter(ControllerContext.Axis, contextKey, 176, "DefaultAxisRampMode", null, 0, 1, 0, getParameter, setParameter));
        allValues.Add(this.DefaultAxisRampRate = new DoubleParameter(ControllerContext.Axis, contextKey, 66, "DefaultAxisRampRate", "acceleration", 200, null, 0, getParameter, setParameter));
        allValues.Add(this.DefaultAxisRampTime = new DoubleParameter(ControllerContext.Axis, contextKey, 177, "DefaultAxisRampTime", "time seconds", 0.5, null, 0, getParameter, setParameter));
        // The ramp type is limited to 0 through 2.
        allValues.Add(this.DefaultAxisRampType = new IntegerParameter(ControllerContext.Axis, contextKey, 269, "DefaultAxisRampType", null, 0, 2, 0, getParameter, setParameter));
        // The S-curve percentage is limited to the range 0 to 100 and defaults to 50.
        allValues.Add(this.DefaultAxisSCurvePercentage = new DoubleParameter(ControllerContext.Axis, contextKey, 497, "DefaultAxisSCurvePercentage", "percent", 50, 100, 0, getParameter, setParameter));
        allValues.Add(this.DefaultAxisSpeed = new DoubleParameter(ControllerContext.Axis, contextKey, 65, "DefaultAxisSpeed", "velocity", 20, null, 0, getParameter, setParameter));
        // This has no limits at all, so a negative distance is not rejected at this level.
        allValues.Add(this.InPositionDistance = new DoubleParameter(ControllerContext.Axis, contextKey, 36, "InPositionDistance", "distance", 0.01, null, null, getParameter, setParameter));
        allValues.Add(this.InPositionTime = new IntegerParameter(ControllerContext.Axis, contextKey, 210, "InPositionTime", "time milliseconds", 0, null, 0, getParameter, setParameter));
        allValues.Add(this.InPositionTimeoutThreshold = new IntegerParameter(ControllerContext.Axis, contextKey, 211, "InPositionTimeoutThreshold", "time milliseconds", 0, null, 0, getParameter, setParameter));
        // The joystick speeds have no limits, so the defaults of 50 for high and 10 for low are
        // not enforced as an ordered pair.
        allValues.Add(this.JoystickHighSpeed = new DoubleParameter(ControllerContext.Axis, contextKey, 109, "JoystickHighSpeed", "velocity", 50, null, null, getParameter, setParameter));
        allValues.Add(this.JoystickLowSpeed = new DoubleParameter(ControllerContext.Axis, contextKey, 108, "JoystickLowSpeed", "velocity", 10, null, null, getParameter, setParameter));
        allValues.Add(this.MaxJogDistance = new DoubleParameter(ControllerContext.Axis, contextKey, 64, "MaxJogDistance", "distance", 10, null, 0, getParameter, setParameter));
        allValues.Add(this.MaxJogSpeed = new DoubleParameter(ControllerContext.Axis, contextKey, 92, "MaxJogSpeed", "velocity", 100, null, 0, getParameter, setParameter));
        // The default is 0 and there is only a lower limit of 0.
        allValues.Add(this.MaxSpeedClamp = new DoubleParameter(ControllerContext.Axis, contextKey, 205, "MaxSpeedClamp", "velocity", 0, null, 0, getParameter, setParameter));
        allValues.Add(this.ReverseMotionDirection = new IntegerParameter(ControllerContext.Axis, contextKey, 3, "ReverseMotionDirection", null, 0, 1, 0, getParameter, setParameter));
        // RolloverCounts is held as a double even though its unit is counts. It has a lower limit
        // of 0.
        allValues.Add(this.RolloverCounts = new DoubleParameter(ControllerContext.Axis, contextKey, 19, "RolloverCounts", "counts", 0, null, 0, getParameter, setParameter));
        allValues.Add(this.RolloverMode = new IntegerParameter(ControllerContext.Axis, contextKey, 203, "RolloverMode", null, 0, 1, 0, getParameter, setParameter));
        // This is a double with a unit of milliseconds and a range of 0 to 500.
        // DriveOutputCommandDelay is similar but is an integer.
        allValues.Add(this.TrajectoryDelayTime = new DoubleParameter(ControllerContext.Axis, contextKey, 333, "TrajectoryDelayTime", "time milliseconds", 0, 500, 0, getParameter, setParameter));
        // The tap count is limited to the range 0 to 5001.
        allValues.Add(this.TrajectoryFirFilter = new IntegerParameter(ControllerContext.Axis, contextKey, 206, "TrajectoryFirFilter", null, 0, 5001, 0, getParameter, setParameter));
        allValues.Add(this.TrajectoryIirFilter = new IntegerParameter(ControllerContext.Axis, contextKey, 207, "TrajectoryIirFilter", "time milliseconds", 0, null, 0, getParameter, setParameter));

        // AllParameters is a read-only view in the order the settings were added.
        this.AllParameters = allValues.AsReadOnly();
    }

    /// <summary>
    /// Gets the category name of the parameter group.
    /// </summary>
    public override string GroupName { get { return "Motion"; } }

    /// <summary>
    /// Gets a list of parameters that are included in this group.
    /// </summary>
    public override IReadOnlyList<Parameter> AllParameters { get; }
    /// <summary>
    /// Axis type parameter.
    /// </summary>
    public IntegerParameter AxisType { get; }
    /// <summary>
    /// Backlash distance applied after a motion direction reversal.
    /// </summary>
    public DoubleParameter BacklashDistance { get; }
    /// <summary>
    /// Backlash IIR filter bandwidth.
    /// </summary>
    public IntegerParameter BacklashIirFilter { get; }
    /// <summary>
    /// Calibration sensor IIR filter bandwidth.
    /// </summary>
    public IntegerParameter CalibrationIirFilter { get; }
    /// <summary>
    /// Default axis ramp parameter.
    /// </summary>
    public IntegerParameter DefaultAxisRampMode { get; }
    /// <summary>
    /// Default axis ramp rate parameter.
    /// </summary>
    public DoubleParameter DefaultAxisRampRate { get; }
    /// <summary>
    /// Specifies how long it takes to move from a the first speed to the second speed in a move.
    /// </summary>
    public DoubleParameter DefaultAxisRampTime { get; }
    /// <summary>
    /// Default axis ramp style parameter.
    /// </summary>
    public IntegerParameter DefaultAxisRampType { get; }
    /// <summary>
    /// Default axis S-curve percentage.
    /// </summary>
    public DoubleParameter DefaultAxisSCurvePercentage { get; }
    /// <summary>
    /// Default axis speed parameter.
    /// </summary>
    public DoubleParameter DefaultAxisSpeed { get; }
    /// <summary>
    /// Axis in position distance.
    /// </summary>
    public DoubleParameter InPositionDistance { get; }
    /// <summary>
    /// Axis in position time parameter.
    /// </summary>
    public IntegerParameter InPositionTime { get; }
    /// <summary>
    /// Axis in position timeout threshold parameter.
    /// </summary>
    public IntegerParameter InPositionTimeoutThreshold { get; }
    /// <summary>
    /// Defines the joystick high speed in a user units per second. This parameter only applies when an amplifier joystick input is being used to control the axis.
    /// </summary>
    public DoubleParameter JoystickHighSpeed { get; }
    /// <summary>
    /// Defines the joystick low speed in a user units per second. This parameter only applies when an amplifier joystick input is being used to control the axis.
    /// </summary>
    public DoubleParameter JoystickLowSpeed { get; }
    /// <summary>
    /// Defines the maximum distance that can be sent in a single jog command.
    /// </summary>
    public DoubleParameter MaxJogDistance { get; }
    /// <summary>
    /// Defines the maximum speed that can be commanded in a single jog command.
    /// </summary>
    public DoubleParameter MaxJogSpeed { get; }
    /// <summary>
    /// Max speed clamp parameter.
    /// </summary>
    public DoubleParameter MaxSpeedClamp { get; }
    /// <summary>
    /// Reverse motion direction parameter.
    /// </summary>
    public IntegerParameter ReverseMotionDirection { get; }
    /// <summary>
    /// Axis rollover counts.
    /// </summary>
    public DoubleParameter RolloverCounts { get; }
    /// <summary>
    /// Axis rollover mode.
    /// </summary>
    public IntegerParameter RolloverMode { get; }
    /// <summary>
    /// Compensates for trajectory processing and transport delays.
    /// </summary>
    public DoubleParameter TrajectoryDelayTime { get; }
    /// <summary>
    /// Trajectory filter tap count.
    /// </summary>
    public IntegerParameter TrajectoryFirFilter { get; }
    /// <summary>
    /// Trajectory filter bandwidth.
    /// </summary>
    public IntegerParameter TrajectoryIirFilter { get; }
}
/// <summary>
/// Axis motor parameters.
/// </summary>
public sealed class MotorAxisParameterGroup : ParameterGroup
{
    /// <summary>
    /// This uses the same construction pattern. The context key and callbacks are shared by all 22
    /// motor settings.
    /// </summary>
    internal MotorAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        : base()
    {
        var allValues = new List<Parameter>();

        // The angle settings here are integers limited to 0 through 359 degrees, so 360 is outside
        // the range.
        allValues.Add(this.AutoMsetAngle = new IntegerParameter(ControllerContext.Axis, contextKey, 456, "AutoMsetAngle", "degrees", 90, 359, 0, getParameter, setParameter));
        allValues.Add(this.AutoMsetCurrent = new FloatParameter(ControllerContext.Axis, contextKey, 42, "AutoMsetCurrent", "amperes", 1, 150, 0, getParameter, setParameter));
        // The ramp time and AutoMsetTime both have a lower limit of 1 and an upper limit of 20000
        // milliseconds. This means 0 is outside their range.
        allValues.Add(this.AutoMsetRampTime = new IntegerParameter(ControllerContext.Axis, contextKey, 455, "AutoMsetRampTime", "time milliseconds", 2000, 20000, 1, getParameter, setParameter));
        allValues.Add(this.AutoMsetTime = new IntegerParameter(ControllerContext.Axis, contextKey, 41, "AutoMsetTime", "time milliseconds", 1000, 20000, 1, getParameter, setParameter));
        allValues.Add(this.CommutationInitializationAngle = new IntegerParameter(ControllerContext.Axis, contextKey, 459, "CommutationInitializationAngle", "degrees", 0, 359, 0, getParameter, setParameter));
        allValues.Add(this.CommutationInitializationSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 458, "CommutationInitializationSetup", null, 0, null, null, getParameter, setParameter));
        allValues.Add(this.CommutationOffset = new IntegerParameter(ControllerContext.Axis, contextKey, 40, "CommutationOffset", "degrees", 0, 359, 0, getParameter, setParameter));
        allValues.Add(this.CommutationSearchCurrent = new FloatParameter(ControllerContext.Axis, contextKey, 491, "CommutationSearchCurrent", "amperes", 1, 150, 0, getParameter, setParameter));
        // Both limits and the default start at 2, so the allowed range is 2 to 10.
        allValues.Add(this.CommutationSearchTime = new IntegerParameter(ControllerContext.Axis, contextKey, 490, "CommutationSearchTime", "time milliseconds", 2, 10, 2, getParameter, setParameter));
        allValues.Add(this.MotorPolePitch = new DoubleParameter(ControllerContext.Axis, contextKey, 500, "MotorPolePitch", null, 0, null, 0, getParameter, setParameter));
        // The motor type is limited to 0 through 9.
        allValues.Add(this.MotorType = new IntegerParameter(ControllerContext.Axis, contextKey, 37, "MotorType", null, 0, 9, 0, getParameter, setParameter));
        allValues.Add(this.PiezoInitialServoState = new IntegerParameter(ControllerContext.Axis, contextKey, 389, "PiezoInitialServoState", null, 0, 1, 0, getParameter, setParameter));
        // The high and low clamps share the same range of -30 to 150 volts. Their defaults are the
        // two ends of that range: 150 for high and -30 for low. Nothing here forces high to stay
        // at or above low.
        allValues.Add(this.PiezoVoltageClampHigh = new FloatParameter(ControllerContext.Axis, contextKey, 387, "PiezoVoltageClampHigh", "volts", 150, 150, -30, getParameter, setParameter));
        allValues.Add(this.PiezoVoltageClampLow = new FloatParameter(ControllerContext.Axis, contextKey, 386, "PiezoVoltageClampLow", "volts", -30, 150, -30, getParameter, setParameter));
        allValues.Add(this.PiezoVoltsPerUnit = new FloatParameter(ControllerContext.Axis, contextKey, 385, "PiezoVoltsPerUnit", "Volts / User Unit", 1, null, 0, getParameter, setParameter));
        // The cutoff frequency is limited to the range 10 to 10000 and defaults to 150.
        allValues.Add(this.StepperDampingCutoffFrequency = new FloatParameter(ControllerContext.Axis, contextKey, 414, "StepperDampingCutoffFrequency", "hz", 150, 10000, 10, getParameter, setParameter));
        allValues.Add(this.StepperDampingGain = new FloatParameter(ControllerContext.Axis, contextKey, 413, "StepperDampingGain", null, 0, 100, 0, getParameter, setParameter));
        allValues.Add(this.StepperHoldingCurrent = new FloatParameter(ControllerContext.Axis, contextKey, 79, "StepperHoldingCurrent", "amperes", 0, 150, 0, getParameter, setParameter));
        // The microstep count has a lower limit of 1 and defaults to 1, so 0 is outside its range.
        // It has no upper limit.
        allValues.Add(this.StepperMicrostepsPerStep = new IntegerParameter(ControllerContext.Axis, contextKey, 77, "StepperMicrostepsPerStep", "Microsteps", 1, null, 1, getParameter, setParameter));
        allValues.Add(this.StepperRunningCurrent = new FloatParameter(ControllerContext.Axis, contextKey, 78, "StepperRunningCurrent", "amperes", 0, 150, 0, getParameter, setParameter));
        allValues.Add(this.StepperRunningCurrentDelay = new IntegerParameter(ControllerContext.Axis, contextKey, 369, "StepperRunningCurrentDelay", "time milliseconds", 500, null, 0, getParameter, setParameter));
        // This is the only signed angle range in the group, from -180 to 180 degrees.
        allValues.Add(this.TorqueAngleOffset = new FloatParameter(ControllerContext.Axis, contextKey, 399, "TorqueAngleOffset", "degrees", 0, 180, -180, getParameter, setParameter));

        // AllParameters is a read-only view in the order the settings were added.
        this.AllParameters = allValues.AsReadOnly();
    }

    /// <summary>
    /// Gets the category name of the parameter group.
    /// </summary>
    public override string GroupName { get { return "Motor"; } }

    /// <summary>
    /// Gets a list of parameters that are included in this group.
    /// </summary>
    public override IReadOnlyList<Parameter> AllParameters { get; }
    /// <summary>
    /// Specifies the angle of vector pitch during the auto-MSET search.
    /// </summary>
    public IntegerParameter AutoMsetAngle { get; }
    /// <summary>
    /// Specifies the amount of current to be used during the auto-MSET search.
    /// </summary>
    public FloatParameter AutoMsetCurrent { get; }
    /// <summary>
    /// Defines the ramp time for the MSET vector. The pitch angle is increased by 1 degree every time interval.
    /// </summary>
    public IntegerParameter AutoMsetRampTime { get; }
    /// <summary>
    /// When the auto-MSET fails, this parameter defines the time interval in milliseconds between setting the MSET vector to a new pitch angle and checking the encoder for movement.
    /// </summary>
    public IntegerParameter AutoMsetTime { get; }
    /// <summary>
    /// Specifies the vector angle of the initialization position.
    /// </summary>
    public IntegerParameter CommutationInitializationAngle { get; }
    /// <summary>
    /// Brushless rotary axis commutation initialization setup.
    /// </summary>
    public IntegerParameter CommutationInitializationSetup { get; }
    /// <summary>
    /// Specifies the commutation angle offset.
    /// </summary>
    public IntegerParameter CommutationOffset { get; }
    /// <summary>
    /// Specifies the amperage for the search.
    /// </summary>
    public FloatParameter CommutationSearchCurrent { get; }
    /// <summary>
    /// Time between brushless rotary axis commutation position checks.
    /// </summary>
    public IntegerParameter CommutationSearchTime { get; }
    /// <summary>
    /// Defines the physical count distance between adjacent motor coil phases (number of encoder units per electrical cycle).
    /// </summary>
    public DoubleParameter MotorPolePitch { get; }
    /// <summary>
    /// Motor type parameter.
    /// </summary>
    public IntegerParameter MotorType { get; }
    /// <summary>
    /// Defines the initial state of the servo control loop. This parameter is used with PiezoDCServo and PiezoSineServo.
    /// </summary>
    public IntegerParameter PiezoInitialServoState { get; }
    /// <summary>
    /// Defines the maximum command for the amplifier.
    /// </summary>
    public FloatParameter PiezoVoltageClampHigh { get; }
    /// <summary>
    /// Defines the minimum command for the amplifier.
    /// </summary>
    public FloatParameter PiezoVoltageClampLow { get; }
    /// <summary>
    /// Amplifier-specific voltage multiplier.
    /// </summary>
    public FloatParameter PiezoVoltsPerUnit { get; }
    /// <summary>
    /// Cut-off frequency of the lowpass filter.
    /// </summary>
    public FloatParameter StepperDampingCutoffFrequency { get; }
    /// <summary>
    /// Defines how aggressively a stepper will attempt to damp out overshoots and following errors when stepping to a new position.
    /// </summary>
    public FloatParameter StepperDampingGain { get; }
    /// <summary>
    /// Defines the amount of current that is to be applied to a stepper motor when the motor is at rest or not moving.
    /// </summary>
    public FloatParameter StepperHoldingCurrent { get; }
    /// <summary>
    /// Defines the number of microsteps to be executed for each motor step.
    /// </summary>
    public IntegerParameter StepperMicrostepsPerStep { get; }
    /// <summary>
    /// Defines the amount of current that is to be applied to a stepper motor when the motor is stepping into position.
    /// </summary>
    public FloatParameter StepperRunningCurrent { get; }
    /// <summary>
    /// Defines the amount of delay that is to be applied to a stepper motor between a command to step and the stepping move.
    /// </summary>
    public IntegerParameter StepperRunningCurrentDelay { get; }
    /// <summary>
    /// Specifies the angle offset of the torque angle.
    /// </summary>
    public FloatParameter TorqueAngleOffset { get; }
}
