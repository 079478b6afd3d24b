using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This is the class that represents a single axis and contains the properties and methods
    /// to get and set axis values. Axis instances are contained within AxisSetAxes and NonAxisSetAxes
    /// and are retrieved with an index or an axis name.
    /// </summary>
    public sealed class Axis
    {
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
        private readonly RefreshableLazy<IReadOnlyList<HyperWireDevice>> refreshableHyperWireDevices;

        internal Axis(
            int axisIndex,
            RefreshableLazy<AxisSet> refreshableAxisSet,
            RefreshableLazy<IReadOnlyList<HyperWireDevice>> refreshableHyperWireDevices)
        {
            // The index is stored without checking; whether it names a configured axis is checked
            // only when looked up through AxisCollection.
            AxisIndex = axisIndex;
            this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
            this.refreshableHyperWireDevices = refreshableHyperWireDevices ?? throw new ArgumentNullException(nameof(refreshableHyperWireDevices));
        }

        /// <summary>
        /// The axis index
        /// </summary>
        public int AxisIndex { get; }

        /// <summary>
        /// The axis name
        /// </summary>
        public string AxisName => refreshableAxisSet.Value.GetAxisNameFromAxisIndex(AxisIndex);

        /// <summary>
        /// The axis hyperwire device
        /// </summary>
        public HyperWireDevice HyperWireDevice => refreshableHyperWireDevices.Value
            .SingleOrDefault(device => device.Axes.Contains(this));
    }
}
