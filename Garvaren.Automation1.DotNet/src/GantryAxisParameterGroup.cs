using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A class representing a group of "Gantry" parameters for an axis.
    /// Use this class to get and set axis parameters with the Get and Set methods.
    /// </summary>
    public sealed class GantryAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The argument order is the same as in the other groups: unit, default, maximum, minimum.
        /// Every setting here shares this group's contextKey and callbacks.
        /// </summary>
        internal GantryAxisParameterGroup(Int32 contextKey, Func<Parameter, Object> getParameter, Action<Parameter, Object> setParameter)
        {
            List<Parameter> allParameters = new List<Parameter>();
            // No limits are given, and the default is 0.
            allParameters.Add((this.GantryAxisMask = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.GantryAxisMask, "GantryAxisMask", null, 0, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            // The unit is distance and the default of 0 equals the minimum. No maximum is given.
            // GantryMisalignmentThreshold is set up the same way.
            allParameters.Add((this.GantryFeedbackSeparation = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.GantryFeedbackSeparation, "GantryFeedbackSeparation", "distance", (Single)0, (Single?)null, (Single?)0, getParameter, setParameter)));
            // The range is 0 to 1 with a default of 0, so only two values fall within the limits.
            // GantryMechanicalDesign and GantryPhysicalDirection use the same range.
            allParameters.Add((this.GantryLogicalType = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.GantryLogicalType, "GantryLogicalType", null, 0, (Int32)1, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.GantryMechanicalDesign = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.GantryMechanicalDesign, "GantryMechanicalDesign", null, 0, (Int32)1, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.GantryMisalignmentThreshold = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.GantryMisalignmentThreshold, "GantryMisalignmentThreshold", "distance", (Single)0, (Single?)null, (Single?)0, getParameter, setParameter)));
            allParameters.Add((this.GantryPhysicalDirection = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.GantryPhysicalDirection, "GantryPhysicalDirection", null, 0, (Int32)1, (Int32)0, getParameter, setParameter)));

            // The list is wrapped read-only and exposed through AllParameters.
            this.AllParameters = allParameters.AsReadOnly();
        }

        /// <summary>
        /// The name of the parameter group.
        /// </summary>
        public override string GroupName => "Gantry";

        /// <summary>
        /// Returns all of the parameters that are a part of this parameter group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Parameter that sets gantry axes member for each bit.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter GantryAxisMask { get; }

        /// <summary>
        /// Parameter that sets the primary encoder feedback separation for an inline master-slave configuration when encoder feedback subtype is set to separated.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter GantryFeedbackSeparation { get; }

        /// <summary>
        /// Parameter that sets the type of gantry configuration.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter GantryLogicalType { get; }

        /// <summary>
        /// Parameter that sets the type of gantry mechanical design.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter GantryMechanicalDesign { get; }

        /// <summary>
        /// Parameter that sets the gantry error threshold for fault detection when GantryLogicalType is set to independent or differential.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter GantryMisalignmentThreshold { get; }

        /// <summary>
        /// Parameter that sets the direction the follower must travel relative to its encoder when it is on its own encoder in an xy gantry configuration.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter GantryPhysicalDirection { get; }
    }
}
