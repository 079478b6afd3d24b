namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of thermocompensations errors.
    /// </summary>
    internal enum ThermoCompErrorErrorLocation
    {
        /// <summary>
        /// Must stop thermocompensation before commanded reset.
        /// </summary>
        ThermoInvalidReset = 1,

        /// <summary>
        /// Invalid thermocompensation mode.
        /// </summary>
        ThermoInvalidMode = 2,

        /// <summary>
        /// Invalid thermocompensation temperature configuration command.
        /// </summary>
        ThermoTemperatureConfig = 3,

        /// <summary>
        /// Invalid thermocompensation update interval.
        /// </summary>
        ThermoInvalidUpdateInterval = 4,

        /// <summary>
        /// Thermocompensation configuration error.
        /// </summary>
        ThermoConfigError = 5,

        /// <summary>
        /// Invalid thermocompensation analog input channel.
        /// </summary>
        ThermoInvalidAnalogChannel = 6,

        /// <summary>
        /// Thermocompensation must be on to retrieve thermocompensation errors.
        /// </summary>
        ThermoCompIsOff = 7,
    }
}
