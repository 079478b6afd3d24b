namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class represents all of the parameters required for a system to convert its status item results or data acquisition results to different units.
    /// </summary>
    internal sealed class SystemParametersForUnits
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemParametersForUnits"/> class.
        /// </summary>
        /// <param name="secondaryScaleFactor">The secondary scale factor.</param>
        /// <param name="secondaryUnitsName">The units name for the secondary unit.</param>
        internal SystemParametersForUnits(double secondaryScaleFactor, string secondaryUnitsName)
        {
            // The scale factor is the number of secondary units in one primary unit, and
            // converting from secondary divides by it, so it must not be zero.
            this.SecondaryScaleFactor = secondaryScaleFactor;
            this.SecondaryUnitsName = secondaryUnitsName;
        }

        /// <summary>
        /// Gets the conversion from the primary unit to the secondary unit.
        /// </summary>
        internal double SecondaryScaleFactor { get; }

        /// <summary>
        /// Gets the units name for the secondary unit.
        /// </summary>
        internal string SecondaryUnitsName { get; }
    }
}
