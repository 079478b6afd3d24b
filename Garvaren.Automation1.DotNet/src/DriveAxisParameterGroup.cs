using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A class representing a group of "Drive" parameters for an axis.
    /// Use this class to get and set axis parameters with the Get and Set methods.
    /// </summary>
    public sealed class DriveAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// Each setting is built with, in order: the context, the key, the id, the name, the unit
        /// (null for unitless), the default, the maximum and the minimum, then the get and set
        /// callbacks. For example, CurrentCommandCouplingLeaderAxis has default -1, maximum 31 and
        /// minimum -1, so its default sits on its lower limit. Every setting in this group shares
        /// the same contextKey and callbacks.
        /// </summary>
        internal DriveAxisParameterGroup(Int32 contextKey, Func<Parameter, Object> getParameter, Action<Parameter, Object> setParameter)
        {
            // The first two settings go in through the collection initializer and the rest through
            // Add. AllParameters keeps this construction order, so the coupling settings come
            // first.
            List<Parameter> allParameters = new List<Parameter>()
            {
                (this.CurrentCommandCouplingFollowerDirection = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentCommandCouplingFollowerDirection, "CurrentCommandCouplingFollowerDirection", null, 0, (Int32)1, (Int32)0, getParameter, setParameter)),
                (this.CurrentCommandCouplingLeaderAxis = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentCommandCouplingLeaderAxis, "CurrentCommandCouplingLeaderAxis", null, -1, (Int32)31, (Int32)(-1), getParameter, setParameter))
            };

            // The maximum is null and the minimum is 0, so no maximum is given here, while the
            // default of 0 sits on the lower limit. CurrentLoopFeedforwardGainLff,
            // CurrentLoopFeedforwardGainRff, CurrentLoopGainK and CurrentLoopGainKi follow the
            // same pattern.
            allParameters.Add((this.CurrentLoopFeedforwardBackEmf = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentLoopFeedforwardBackEmf, "CurrentLoopFeedforwardBackEmf", null, (Single)0, (Single?)null, (Single?)0, getParameter, setParameter)));
            // The range is 0 to 680 with a default of 0, so the default is the lowest value
            // allowed.
            allParameters.Add((this.CurrentLoopFeedforwardBusVoltage = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentLoopFeedforwardBusVoltage, "CurrentLoopFeedforwardBusVoltage", "volts", 0f, 680f, 0f, getParameter, setParameter)));
            allParameters.Add((this.CurrentLoopFeedforwardGainLff = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentLoopFeedforwardGainLff, "CurrentLoopFeedforwardGainLff", "millihenries", (Single)0, (Single?)null, (Single?)0, getParameter, setParameter)));
            allParameters.Add((this.CurrentLoopFeedforwardGainRff = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentLoopFeedforwardGainRff, "CurrentLoopFeedforwardGainRff", "ohms", (Single)0, (Single?)null, (Single?)0, getParameter, setParameter)));
            allParameters.Add((this.CurrentLoopGainK = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentLoopGainK, "CurrentLoopGainK", null, (Single)0, (Single?)null, (Single?)0, getParameter, setParameter)));
            allParameters.Add((this.CurrentLoopGainKi = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentLoopGainKi, "CurrentLoopGainKi", null, (Single)0, (Single?)null, (Single?)0, getParameter, setParameter)));
            // Both limits are null, so no range is given for this setting; its default is 0.
            allParameters.Add((this.CurrentLoopSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentLoopSetup, "CurrentLoopSetup", null, 0, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            // The range is symmetric, -1000 to 1000, with a default of 0 in the middle.
            // CurrentOffsetB uses the same limits.
            allParameters.Add((this.CurrentOffsetA = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentOffsetA, "CurrentOffsetA", "amperes milliamps", 0f, 1000f, (Single)(-1000), getParameter, setParameter)));
            allParameters.Add((this.CurrentOffsetB = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CurrentOffsetB, "CurrentOffsetB", "amperes milliamps", 0f, 1000f, (Single)(-1000), getParameter, setParameter)));
            allParameters.Add((this.GalvoScannerInterface = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.GalvoScannerInterface, "GalvoScannerInterface", null, 0, (Int32)3, (Int32)0, getParameter, setParameter)));
            // The default of -1 equals the minimum, and the maximum is 31, the same range as
            // CurrentCommandCouplingLeaderAxis.
            allParameters.Add((this.VirtualDriveStartingAxis = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.VirtualDriveStartingAxis, "VirtualDriveStartingAxis", null, -1, (Int32)31, (Int32)(-1), getParameter, setParameter)));
            // The range is 1 to 2 with a default of 1, so 0 is outside the range for this setting.
            allParameters.Add((this.VirtualDriveType = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.VirtualDriveType, "VirtualDriveType", null, 1, (Int32)2, (Int32)1, getParameter, setParameter)));

            // The list is wrapped read-only, so callers of AllParameters cannot add or remove
            // entries. The list itself is still held only by this constructor.
            this.AllParameters = allParameters.AsReadOnly();
        }

        /// <summary>
        /// The name of the parameter group.
        /// </summary>
        public override string GroupName => "Drive";

        /// <summary>
        /// Returns all of the parameters that are a part of this parameter group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Parameter that sets the direction of the follower axis when used with CurrentCommandCouplingLeaderAxis.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter CurrentCommandCouplingFollowerDirection { get; }

        /// <summary>
        /// Parameter that specifies the axis that will determine the command for the current loop.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter CurrentCommandCouplingLeaderAxis { get; }

        /// <summary>
        /// Parameter
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentLoopFeedforwardBackEmf { get; }

        /// <summary>
        /// Parameter that sets the bus voltage.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentLoopFeedforwardBusVoltage { get; }

        /// <summary>
        /// Parameter
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentLoopFeedforwardGainLff { get; }

        /// <summary>
        /// Parameter
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentLoopFeedforwardGainRff { get; }

        /// <summary>
        /// Parameter that sets the current loop Kff gain.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentLoopGainK { get; }

        /// <summary>
        /// Parameter that sets the current loop Ki gain.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentLoopGainKi { get; }

        /// <summary>
        /// Parameter that adjusts the current loop anti-resonance notch filter.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter CurrentLoopSetup { get; }

        /// <summary>
        /// Parameter that sets the current feedback channel A offset.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentOffsetA { get; }

        /// <summary>
        /// Parameter that sets the current feedback channel B offset.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter CurrentOffsetB { get; }

        /// <summary>
        /// Parameter for the galvo scanner interface mode.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter GalvoScannerInterface { get; }

        /// <summary>
        /// Parameter that sets the throttle output's starting axis for virtual pulse and dir.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter VirtualDriveStartingAxis { get; }

        /// <summary>
        /// Parameter that sets the type of virtual drive (throttle) output to use.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter VirtualDriveType { get; }
    }
}
