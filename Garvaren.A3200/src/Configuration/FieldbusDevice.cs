using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    /// Represents an individual Fieldbus device (e.g. Profibus, Devicenet, 
    /// Industrialethernet, CanOpen) in machine configuration.
    /// </summary>
    public class FieldbusDevice
    {
        /// <summary>
        /// Upper limit on configuration paths per device. It is taken from the struct's own path
        /// array so a device never holds more paths than Commit can write.
        /// </summary>
        internal static readonly Int32 ConfigPathCount;
        /// <summary>
        /// Initializes static members of the FieldbusDevice class.
        /// </summary>
        static FieldbusDevice()
        {
            var tempStruct = new _HILSCHER_DEVICE_ENTRY();
            ConfigPathCount = tempStruct.szConfigFilePath.Length;
        }

        private Int32 pciDeviceIndex;
        private Int32 pciVendorIdentifier;
        private Int32 pciDeviceIdentifier;
        private Int32 connectionIdentifier;
        private String[] configurationFilePaths;
        private FieldbusType kind;

        /// <summary>
        /// Creates an instance of the FieldbusDevice class with all parameters set.
        /// </summary>
        public FieldbusDevice(Int32 connectionIdentifier, Int32 pciDeviceIndex, Int32 vendorIdentifier, Int32 deviceIdentifier, FieldbusType kind, String[] configurationFilePaths)
        {
            // Every argument is validated before any field is used. An invalid value throws, and
            // no partially built device is returned.
            this.connectionIdentifier = FieldbusDevice.validateConnectionIdentifier(connectionIdentifier, "connectionIdentifier");
            this.pciDeviceIndex = FieldbusDevice.validatePciDeviceIndex(pciDeviceIndex, "pciDeviceIndex");
            this.pciVendorIdentifier = FieldbusDevice.validatePciVendorIdentifier(vendorIdentifier, "vendorIdentifier");
            this.pciDeviceIdentifier = FieldbusDevice.validatePciDeviceIdentifier(deviceIdentifier, "deviceIdentifier");
            this.kind = FieldbusDevice.validateKind(kind, "kind");
            this.configurationFilePaths = FieldbusDevice.validateConfigurationFilePaths(configurationFilePaths, "configurationFilePaths");
        }

        private static Int32 validatePciDeviceIndex(Int32 value, String valueName)
        {
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException(valueName);
            }
            return value;
        }
        /// <summary>
        /// Gets or sets the pci device index of the fieldbus device being configured.  The default value is 0.
        /// </summary>
        public Int32 PciIDeviceIndex
        {
            get
            {
                return pciDeviceIndex;
            }
            set
            {
                pciDeviceIndex = FieldbusDevice.validatePciDeviceIndex(value, "value");
                // Each setter raises ComponentChanged even when the new value equals the old one.
                this.notifyChange();
            }
        }

        /// <summary>
        /// Vendor and device identifiers accept any value, including negative ones.
        /// </summary>
        private static Int32 validatePciVendorIdentifier(Int32 value, String valueName)
        {
            return value;
        }
        /// <summary>
        /// Gets or sets the PCI vendor ID of the fieldbus device being configured.
        /// </summary>
        public Int32 PciVendorIdentifier
        {
            get
            {
                return pciVendorIdentifier;
            }
            set
            {
                pciVendorIdentifier = FieldbusDevice.validatePciVendorIdentifier(value, "value");
                this.notifyChange();
            }
        }

        private static Int32 validatePciDeviceIdentifier(Int32 value, String valueName)
        {
            return value;
        }
        /// <summary>
        /// Gets or sets the PCI device ID of the fieldbus device being configured.
        /// </summary>
        public Int32 PciDeviceIdentifier
        {
            get
            {
                return pciDeviceIdentifier;
            }
            set
            {
                pciDeviceIdentifier = FieldbusDevice.validatePciDeviceIdentifier(value, "value");
                this.notifyChange();
            }
        }

        private static Int32 validateConnectionIdentifier(Int32 value, String valueName)
        {
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException(valueName);
            }
            return value;
        }
        /// <summary>
        /// Gets or sets the connection ID. Must be nonnegative and unique to the system.
        /// </summary>
        public Int32 ConnectionIdentifier
        {
            get
            {
                return connectionIdentifier;
            }
            set
            {
                // Uniqueness within a collection is not checked here. A collection finds the
                // device under the new identifier on its next lookup.
                connectionIdentifier = FieldbusDevice.validateConnectionIdentifier(value, "value");
                this.notifyChange();
            }
        }

        private static String validateConfigurationFilePath(String value, String valueName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(valueName);
            }
            return value;
        }
        private static String[] validateConfigurationFilePaths(String[] value, String valueName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(valueName);
            }
            // Between one and ConfigPathCount paths are accepted; an empty array throws
            // ArgumentException.
            if (value.Length == 0 || value.Length > FieldbusDevice.ConfigPathCount)
            {
                throw new ArgumentException(valueName);
            }
            // The result is a new array, so later edits to the caller's array cannot change the
            // stored paths.
            string[] result = new string[value.Length];
            for (int pathInd = 0; pathInd < value.Length; pathInd++)
            {
                if (value[pathInd] == null)
                {
                    throw new ArgumentException(valueName);
                }
                // An empty string is kept as an empty slot. Any other path is made absolute
                // against the current working directory, and Path.GetFullPath throws for paths it
                // cannot resolve.
                result[pathInd] = String.IsNullOrEmpty(value[pathInd]) ? String.Empty : System.IO.Path.GetFullPath(value[pathInd]);
            }
            return result;
        }
        /// <summary>
        /// Gets or sets the configuration file paths. A config file can be a Global, Board or Device configuration file. 
        /// Paths are validated and updated to be fully qualified paths if necessary.
        /// </summary>
        public String[] ConfigurationFilePaths
        {
            get
            {
                // Returns a copy so that writing into the returned array bypasses neither
                // validation nor the change event.
                var result = new String[configurationFilePaths.Length];
                Array.Copy(configurationFilePaths, result, configurationFilePaths.Length);
                return result;
            }
            set
            {
                this.configurationFilePaths = FieldbusDevice.validateConfigurationFilePaths(value, "value");
                this.notifyChange();
            }
        }

        private static FieldbusType validateKind(FieldbusType value, String valueName)
        {
            return value;
        }
        /// <summary>
        /// Gets or sets the device type. Used to determine which interface the wrapper library should use to configure the card.
        /// </summary>
        public FieldbusType Kind
        {
            get
            {
                return kind;
            }
            set
            {
                kind = FieldbusDevice.validateKind(value, "value");
                this.notifyChange();
            }
        }

        /// <summary>
        /// Returns the hash code for this fieldbusdevice.
        /// </summary>
        public override int GetHashCode()
        {
            // Summing into Int64 avoids overflow. Int64.GetHashCode then folds the high and low
            // halves together, for example a sum of 0x100000005 gives 5 ^ 1 = 4. The hash reads
            // mutable fields, so a device must not be changed while it is a key in a hashed
            // collection.
            Int64 combinedConfigPaths = 0;
            foreach (String configPath in this.configurationFilePaths)
            {
                combinedConfigPaths += configPath.GetHashCode();
            }
            Int64 combinedValues = (Int64)this.ConnectionIdentifier.GetHashCode() + this.PciDeviceIdentifier.GetHashCode() +
                this.PciVendorIdentifier.GetHashCode() + this.PciIDeviceIndex.GetHashCode() + combinedConfigPaths +
                this.Kind.GetHashCode();
            return combinedValues.GetHashCode();
        }
        /// <summary>
        /// Returns a boolean indicating equality or inequality with the input parameter.
        /// </summary>
        public override bool Equals(object obj)
        {
            FieldbusDevice compareItem = obj as FieldbusDevice;
            if (compareItem == null)
            {
                return false;
            }
            // Paths are compared in order with ordinal, case-sensitive string equality; they were
            // already made absolute when stored.
            if (this.ConfigurationFilePaths.Length != compareItem.configurationFilePaths.Length)
            {
                return false;
            }
            for (int configInd = 0; configInd < this.ConfigurationFilePaths.Length; configInd++)
            {
                if (!this.ConfigurationFilePaths[configInd].Equals(compareItem.ConfigurationFilePaths[configInd]))
                {
                    return false;
                }
            }
            return this.ConnectionIdentifier == compareItem.ConnectionIdentifier && this.PciDeviceIdentifier == compareItem.PciDeviceIdentifier &&
                this.PciVendorIdentifier == compareItem.PciVendorIdentifier && this.PciIDeviceIndex == compareItem.PciIDeviceIndex &&
                this.Kind == compareItem.Kind;
        }

        private void notifyChange()
        {
            var temp = this.ComponentChanged;
            if (temp != null)
            {
                temp(this, new MachineConfigurationComponentChangedEventArgs());
            }
        }

        /// <summary>
        /// Internal so that only this assembly, such as FieldbusDeviceCollection, can subscribe.
        /// </summary>
        internal event EventHandler<MachineConfigurationComponentChangedEventArgs> ComponentChanged;
    }
}
