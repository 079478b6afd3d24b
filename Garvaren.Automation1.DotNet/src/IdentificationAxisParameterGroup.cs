using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Descriptive parameters for an axis.
    /// </summary>
    public sealed class IdentificationAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "Identification";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Current name of the axis.
        /// </summary>
        public StringParameter AxisName {get;}

        /// <summary>
        /// The context key indexes ParameterConstants.DefaultAxisNames. A key outside that array's
        /// bounds throws during construction, so no group is created for it.
        /// </summary>
        internal IdentificationAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // AxisName uses ID 0 in the Axis context. The default-name entry for this axis fills
            // the unit label slot.
            this.AllParameters = new List<Parameter>(new Parameter[]
            {
                this.AxisName = new StringParameter(ControllerContext.Axis, contextKey, 0, "AxisName", ParameterConstants.DefaultAxisNames[contextKey], "", getParameter, setParameter),
            }).AsReadOnly();
        }
    }
}
