using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class represents the configuration for collecting data on a specific axis.
    /// </summary>
    public sealed class AxisDataCollectionConfiguration
    {
        /// <summary>
        /// A list of tuples that contains the axis data collection information. The tuple is in the form of 
        /// (axishSignal, axisInput, argument).
        /// </summary>
        internal HashSet<Tuple<AxisDataSignal, AxisInput, int>> Configuration { get; } = new HashSet<Tuple<AxisDataSignal, AxisInput, int>>();

        /// <summary>
        /// Only code inside this library can create an instance, so every configuration a caller
        /// holds is built and handed out by the library.
        /// </summary>
        internal AxisDataCollectionConfiguration() { }

        /// <summary>
        /// Returns the count of the axis signals.
        /// </summary>
        public int Count => Configuration.Count;

        /// <summary>
        /// Appends all the signals of the specified configuration to the end of the current instance.
        /// </summary>
        /// <param name="otherAxisDataCollectionConfiguration">Configuration containing signals to append the current instance.</param>
        public void AddFrom(AxisDataCollectionConfiguration otherAxisDataCollectionConfiguration)
        {
            if (otherAxisDataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(otherAxisDataCollectionConfiguration));
            }
            // UnionWith skips tuples already present, so merging a configuration that shares
            // signals leaves Count lower than the sum of both counts; merging an instance into
            // itself changes nothing.
            Configuration.UnionWith(otherAxisDataCollectionConfiguration.Configuration);
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisIndex">The axis index associated with the data signal.</param>
        public void Add(AxisDataSignal axisDataSignal, int axisIndex)
        {
            // Passes the shared default argument, so a later Remove or results lookup without an
            // argument finds this same entry.
            Add(axisDataSignal, axisIndex, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisIndex">The axis index associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        public void Add(AxisDataSignal axisDataSignal, int axisIndex, int argument)
        {
            // The set compares tuples by value, so adding the same signal, axis and argument a
            // second time is ignored and Count stays the same.
            Configuration.Add(Tuple.Create(axisDataSignal, AxisInput.FromAxisIndex(axisIndex), argument));
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisName">The axis name associated with the data signal.</param>
        public void Add(AxisDataSignal axisDataSignal, string axisName)
        {
            // Empty names are rejected along with null, but both cases throw
            // ArgumentNullException.
            if (string.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException(nameof(axisName));
            }

            Add(axisDataSignal, axisName, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisName">The axis name associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        public void Add(AxisDataSignal axisDataSignal, string axisName, int argument)
        {
            if (string.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException(nameof(axisName));
            }

            // An axis given by name and the same axis given by index produce different AxisInput
            // values here, so they may be stored as two separate entries.
            Configuration.Add(Tuple.Create(axisDataSignal, AxisInput.FromAxisName(axisName), argument));
        }

        /// <summary>
        /// Removes the two-element signal from the axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisIndex">The axis index associated with the data signal.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(AxisDataSignal axisDataSignal, int axisIndex)
        {
            // Matches only entries added with the default argument; an entry added with an
            // explicit argument stays in the set.
            return Remove(axisDataSignal, axisIndex, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Removes the three-element signal from the axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisIndex">The axis index associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(AxisDataSignal axisDataSignal, int axisIndex, int argument)
        {
            // Removal needs an exact match on all three parts, so the argument must be the one
            // used in Add.
            return Configuration.Remove(Tuple.Create(axisDataSignal, AxisInput.FromAxisIndex(axisIndex), argument));
        }

        /// <summary>
        /// Removes the two-element signal from the axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisName">The axis name associated with the data signal.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(AxisDataSignal axisDataSignal, string axisName)
        {
            if (string.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException(nameof(axisName));
            }

            return Remove(axisDataSignal, axisName, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Removes the three-element signal from the axis configuration.
        /// </summary>
        /// <param name="axisDataSignal">The axis data signal to configure.</param>
        /// <param name="axisName">The axis name associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(AxisDataSignal axisDataSignal, string axisName, int argument)
        {
            if (string.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException(nameof(axisName));
            }

            // A name-based entry is removed only by the name-based overloads; passing the
            // equivalent index may not match it.
            return Configuration.Remove(Tuple.Create(axisDataSignal, AxisInput.FromAxisName(axisName), argument));
        }

        /// <summary>
        /// Removes all elements from the data collection configuration.
        /// </summary>
        public void Clear()
        {
            // Clears only this configuration; sets that were merged into it earlier through
            // AddFrom keep their own entries.
            Configuration.Clear();
        }
    }
}
