using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Data collection configuration.
    /// </summary>
    public sealed class DataCollectionConfiguration
    {
        /// <summary>
        /// Period is in milliseconds per point, the reciprocal of the frequency; 5 kHz gives 0.2.
        /// </summary>
        private static readonly Dictionary<DataCollectionFrequency, double> frequencyToPeriod = new Dictionary<DataCollectionFrequency, double>()
        {
            { DataCollectionFrequency.Frequency1kHz, 1.0 },
            { DataCollectionFrequency.Frequency5kHz, 0.2 },
            { DataCollectionFrequency.Frequency10kHz, 0.1 },
            { DataCollectionFrequency.Frequency20kHz, 0.05 },
            { DataCollectionFrequency.Frequency100kHz, 0.01 },
            { DataCollectionFrequency.Frequency200kHz, 0.005 },
        };

        /// <summary>
        /// Creates an instance of the <see cref="DataCollectionConfiguration"/> class.
        /// </summary>
        /// <param name="numberOfPointsToCollect">The number of points that will be collected with this <see cref="DataCollectionConfiguration"/>.</param>
        /// <param name="period">The time between data points.</param>
        public DataCollectionConfiguration(int numberOfPointsToCollect, double period)
        {
            if (numberOfPointsToCollect <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(numberOfPointsToCollect), "The number of points to collect must be greater than zero.");
            }

            // The period must be positive because continuous collection divides 1000 by it to size
            // its extra buffer.
            if (period <= 0.0)
            {
                throw new ArgumentOutOfRangeException(nameof(period), $"The data collection period must be greater than zero.");
            }

            this.NumberOfPointsToCollect = numberOfPointsToCollect;
            this.Period = period;
        }

        /// <summary>
        /// Creates an instance of the <see cref="DataCollectionConfiguration"/> class.
        /// </summary>
        /// <param name="numberOfPointsToCollect">The number of points that will be collected with this <see cref="DataCollectionConfiguration"/>.</param>
        /// <param name="dataCollectionFrequency">The frequency of data points.</param>
        public DataCollectionConfiguration(int numberOfPointsToCollect, DataCollectionFrequency dataCollectionFrequency)
        {
            if (numberOfPointsToCollect <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(numberOfPointsToCollect), "The number of points to collect must be greater than zero.");
            }

            // Zero is rejected with its own message before the table lookup, which also rejects
            // any other value not listed.
            if (dataCollectionFrequency == 0)
            {
                throw new ArgumentException("Data collection frequency is undefined.", nameof(dataCollectionFrequency));
            }

            if (!frequencyToPeriod.ContainsKey(dataCollectionFrequency))
            {
                throw new ArgumentException($"{dataCollectionFrequency} is not a recognized data collection frequency.", nameof(dataCollectionFrequency));
            }

            this.NumberOfPointsToCollect = numberOfPointsToCollect;
            this.Period = frequencyToPeriod[dataCollectionFrequency];
        }

        #region Properties

        /// <summary>
        /// The number of points that will be collected.
        /// </summary>
        public int NumberOfPointsToCollect { get; }

        /// <summary>
        /// Gets the data collection period, which is the amount of time between data points.
        /// </summary>
        public double Period { get; }

        /// <summary>
        /// Gets the number of data signals contained within this data collection configuration.
        /// </summary>
        public int Count => this.Axis.Count + this.Task.Count + this.System.Count + this.IndustrialEthernet.Count;

        /// <summary>
        /// Gets the default argument value for data signals.
        /// </summary>
        public static int DefaultDataSignalArgument { get; } = default;

        /// <summary>
        /// Contains data collection configuration for the axis context.
        /// </summary>
        public AxisDataCollectionConfiguration Axis { get; } = new AxisDataCollectionConfiguration();

        /// <summary>
        /// Contains data collection configuration for the task context.
        /// </summary>
        public TaskDataCollectionConfiguration Task { get; } = new TaskDataCollectionConfiguration();

        /// <summary>
        /// Contains data collection configuration for the system context.
        /// </summary>
        public SystemDataCollectionConfiguration System { get; } = new SystemDataCollectionConfiguration();

        /// <summary>
        /// Contains data collection configuration for a Industrial Ethernet mapped variable.
        /// </summary>
        public IndustrialEthernetDataCollectionConfiguration IndustrialEthernet { get; } = new IndustrialEthernetDataCollectionConfiguration();
        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds the configuration from the specified <paramref name="otherDataCollectionConfiguration"/>.
        /// </summary>
        /// <param name="otherDataCollectionConfiguration">Data collection configuration.</param>
        public void AddFrom(DataCollectionConfiguration otherDataCollectionConfiguration)
        {
            // AddFrom appends each context's signals from the other configuration but keeps this
            // object's point count and period.
            if (otherDataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(otherDataCollectionConfiguration));
            }

            this.Axis.AddFrom(otherDataCollectionConfiguration.Axis);
            this.Task.AddFrom(otherDataCollectionConfiguration.Task);
            this.System.AddFrom(otherDataCollectionConfiguration.System);
            this.IndustrialEthernet.AddFrom(otherDataCollectionConfiguration.IndustrialEthernet);
        }

        /// <summary>
        /// Clears the data collection configuration.
        /// </summary>
        public void Clear()
        {
            this.Axis.Clear();
            this.Task.Clear();
            this.System.Clear();
            this.IndustrialEthernet.Clear();
        }
        #endregion Methods
    }
}
