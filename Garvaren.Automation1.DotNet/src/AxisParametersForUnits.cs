namespace Garvaren.Automation1.DotNet
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// This class represents all of the parameters required for a collection of axes to convert their status item results or data acquisition results to different units.
    /// </summary>
    internal sealed class AxisParametersForUnits
    {
        /// <summary>
        /// The axes parameters.
        /// </summary>
        private readonly IReadOnlyDictionary<int, AxisParameterForUnits> axesParameters;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AxisParametersForUnits"/> class.
        /// </summary>
        /// <param name="axisParameters">The axis parameters.</param>
        internal AxisParametersForUnits(IEnumerable<AxisParameterForUnits> axisParameters)
        {
            // ToDictionary throws if two entries share an axis index, so each axis may appear only
            // once.
            this.axesParameters = new ReadOnlyDictionary<int, AxisParameterForUnits>(axisParameters.ToDictionary(parameter => parameter.AxisIndex, parameter => parameter));
        }

        /// <summary>
        /// Gets the <see cref="AxisParameterForUnits"/> with the specified axis index.
        /// </summary>
        /// <value>The <see cref="AxisParameterForUnits"/> with the specified axis index.</value>
        /// <returns>Returns an <see cref="AxisParameterForUnits"/> object with all relevant parameter for the specified axis index; or <see langword="null" />.</returns>
        internal AxisParameterForUnits this[int axisIndex]
        {
            get
            {
                // A missing axis gives null rather than throwing, so callers fail on first use of
                // the result.
                this.axesParameters.TryGetValue(axisIndex, out var axisParameter);
                return axisParameter;
            }
        }
    }
}
