namespace Garvaren.A3200.Units
{
    /// <summary>
    /// Used to specify primary, secondary, or counts units. For example, axis positions can be specified in units, encoder counts, or mm.
    /// </summary>
    /// <remarks>
	/// See Axes &gt; Setup &gt; Linear Scaling in Help: A3200 User Interface to configure the scaling factors used for converting between these distance units.
    /// </remarks>
    public enum DistanceUnit
    {
        /// <summary>
        /// The primary units, commonly referred to as Units.
        /// </summary>
        Primary,
        /// <summary>
        /// The secondary units, commonly referred as mm (millimeter) or InchesUSV4.
        /// </summary>
        Secondary,
        /// <summary>
        /// The encoder scale factor, or counts.
        /// </summary>
        Counts
    }
}
