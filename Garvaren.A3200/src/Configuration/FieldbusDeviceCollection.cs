/*
 * Holds a machine configuration's fieldbus devices in memory, keyed by connection identifier, and
 * writes them back on commit. The constructor opens the configuration at the given path, reads
 * each stored native entry through the wrapper and turns it into a FieldbusDevice. Add, Remove and
 * Clear then change only the in-memory set. Every contained device has its change event wired to
 * entryChanged, so an edit to a device and a change in membership both surface as this
 * collection's ComponentChanged event. Commit takes a handle, removes the stored entries and then
 * adds one native entry for each device held here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    /// Represents a collection of Fieldbus devices (e.g. Profibus, Devicenet, 
    /// Industrialethernet, CanOpen) in machine configuration.
    /// </summary>
    public class FieldbusDeviceCollection : IEnumerable<FieldbusDevice>, IMachineConfigurationComponent
    {
        /// <summary>
        /// Implements a Keyed collection that uses the connection identifier as a unique key.
        /// </summary>
        private class FieldbusCollectionInternal : KeyedCollection<Int32, FieldbusDevice>
        {
            /// <summary>
            /// Creates an instance of the FieldbusCollectionInternal class.
            /// </summary>
            public FieldbusCollectionInternal()
                : base(null, -1)
            { }

            /// <summary>
            /// Returns the key for a given FieldbusDevice.
            /// </summary>
            /// <param name="item">Item.</param>
            /// <returns></returns>
            protected override int GetKeyForItem(FieldbusDevice item)
            {
                // A null item has no key, so it is rejected here rather than failing later inside
                // the keyed collection.
                if (item == null)
                {
                    throw new ArgumentNullException("item");
                }

                // The key is read live from the device, so a later change to its
                // ConnectionIdentifier also changes which key finds it.
                return item.ConnectionIdentifier;
            }
        }

        /// <summary>
        /// The base constructor gets a null comparer and a dictionary threshold of -1, so no lookup
        /// dictionary is ever built. Each lookup by key therefore scans the items and calls
        /// GetKeyForItem on each one. Adding a device whose identifier is already present throws
        /// ArgumentException.
        /// </summary>
        private readonly FieldbusCollectionInternal devices = new FieldbusCollectionInternal();
        /// <summary>
        /// Kept from construction and not read again by the code below.
        /// </summary>
        private readonly String machiConfPath;
        private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

        /// <summary>
        /// Devices loaded here are subscribed without raising a change, so a freshly loaded
        /// collection starts with no pending change.
        /// </summary>
        internal FieldbusDeviceCollection(String machiConfPath)
        {
            this.machiConfPath = machiConfPath;
            using (var mconf = MachineConfigurationInternalUtilities.Open(machiConfPath))
            {
                // Entries are read by index from 0 to count - 1. Any entry that FieldbusDevice
                // rejects, such as one with no configuration files, throws and stops the load.
                int count = FieldbusDeviceCollection.getCount(mconf);
                for (int entryInd = 0; entryInd < count; entryInd++)
                {
                    var entry = FieldbusDeviceCollection.getEntry(mconf, entryInd);
                    devices.Add(entry);
                    // Subscribing keeps this collection informed of edits made through the
                    // device's own setters.
                    entry.ComponentChanged += entryChanged;
                }
            }
        }

        /// <summary>
        /// Gets the fieldbus entry with the specified connection identifier. Throws ArgumentException if the identifier is not valid.
        /// </summary>
        public FieldbusDevice this[Int32 connectionIdentifer]
        {
            get
            {
                // Lookup goes through the keyed collection, so an identifier that no device holds
                // throws instead of returning null.
                return this.devices[connectionIdentifer];
            }
        }
        /// <summary>
        /// Gets the number of Fieldbus entries in the collection.
        /// </summary>
        public Int32 Count
        {
            get { return devices.Count; }
        }
        /// <summary>
        /// Adds a set of Fieldbus configuration parameters to the existing collection.
        /// </summary>
        public void Add(FieldbusDevice item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            // Adding comes before subscribing, so a duplicate identifier throws before any handler
            // is attached or any change is reported.
            this.devices.Add(item);
            item.ComponentChanged += entryChanged;
            this.notifyChange();
        }
        /// <summary>
        /// Removes the specified Fieldbus entry from the collection. Returns true if the entry was successfully removed.
        /// </summary>
        public Boolean Remove(int connectionIdentifier)
        {
            // Both Remove overloads match by connection identifier. The overload taking a device
            // therefore removes whichever stored device has that identifier, even if it is a
            // different instance.
            bool result = false;
            if (this.devices.Contains(connectionIdentifier))
            {
                FieldbusDevice targetItem = this.devices[connectionIdentifier];
                // Unsubscribing before removal stops edits to the detached device from still
                // reporting this collection as changed.
                targetItem.ComponentChanged -= entryChanged;
                this.devices.Remove(targetItem);
                result = true;
            }
            // The change notification is raised whether or not a device was found.
            this.notifyChange();
            return result;
        }
        /// <summary>
        /// Removes the specified Fieldbus entry from the collection. Returns true if the entry was successfully removed.
        /// </summary>
        public Boolean Remove(FieldbusDevice item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            bool result = false;
            if (devices.Contains(item.ConnectionIdentifier))
            {
                FieldbusDevice targetItem = this.devices[item.ConnectionIdentifier];
                targetItem.ComponentChanged -= entryChanged;
                this.devices.Remove(targetItem);
                result = true;
            }
            this.notifyChange();
            return result;
        }
        /// <summary>
        /// Removes all Fieldbus entries from the collection.
        /// </summary>
        public void Clear()
        {
            // Every handler is detached first, because Clear on the keyed collection drops the
            // items without touching their events.
            foreach (FieldbusDevice item in this.devices)
            {
                item.ComponentChanged -= entryChanged;
            }
            devices.Clear();
            // Clearing reports one change in total, not one change per device.
            notifyChange();
        }
        /// <summary>
        /// Gets the enumerator for the collection.
        /// </summary>
        public IEnumerator<FieldbusDevice> GetEnumerator()
        {
            return this.devices.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
        {
            if (handle == null)
            {
                throw new ArgumentNullException("handle");
            }
            // The count comes from the stored configuration, not from this collection. Index 0 is
            // removed once for each stored entry, so the stored list is emptied before the
            // in-memory devices are written.
            int count = FieldbusDeviceCollection.getCount(handle);
            for(Int32 entryInd = 0; entryInd < count; entryInd++)
            {
                var hr = Wrapper.UtilMachineConfFieldbusRemoveDevice(handle.Value, 0);
                ExceptionResolver.ResolveThrow(hr);
            }
            // Devices are added in enumeration order, which is the order in which they were loaded
            // or added.
            foreach (FieldbusDevice item in this.devices)
            {
                _HILSCHER_DEVICE_ENTRY structure = FieldbusDeviceCollection.fieldbusObject2Struct(item);
                var hr = Wrapper.UtilMachineConfFieldbusAddDevice(handle.Value, ref structure);
                ExceptionResolver.ResolveThrow(hr);
            }
        }

        /// <summary>
        /// Forwards any device's change as a change of the whole collection. The sender is replaced
        /// by this collection.
        /// </summary>
        private void entryChanged(object sender, MachineConfigurationComponentChangedEventArgs e)
        {
            this.notifyChange();
        }
        private void notifyChange()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null call.
            var temp = componentChanged;
            if (temp != null)
            {
                temp(this, new MachineConfigurationComponentChangedEventArgs());
            }
        }

        event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
        {
            add { this.componentChanged += value; }
            remove { this.componentChanged -= value; }
        }

        /// <summary>
        /// Reads how many fieldbus devices the configuration behind the handle stores. A failing
        /// result code is turned into an exception by ExceptionResolver.
        /// </summary>
        private static Int32 getCount(MachineConfigurationHandle handle)
        {
            if (handle == null)
            {
                throw new ArgumentNullException("handle");
            }
            Int32 count = 0;
            var hr = Wrapper.UtilMachineConfFieldbusGetNumDevices(handle.Value, ref count);
            ExceptionResolver.ResolveThrow(hr);
            return count;
        }
        private static FieldbusDevice getEntry(MachineConfigurationHandle handle, Int32 index)
        {
            if (handle == null)
            {
                throw new ArgumentNullException("handle");
            }
            // Only negative indexes are rejected here. An index past the stored count is left to
            // the wrapper's result code.
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            var output = new _HILSCHER_DEVICE_ENTRY();
            var hr = Wrapper.UtilMachineConfFieldbusGetDevice(handle.Value, index, ref output);
            ExceptionResolver.ResolveThrow(hr);
            return FieldbusDeviceCollection.fieldbusStruct2Object(output);
        }
        private static _HILSCHER_DEVICE_ENTRY fieldbusObject2Struct(FieldbusDevice fieldbusObject)
        {
            if (fieldbusObject == null)
            {
                throw new ArgumentNullException("fieldbusObject");
            }
            var output = new _HILSCHER_DEVICE_ENTRY();
            output.dwPciDeviceId = fieldbusObject.PciDeviceIdentifier;
            output.dwPciDeviceIndex = fieldbusObject.PciIDeviceIndex;
            output.dwPciVendorId = fieldbusObject.PciVendorIdentifier;
            output.dwConnectionId = fieldbusObject.ConnectionIdentifier;
            output.dwConfigurationFileCount = fieldbusObject.ConfigurationFilePaths.Length;
            // The native entry holds a fixed-size path array, so the array is sized to
            // ConfigPathCount rather than to the device's own path count.
            var configPaths = new String[FieldbusDevice.ConfigPathCount];
            for(int pathInd = 0; pathInd < fieldbusObject.ConfigurationFilePaths.Length; pathInd++)
            {
                Array.Copy(fieldbusObject.ConfigurationFilePaths, configPaths, fieldbusObject.ConfigurationFilePaths.Length);
            }
            // With two paths and a ConfigPathCount of four, slots 0 and 1 hold the paths and slots
            // 2 and 3 get String.Empty, while dwConfigurationFileCount is 2.
            for(int pathInd = fieldbusObject.ConfigurationFilePaths.Length; pathInd < configPaths.Length; pathInd++)
            {
                // Pad the rest of the config paths with empty strings
                configPaths[pathInd] = String.Empty;
            }
            output.szConfigFilePath = configPaths;
            output.dwType = fieldbusObject.Kind;
            return output;
        }
        private static FieldbusDevice fieldbusStruct2Object(_HILSCHER_DEVICE_ENTRY fieldbusStruct)
        {
            // Only the first dwConfigurationFileCount slots are taken, and the padding beyond them
            // is dropped.
            var configPaths = new String[fieldbusStruct.dwConfigurationFileCount];
            Array.Copy(fieldbusStruct.szConfigFilePath, configPaths, configPaths.Length);
            // The FieldbusDevice constructor validates the values again and expands each non-empty
            // path to a full path.
            return new FieldbusDevice(fieldbusStruct.dwConnectionId, fieldbusStruct.dwPciDeviceIndex, fieldbusStruct.dwPciVendorId, fieldbusStruct.dwPciDeviceId, fieldbusStruct.dwType, configPaths);
        }
    }
}
