/*
 * Holds the four calibration file paths of a machine configuration. The constructor reads each one
 * through a handle opened on the given path. The properties edit an in-memory dictionary and raise
 * ComponentChanged through set, and Commit writes every path back through a handle the caller
 * supplies. The static item list decides which files are read and written, and in what order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    /// The calibration files named in the machine configuration.
    /// </summary>
    public class CalibrationConfiguration : IMachineConfigurationComponent
    {
        /// <summary>
        /// Both the constructor and Commit loop over this array, so it alone decides which items
        /// the dictionary holds.
        /// </summary>
        private static readonly ConfigurationItem[] calibrationFiles =
        {
            ConfigurationItem.CalibrationFile1D,
            ConfigurationItem.CalibrationFile2D,
            ConfigurationItem.CalibrationFileGalvo2D,
            ConfigurationItem.CalibrationFileGalvoPowerCorrection,
        };

        /// <summary>
        /// The constructor fills this with one entry per listed item. The getters index it directly
        /// and would throw KeyNotFoundException for an item the constructor did not read.
        /// </summary>
        private readonly Dictionary<ConfigurationItem, string> files = new Dictionary<ConfigurationItem, string>();
        private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

        internal CalibrationConfiguration(string machiConfPath)
        {
            using (MachineConfigurationHandle handle = MachineConfigurationInternalUtilities.Open(machiConfPath))
            {
                foreach (ConfigurationItem item in calibrationFiles)
                {
                    // A fresh buffer for each item; its capacity is passed as the most the native
                    // call may write.
                    StringBuilder buffer = new StringBuilder(260);
                    // The item is passed as its integer value to select the file. An error throws
                    // and aborts the constructor.
                    ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfCalFileGet(handle.Value, (int)item, buffer, buffer.Capacity));
                    this.files[item] = buffer.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the path of the 1D calibration file.
        /// </summary>
        public string CalibrationFile1D
        {
            get { return this.files[ConfigurationItem.CalibrationFile1D]; }
            set { this.set(ConfigurationItem.CalibrationFile1D, value); }
        }

        /// <summary>
        /// Gets or sets the path of the 2D calibration file.
        /// </summary>
        public string CalibrationFile2D
        {
            get { return this.files[ConfigurationItem.CalibrationFile2D]; }
            set { this.set(ConfigurationItem.CalibrationFile2D, value); }
        }

        /// <summary>
        /// Gets or sets the path of the galvo 2D calibration file.
        /// </summary>
        public string CalibrationFileGalvo2D
        {
            get { return this.files[ConfigurationItem.CalibrationFileGalvo2D]; }
            set { this.set(ConfigurationItem.CalibrationFileGalvo2D, value); }
        }

        /// <summary>
        /// Gets or sets the path of the galvo power correction file.
        /// </summary>
        public string CalibrationFileGalvoPowerCorrection
        {
            get { return this.files[ConfigurationItem.CalibrationFileGalvoPowerCorrection]; }
            set { this.set(ConfigurationItem.CalibrationFileGalvoPowerCorrection, value); }
        }

        private void set(ConfigurationItem item, string value)
        {
            // Stored before handlers run, so a handler that reads the property sees the new path.
            // Raised even when the value is unchanged.
            this.files[item] = value;
            EventHandler<MachineConfigurationComponentChangedEventArgs> handler = this.componentChanged;
            if (handler != null)
            {
                handler(this, new MachineConfigurationComponentChangedEventArgs());
            }
        }

        void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
        {
            foreach (ConfigurationItem item in calibrationFiles)
            {
                // Every file is written on each commit, in array order. An error throws at that
                // item, after the earlier items were already sent.
                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfCalFileSet(handle.Value, (int)item, this.files[item]));
            }
        }

        event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
        {
            add { this.componentChanged += value; }
            remove { this.componentChanged -= value; }
        }
    }
}
