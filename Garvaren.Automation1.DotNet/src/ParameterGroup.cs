using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Represents a grouping of SMC parameters.
    /// </summary>
    public abstract class ParameterGroup
    {
        /// <summary>
        /// The name of the parameter group.
        /// </summary>
        public abstract string GroupName { get; }

        /// <summary>
        /// All parameters in this group.
        /// </summary>
        public abstract IReadOnlyList<Parameter> AllParameters { get; }
    }
}
