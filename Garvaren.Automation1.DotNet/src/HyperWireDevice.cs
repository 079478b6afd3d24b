/*
 * Immutable description of one HyperWire device: its type, firmware version, index, backplane
 * slot, card port, axes and expansion-board flag. BackplaneSlot and HasIOExpansionBoard are
 * internal even though they sit in the public-properties region.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    public sealed class HyperWireDevice
    {
        #region Internal Constructors

        internal HyperWireDevice(
            HyperWireDeviceType deviceType, 
            Version firmwareVersion, 
            int deviceIndex,
            int backplaneSlot,
            HyperWireCardPort hyperWireCardPort,
            IEnumerable<Axis> axes, 
            bool hasIOExpansionBoard
        )
        {
            DeviceType = deviceType;
            // firmwareVersion is the only argument null-checked here. A null value throws
            // ArgumentNullException, while the other values are stored as given.
            FirmwareVersion = firmwareVersion ?? throw new ArgumentNullException(nameof(firmwareVersion));
            DeviceIndex = deviceIndex;
            BackplaneSlot = backplaneSlot;
            HyperWireCardPort = hyperWireCardPort;
            // Snapshots the axes into a read-only list. A null sequence throws from ToList.
            Axes = axes.ToList().AsReadOnly();
            HasIOExpansionBoard = hasIOExpansionBoard;
        }

        #endregion Internal Constructors

        #region Public Properties

        public HyperWireDeviceType DeviceType { get; }

        public Version FirmwareVersion { get; }

        public int DeviceIndex { get; }

        internal int BackplaneSlot { get; }

        public HyperWireCardPort HyperWireCardPort { get; }

        public IReadOnlyList<Axis> Axes { get; }

        internal bool HasIOExpansionBoard { get; }

        #endregion Public Properties
    }
}
