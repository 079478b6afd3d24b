using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class represents the configuration for collecting controller-wide data.
    /// </summary>
    public sealed class SystemDataCollectionConfiguration
    {
        /// <summary>
        /// A list of signals that contains all the controller-wide data collection information.
        /// </summary>
        internal HashSet<Tuple<SystemDataSignal, int>> Configuration { get; } = new HashSet<Tuple<SystemDataSignal, int>>();

        /// <summary>
        /// Only code inside this library can create an instance.
        /// </summary>
        internal SystemDataCollectionConfiguration() { }

        /// <summary>
        /// Returns the count of the system signals.
        /// </summary>
        public int Count => Configuration.Count;

        /// <summary>
        /// Appends all the signals of the specified configuration to the end of the current instance.
        /// </summary>
        /// <param name="otherSystemDataCollectionConfiguration">Configuration containing signals to append the current instance.</param>
        public void AddFrom(SystemDataCollectionConfiguration otherSystemDataCollectionConfiguration)
        {
            if (otherSystemDataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(otherSystemDataCollectionConfiguration));
            }
            // UnionWith skips pairs already present, so merging a configuration that shares
            // signals leaves Count lower than the sum of both counts.
            Configuration.UnionWith(otherSystemDataCollectionConfiguration.Configuration);
        }

        /// <summary>
        /// Appends a controller-wide data collection signal to the end of the configuration.
        /// </summary>
        /// <param name="systemDataSignal">The signal to add to the configuration.</param>
        public void Add(SystemDataSignal systemDataSignal)
        {
            // Passes the shared default argument, so a later lookup without an argument finds this
            // same entry.
            Add(systemDataSignal, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Appends a controller-wide data collection signal to the end of the configuration.
        /// </summary>
        /// <param name="systemDataSignal">The signal to add to the configuration.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        public void Add(SystemDataSignal systemDataSignal, int argument)
        {
            // A signal paired with different arguments is stored as separate entries, while an
            // exact repeat of a pair is ignored.
            Configuration.Add(Tuple.Create(systemDataSignal, argument));
        }

        /// <summary>
        /// Removes the one-element signal from the current instance.
        /// </summary>
        /// <param name="systemDataSignal">The signal to remove the configuration.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(SystemDataSignal systemDataSignal)
        {
            // Matches only the entry added with the default argument; entries added with an
            // explicit argument remain.
            return Remove(systemDataSignal, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Removes the two-element signal from the current instance.
        /// </summary>
        /// <param name="systemDataSignal">The signal to remove the configuration.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(SystemDataSignal systemDataSignal, int argument)
        {
            // Removal needs the exact signal and argument pair that was added.
            return Configuration.Remove(Tuple.Create(systemDataSignal, argument));
        }

        /// <summary>
        /// Removes all elements from the data collection configuration.
        /// </summary>
        public void Clear()
        {
            Configuration.Clear();
        }
    }
}
