namespace Garvaren.Automation1.Communication
{
    /// <summary>Data structure that describes 1-dimensional Calibration point mapping an input position to a Calibration correction value.</summary>
    public class AxisCalibration1DPoint
    {
        /// <summary>Internal default constructor.</summary>
        internal AxisCalibration1DPoint()
        {
        }

        /// <summary>Initializes a new instance of the AxisCalibration1DPoint type.</summary>
        /// <param name="position">Commanded position at which to effect a correction.</param>
        /// <param name="correction">Corrective value to add to the axis command for the given Position in units.</param>
        public AxisCalibration1DPoint(double position, double correction)
        {
            // Position and Correction are stored as given. No ordering or uniqueness of positions
            // across points is enforced here.
            Position = position;
            // The correction is added to the axis command at this position, in user units.
            Correction = correction;
        }

        /// <summary>Commanded position at which to effect a correction.</summary>
        public double Position { get; internal set; }

        /// <summary>Corrective value to add to the axis command for the given Position in units.</summary>
        public double Correction { get; internal set; }
    }
}
