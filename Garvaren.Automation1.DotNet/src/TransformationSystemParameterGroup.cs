using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Parameters pertaining to transformations.
    /// </summary>
    public sealed class TransformationSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "Transformation";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Used to select if transformations should all be enabled at once when one transformation is enabled, or selected individually.
        /// </summary>
        public IntegerParameter TransformationEnableMode { get; }
        
        /// <summary>
        /// Select the execution order of active transforms.
        /// </summary>
        public IntegerParameter TransformationExecutionOrder { get; }

        /// <summary>
        /// IDs 492 and 551 identify the two transformation settings. Both take the numeric
        /// arguments 0, 1 and 0.
        /// </summary>
        internal TransformationSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // Each property is assigned in the initializer, so the properties and the list entries
            // match.
            this.AllParameters = new List<Parameter>(new Parameter[]
            {
                this.TransformationEnableMode = new IntegerParameter(ControllerContext.System, contextKey, 492, "TransformationEnableMode", null, 0, 1, 0, getParameter, setParameter),
                this.TransformationExecutionOrder = new IntegerParameter(ControllerContext.System, contextKey, 551, "TransformationExecutionOrder", null, 0, 1, 0, getParameter, setParameter)
            }).AsReadOnly();
        }
    }
}
