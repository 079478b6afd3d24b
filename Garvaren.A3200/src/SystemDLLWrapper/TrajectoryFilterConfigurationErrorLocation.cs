namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of conifguration message errors.
    /// </summary>
    internal enum TrajectoryFilterConfigurationErrorLocation
    {
        /// <summary>
        /// No filters are available to configure for trajectory delay.
        /// </summary>
        TooManyTrajectoryDelayFiltersRequested = 1,
    }
}
