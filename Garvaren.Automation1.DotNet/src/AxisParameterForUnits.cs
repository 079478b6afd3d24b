namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class represents all of the parameters required for an axis to convert it status item results or data acquisition results to different units.
    /// </summary>
    internal sealed class AxisParameterForUnits
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AxisParameterForUnits"/> class.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="countsPerUnit">The conversion from the counts to the primary units.</param>
        /// <param name="reverseMotionDirection">The direction axis is configured to move.</param>
        /// <param name="axisType">The axis type.</param>
        /// <param name="unitsName">The primary units name.</param>
        internal AxisParameterForUnits(int axisIndex, double countsPerUnit, int reverseMotionDirection, int axisType, string unitsName)
        {
            // The index is the dictionary key in AxisParametersForUnits and must be unique per
            // collection.
            this.AxisIndex = axisIndex;
            this.CountsPerUnit = countsPerUnit;
            // Only the value 1 is treated as reversed; any other value leaves the direction
            // unchanged.
            this.ReverseMotionDirection = reverseMotionDirection;
            // Only the value 1 changes behaviour: secondary units are then ignored and the primary
            // name is used.
            this.AxisType = axisType;
            this.UnitsName = unitsName;
        }

        /// <summary>
        /// Gets the index of the axis.
        /// </summary>
        /// <value>
        /// The index of the axis.
        /// </value>
        internal int AxisIndex { get; }

        /// <summary>
        /// Gets the conversion from the counts to the primary units.
        /// </summary>
        internal double CountsPerUnit { get; }

        /// <summary>
        /// Gets the direction axis is configured to move.
        /// </summary>
        internal int ReverseMotionDirection { get; }

        /// <summary>
        /// Gets the axis type.
        /// </summary>
        internal int AxisType { get; }

        /// <summary>
        /// Gets the primary units name.
        /// </summary>
        internal string UnitsName { get; }
    }
}
