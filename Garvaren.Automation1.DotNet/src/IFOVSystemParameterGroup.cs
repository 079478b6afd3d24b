using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Advanced IFOV parameters which control the redundancy error limits used by the Inter Feedback Verification function. These parameters are likely to be defined by the customer's controller and rarely changed during use.
    /// </summary>
    public sealed class IFOVSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "IFOV";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// The IfovConfigurations controls the sensitivity of Inter Feedback Verification. A value of 0 indicates that IFOV faults the axis when the MaximumMotorCurrentThreshold is exceeded. A value of 1 indicates that IFOV faults the axis when the IfovMaximumTime is exceeded without returning both feedbacks to a redundant state. A value of 2 indicates Redundancy faulting or a value of 0 or 1 being set.
        /// </summary>
        public IntegerParameter IfovConfigurations { get; }

        /// <summary>
        /// The IfovMaximumTime parameter sets the time threshold for the IFOV function (in milliseconds). When IfovConfigurations is set to a value of 1, the IFOV function faults the axis when this threshold is exceeded without returning the two feedbacks to a redundant state.
        /// </summary>
        public IntegerParameter IfovMaximumTime { get; }

        /// <summary>
        /// IDs 391 and 393 identify these parameters on the controller. IfovMaximumTime carries the
        /// "time milliseconds" unit label.
        /// </summary>
        internal IFOVSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // The list is made read-only at once, and no separate local list is kept.
            this.AllParameters = new List<Parameter>(new Parameter[]
            {
                this.IfovConfigurations = new IntegerParameter(ControllerContext.System, contextKey, 391, "IfovConfigurations", null, 0, 2, 0, getParameter, setParameter),
                this.IfovMaximumTime = new IntegerParameter(ControllerContext.System, contextKey, 393, "IfovMaximumTime", "time milliseconds", 250, 500, 10, getParameter, setParameter),
            }).AsReadOnly();
        }
    }
}
