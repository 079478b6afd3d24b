namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Contains all parameters in the 'Identification' group for a task.
    /// </summary>    
    public sealed class IdentificationTaskParameterGroup : ParameterGroup
    {
        /// <summary>
        /// Builds the 'Identification' group for one task. The contextKey also indexes
        /// ParameterConstants.DefaultTaskNames. A key at or past the end of that collection throws
        /// while the group is being built, before anything is assigned.
        /// </summary>
        internal IdentificationTaskParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // Each task gets its own default name, looked up by its key, instead of one shared
            // default. The empty string is passed in the same second string place that holds "" in
            // the axis UnitsName entry.
            this.AllParameters = new List<Parameter>
                {
                    new StringParameter(ControllerContext.Task, contextKey, 1,  "TaskName",  ParameterConstants.DefaultTaskNames[contextKey], "" , getParameter, setParameter),
                }.AsReadOnly();

            // Index 0 must stay the TaskName entry. Placing another parameter ahead of it would
            // break this cast, or would bind TaskName to the wrong string parameter.
            this.TaskName = (StringParameter)this.AllParameters[0];
        }

        /// <summary>
        /// Defines the group the parameters belong to.
        /// </summary>
        public override string GroupName => "Identification";

        /// <summary>
        /// A list of all parameters in this group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// TaskName names your task.
        /// </summary>
        /// <remarks>
        /// Controller parameter #1.
        /// </remarks>
        public StringParameter TaskName { get; }
    }

    /// <summary>
    /// Contains all parameters in the 'Deprecated' group for a task.
    /// </summary>    
    public sealed class DeprecatedTaskParameterGroup : ParameterGroup
    {
        /// <summary>
        /// This constructor takes the same arguments as the other task groups so it can be built
        /// the same way. It uses none of them.
        /// </summary>
        internal DeprecatedTaskParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // The group is empty but never null, so loops over every group's AllParameters work
            // without a check.
            this.AllParameters = new List<Parameter>().AsReadOnly();
        }

        /// <summary>
        /// Defines the group the parameters belong to.
        /// </summary>
        public override string GroupName => "Deprecated";

        /// <summary>
        /// A list of all parameters in this group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }
    }
}
