using Garvaren.Automation1.Communication;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This internal class is used when a device has to keep track of axis names and their respective indices. In this context, an axis's index is its
    /// index within the axis ordering that contains it. <see cref="Axes"/> represents an axis ordering.
    ///
    /// Instantiation of any class that uses this class should cause the used instance of this class to call
    /// <see cref="GetMaxAxisCount"/> to update their device's max axis counts.
    /// </summary>
    internal sealed class AxisSet
    {
        #region Internal Constructors

        internal AxisSet(IEnumerable<string> axes)
        {
            // Snapshots the axis names in order. An axis's position in this list is its index. A
            // null sequence throws from ToList.
            Axes = axes.ToList().AsReadOnly();
        }

        #endregion Internal Constructors

        #region Internal Properties

        internal IList<string> Axes { get; }
        #endregion Internal Properties

        #region Internal Methods

        // Gets and returns the max axis count of the containing device class.
        internal int GetMaxAxisCount()
        {
            // The count equals the number of names given at construction. An empty set gives zero,
            // and then every index is rejected.
            return Axes.Count();
        }

        // Validates that an axis exists in the axis set.
        internal void ValidateAxisName(string axisName)
        {
            // Names are compared exactly as the list's default equality compares strings, which is
            // case-sensitive.
            if (!Axes.Contains(axisName))
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidAxis();
            }
        }

        // Validates that the given axisIndex is within correct bounds including checking that this axisIndex
        // is within the max axisCount for the context in which this class is used.
        internal void ValidateAxisIndex(int axisIndex)
        {
            // Valid indices run from 0 to count minus 1. For example, with 3 axes, index 3 throws.
            if ((axisIndex < 0) || (axisIndex >= GetMaxAxisCount()))
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidAxis();
            }
        }

        // Gets the axis index from an axis name in this detected system.
        // This method also validates that the axisName is valid.
        internal int GetAxisIndexFromAxisName(string axisName)
        {
            // Validating first means IndexOf never returns -1 here. With duplicate names, the
            // first match wins.
            ValidateAxisName(axisName);

            return Axes.IndexOf(axisName);
        }

        // Gets the axis name from an axis index in this detected system.
        // This method also validates that the axisIndex is valid.
        internal string GetAxisNameFromAxisIndex(int axisIndex)
        {
            ValidateAxisIndex(axisIndex);

            return Axes[axisIndex];
        }

        // Gets the axis indices from given axis names in this detected system.
        // This method also validates that the given axis names are valid.
        internal int[] GetAxisIndicesFromAxisNames(string[] axisNames)
        {
            // A null array throws, while an empty array returns an empty result.
            if (axisNames == null)
            {
                throw new ArgumentNullException(nameof(axisNames));
            }

            // Any invalid name throws, and the whole conversion fails with no partial result.
            return axisNames.Select(axisName => GetAxisIndexFromAxisName(axisName)).ToArray();
        }

        //Gets the axis names from given axis indices in this detected system.
        //This method also validates that the given axis indices are valid.
        internal string[] GetAxisNamesFromAxisIndices(int[] axisIndices)
        {
            // A null array throws, while an empty array returns an empty result.
            if (axisIndices == null)
            {
                throw new ArgumentNullException(nameof(axisIndices));
            }

            // Any out-of-range index throws, and the whole conversion fails with no partial
            // result.
            return axisIndices.Select(axisIndex => GetAxisNameFromAxisIndex(axisIndex)).ToArray();
        }

        #endregion Internal Methods
    }
}
