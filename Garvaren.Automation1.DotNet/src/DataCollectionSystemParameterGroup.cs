using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Collects information on motion parameters.
    /// </summary>
    public sealed class DataCollectionSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "DataCollection";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// The number of distinct data items collected by each event.
        /// </summary>
        public IntegerParameter DataCollectionItems { get; }

        /// <summary>
        /// The number of data points returned to each data collection buffer when read with the DataCollectionPointsRead command.
        /// </summary>
        public IntegerParameter DataCollectionPoints { get; }

        /// <summary>
        /// Both parameters use the System context. The integers 76 and 75 are the controller IDs
        /// for items and points.
        /// </summary>
        internal DataCollectionSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // The property and list entry share one instance per parameter. Reordering the entries
            // changes only the order of AllParameters.
            var allParameters = new List<Parameter>(new Parameter[]
            {
                this.DataCollectionItems = new IntegerParameter(ControllerContext.System, contextKey, 76, "DataCollectionItems", "#items", 46, 65535, 0, getParameter, setParameter),
                this.DataCollectionPoints = new IntegerParameter(ControllerContext.System, contextKey, 75, "DataCollectionPoints", "points", 70000, null, 100, getParameter, setParameter),
            });

            this.AllParameters = allParameters.AsReadOnly();
        }
    }
}
