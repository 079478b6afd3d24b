/*
 * Builds one Axis per supported index once, at construction, and hands them out by index or by
 * name. Every Axis shares the same refreshable axis set and HyperWire device source, so a refresh
 * of either shows through all of them. Lookups go through the current AxisSet first: an index is
 * validated, and a name is turned into an index, before the fixed list is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    public sealed class AxisCollection : IReadOnlyList<Axis>
    {
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
        private readonly IReadOnlyList<Axis> axes;

        internal AxisCollection(
            RefreshableLazy<AxisSet> refreshableAxisSet,
            int supportedAxisCount,
            RefreshableLazy<IReadOnlyList<HyperWireDevice>> refreshableHyperWireDevices)
        {
            this.refreshableAxisSet = refreshableAxisSet;
            axes = Enumerable
                .Range(0, supportedAxisCount)
                .Select(axisIndex => new Axis(axisIndex, refreshableAxisSet, refreshableHyperWireDevices))
                .ToList()
                .AsReadOnly();
        }

        public int Count => axes.Count;

        public Axis this[int axisIndex]
        {
            get
            {
                // The index check comes from the current axis set, not from axes.Count.
                refreshableAxisSet.Value.ValidateAxisIndex(axisIndex);
                return axes[axisIndex];
            }
        }

        public Axis this[string axisName]
        {
            get
            {
                var axisIndex = refreshableAxisSet.Value.GetAxisIndexFromAxisName(axisName);
                return axes[axisIndex];
            }
        }

        public IEnumerator<Axis> GetEnumerator()
        {
            return axes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
