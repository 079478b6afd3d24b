using System;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class can hold either the axis index or the axis name, resulting in one
    /// parameter that can be safely passed to any function that accepts an axis index
    /// or axis name.
    /// </summary>
    internal sealed class AxisInput : IEquatable<AxisInput>
    {
        /// <summary>
        /// Exactly one of these two fields is set, because the factories always pass null for the
        /// other.
        /// </summary>
        private readonly String axisName;
        private readonly Int32? axisIndex;

        /// <summary>
        /// Private constructor.
        /// </summary>
        private AxisInput(String axisName, Int32? axisIndex)
        {
            this.axisName = axisName;
            this.axisIndex = axisIndex;
        }

        /// <summary>
        /// Create an axis input from an axis name.
        /// </summary>
        /// <param name="axisName">The axis name to use for this input.</param>
        internal static AxisInput FromAxisName(String axisName)
        {
            // An empty name is rejected too, and it is still reported as an ArgumentNullException.
            if (String.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException(nameof(axisName));
            }

            return new AxisInput(axisName, null);
        }

        /// <summary>
        /// Create an axis input from an axis index.
        /// </summary>
        /// <param name="axisIndex">The axis index to use for this input.</param>
        internal static AxisInput FromAxisIndex(Int32 axisIndex)
        {
            // This only checks the theoretical range. Whether the axis exists on the controller is
            // checked later against an AxisSet.
            if (axisIndex < 0 || axisIndex >= Constants.MaxTheoreticalAxisCount)
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidAxis();
            }

            return new AxisInput(null, axisIndex);
        }

        /// <summary>
        /// Convert this object to an axis name. This shuold be used to ensure we are always
        /// using the axis name in cases where it is possible the axis index could change due
        /// to fault events.
        /// </summary>
        internal String ToAxisName(AxisSet axisSet)
        {
            if (axisSet == null)
            {
                throw new ArgumentNullException(nameof(axisSet));
            }

            // The name is validated against the given set on every call, because the set of axes
            // can change between calls.
            if (axisName != null)
            {
                // If this axis input has an axis name already, validate it and safely return with no extra code.
                axisSet.ValidateAxisName(axisName);
                return axisName;
            }
            else if (axisIndex.HasValue)
            {
                // If this axis input has an axis index, convert it to an axis name.
                return axisSet.GetAxisNameFromAxisIndex(axisIndex.Value);
            }
            else
            {
                // Reached only if neither field is set, which the factories never allow.
                throw new NotImplementedException(nameof(ToAxisName));
            }
        }

        /// <summary>
        /// Convert this object to an axis index. This shuold be used to ensure we are always
        /// using the axis index in cases where it is possible the axis index could change due
        /// to fault events.
        /// </summary>
        internal Int32 ToAxisIndex(AxisSet axisSet)
        {
            if (axisSet == null)
            {
                throw new ArgumentNullException(nameof(axisSet));
            }

            // The name is resolved against the current set each time, so the result follows the
            // set's current mapping.
            if (axisName != null)
            {
                // If this axis input has an axis name, convert it to an axis index.
                return axisSet.GetAxisIndexFromAxisName(axisName);
            }
            else if (axisIndex.HasValue)
            {
                // If this axis input has an axis index, validate the index and safely return with no extra code.
                axisSet.ValidateAxisIndex(axisIndex.Value);
                return axisIndex.Value;
            }
            else
            {
                throw new NotImplementedException(nameof(ToAxisIndex));
            }
        }

        /// <inheritDoc />
        public override Int32 GetHashCode()
        {
            // A name input and an index input that refer to the same axis hash differently. No
            // AxisSet is consulted here.
            if (axisName != null)
            {
                return axisName.GetHashCode();
            }
            else if (axisIndex.HasValue)
            {
                return axisIndex.Value.GetHashCode();
            }
            else
            {
                throw new NotImplementedException(nameof(GetHashCode));
            }
        }

        /// <inheritdoc />
        public override Boolean Equals(Object obj) => Equals(obj as AxisInput);

        /// <summary>
        /// Returns whether the current object and the other object are equal.
        /// </summary>
        public Boolean Equals(AxisInput other)
        {
            if (other == null)
            {
                return false;
            }

            // Comparing HasValue as well keeps a missing index from matching index 0. A name input
            // never equals an index input, even when both refer to the same axis.
            return axisName == other.axisName && axisIndex.GetValueOrDefault() == other.axisIndex.GetValueOrDefault() && axisIndex.HasValue == other.axisIndex.HasValue;
        }

        /// <inheritdoc/>
        public static Boolean operator ==(AxisInput a, AxisInput b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (a is null || b is null)
            {
                return false;
            }

            return a.Equals(b);
        }

        /// <inheritdoc/>
        public static Boolean operator !=(AxisInput a, AxisInput b) => !(a == b);
    }
}
