namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Represents a list of parameters needed to convert units to/from the default units.
    /// </summary>
    internal sealed class ControllerUnitsParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerUnitsParameters"/> class.
        /// </summary>
        /// <param name="axisParameters">The parameters corresponding to each axis.</param>
        /// <param name="systemParameters">The parameters corresponding to the system.</param>
        internal ControllerUnitsParameters(AxisParametersForUnits axisParameters, SystemParametersForUnits systemParameters)
        {
            // Both parts are stored as given with no null check; conversions fail later if either
            // is missing.
            this.Axes = axisParameters;
            this.System = systemParameters;
        }

        /// <summary>
        /// Gets the parameters corresponding to each axis.
        /// </summary>
        internal AxisParametersForUnits Axes { get; }

        /// <summary>
        /// Gets the parameters corresponding to the system.
        /// </summary>
        internal SystemParametersForUnits System { get; }
    }
}
