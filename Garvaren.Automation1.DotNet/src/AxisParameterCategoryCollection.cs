/*
 * Exposes one AxisParameterCategory per supported axis as a read-only list, built once in the
 * constructor with the shared getter and setter delegates. Both indexers check the requested index
 * or name against the current axis set from refreshableAxisSet before returning a prebuilt
 * category. Count and enumeration cover every supported slot without consulting the axis set.
 */
using Garvaren.Automation1.Communication;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A subset of <see cref="DotNet.AxisParameters"/> that are the same for all axes.
    /// </summary>
    public sealed class AxisParameterCategoryCollection : IReadOnlyList<AxisParameterCategory>
    {
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
        private readonly IList<AxisParameterCategory> parametersPerAxis;

        internal AxisParameterCategoryCollection(RefreshableLazy<AxisSet> refreshableAxisSet, int supportedAxisCount, Func<Parameter, object> getter, Action<Parameter, object> setter)
        {
            this.refreshableAxisSet = refreshableAxisSet;
            // Position i holds the category built with axis index i; for example, a
            // supportedAxisCount of 4 gives categories 0 to 3. Both indexers depend on this
            // alignment.
            parametersPerAxis = Enumerable.Range(0, supportedAxisCount).Select(axisIndex => new AxisParameterCategory(axisIndex, getter, setter)).ToList().AsReadOnly();
        }

        /// <inheritdoc />
        public int Count
        {
            // Count is fixed at supportedAxisCount from construction.
            get { return parametersPerAxis.Count; }
        }

        /// <inheritdoc />
        public AxisParameterCategory this[int axisIndex]
        {
            get
            {
                // Validation against the axis set happens before the list is indexed.
                refreshableAxisSet.Value.ValidateAxisIndex(axisIndex);
                return parametersPerAxis[axisIndex];
            }
        }

        /// <inheritdoc />
        public AxisParameterCategory this[string axisName]
        {
            get
            {
                // The name is resolved to an index by the axis set, then used directly as the list
                // position.
                int axisIndex = refreshableAxisSet.Value.GetAxisIndexFromAxisName(axisName);
                return parametersPerAxis[axisIndex];
            }
        }

        /// <inheritdoc />
        public IEnumerator<AxisParameterCategory> GetEnumerator()
        {
            // Yields every supported slot, whether or not the axis set has validated it.
            return parametersPerAxis.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
