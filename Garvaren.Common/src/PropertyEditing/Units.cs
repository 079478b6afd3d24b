namespace Garvaren.Common.PropertyEditing
{
    /// <summary>
    /// The kind of quantity a value stands for, so that an editor can label it with the matching
    /// units. It is attached to a value through <see cref="UnitsAttribute"/>.
    /// </summary>
    public enum Units
    {
        /// <summary>
        /// A plain number with no units.
        /// </summary>
        Pure,
        /// <summary>
        /// A zero-based axis index.
        /// </summary>
        AxisNumber,
        /// <summary>
        /// A distance, in the axis' distance units.
        /// </summary>
        Distance,
        /// <summary>
        /// A time.
        /// </summary>
        Time,
        /// <summary>
        /// A velocity, in distance units per time unit.
        /// </summary>
        VelocityUnits,
        /// <summary>
        /// An acceleration, in distance units per time unit squared.
        /// </summary>
        AccelerationUnits,
        /// <summary>
        /// A percentage.
        /// </summary>
        Percent,
    }
}
