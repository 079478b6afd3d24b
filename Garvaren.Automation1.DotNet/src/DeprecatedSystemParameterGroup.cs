using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A group of deprecated parameter settings.
    /// </summary>
    public sealed class DeprecatedSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "Deprecated";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// This group holds no parameters, and the context key and accessors are accepted but never
        /// used. AllParameters is an empty list, never null.
        /// </summary>
        internal DeprecatedSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            this.AllParameters = new List<Parameter>().AsReadOnly();
        }
    }
}
