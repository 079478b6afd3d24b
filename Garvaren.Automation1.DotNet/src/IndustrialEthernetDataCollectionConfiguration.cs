using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class represents the configuration for collecting data about an Industrial Ethernet mapping.
    /// </summary>
    public sealed class IndustrialEthernetDataCollectionConfiguration
    {
        /// <summary>
        /// A pair where Item1 is the Industrial Ethernet mapping, and Item2 is the array index of the mapping.
        /// </summary>
        internal HashSet<Tuple<string, int>> Configuration { get; } = new HashSet<Tuple<string, int>>();

        /// <summary>
        /// Only code inside this library can create an instance.
        /// </summary>
        internal IndustrialEthernetDataCollectionConfiguration() { }

        /// <summary>
        /// Returns the count of the Industrial Ethernet mappings.
        /// </summary>
        public int Count => Configuration.Count;

        /// <summary>
        /// Appends all the signals of the specified configuration to the end of the current instance.
        /// </summary>
        /// <param name="otherIndustrialEthernetDataCollectionConfiguration">Configuration containing signals to append the current instance.</param>
        public void AddFrom(IndustrialEthernetDataCollectionConfiguration otherIndustrialEthernetDataCollectionConfiguration)
        {
            if (otherIndustrialEthernetDataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(otherIndustrialEthernetDataCollectionConfiguration));
            }
            // UnionWith skips pairs already present; entries in the other set were already
            // stripped of '$' when they were added.
            Configuration.UnionWith(otherIndustrialEthernetDataCollectionConfiguration.Configuration);
        }

        /// <summary>
        /// Appends a single Industrial Ethernet mapping to the end of the configuration.
        /// </summary>
        /// <param name="industrialEthernetMappingName">The Industrial Ethernet mapping to append.</param>
        public void Add(string industrialEthernetMappingName)
        {
            // An index of -1 marks a whole mapping rather than one array element, and the results
            // indexer without an index uses the same -1 to find it.
            Add(industrialEthernetMappingName, -1);
        }

        /// <summary>
        /// Appends a single element of an Industrial Ethernet mapping to the end of the configuration.
        /// </summary>
        /// <param name="industrialEthernetMappingArrayName">The Industrial Ethernet mapping array to append.</param>
        /// <param name="industrialEthernetMappingArrayIndex">The index associated with the Industrial Ethernet mapping array.</param>
        public void Add(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex)
        {
            // Add doesn't use '$' sign
            if (industrialEthernetMappingArrayName.StartsWith("$"))
            {
                // The leading '$' is stripped here, so "$name" and "name" end up as the same
                // entry. Only one '$' is removed, and a null name throws NullReferenceException
                // from StartsWith.
                industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.Substring(1);
            }
            // A whole mapping stored with -1 and an element of the same mapping stored with index
            // 0 are separate entries.
            Configuration.Add(Tuple.Create(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex));
        }

        /// <summary>
        /// Removes the specified Industrial Ethernet mapping signal from the configuration.
        /// </summary>
        /// <param name="industrialEthernetMappingName">The Industrial Ethernet mapping to remove.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(string industrialEthernetMappingName)
        {
            // Removes only the whole-mapping entry added with -1; entries added for single array
            // elements remain.
            return Remove(industrialEthernetMappingName, -1);
        }

        /// <summary>
        /// Removes the specified Industrial Ethernet mapping signal from the configuration.
        /// </summary>
        /// <param name="industrialEthernetMappingArrayName">The Industrial Ethernet mapping array to remove.</param>
        /// <param name="industrialEthernetMappingArrayIndex">The index associated with the Industrial Ethernet mapping array.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex)
        {
            // Remove doesn't use '$' sign
            if (industrialEthernetMappingArrayName.StartsWith("$"))
            {
                // The '$' is stripped here in the same way as in Add, so removal matches whichever
                // spelling was used when the entry was added.
                industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.Substring(1);
            }
            return Configuration.Remove(Tuple.Create(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex));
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
