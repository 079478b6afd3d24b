/*
 * Derives commanded velocity and acceleration from a series of commanded positions by finite
 * differences, and keeps raw and scale-factor-divided copies of all three. Two earlier positions
 * supplied with the data seed the first sample.
 */
using System;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Position Command data
    /// </summary>
#warning CLSCompliant false
    [CLSCompliant(false)]
    public class AxisCommandData
    {
        private Double[] position;
        private Double[] scaledPosition;
        private Double[] velocity;
        private Double[] scaledVelocity;
        private Double[] acceleration;
        private Double[] scaledAcceleration;

		/// <summary>
		/// The position array is kept without copying, while the other five arrays are new. With
		/// inverseInterval 1, posCmd2 7, posCmd1 9 and positions 10 and 12: velocity is 1 and 2,
		/// and acceleration is (1 - 2) = -1 and then 1.
		/// </summary>
		internal AxisCommandData(double[] position, double posCmd1, double posCmd2, double inverseInterval, double scaleFactor)
        {
            this.position = position;
            this.scaledPosition = new Double[position.Length];
            this.velocity = new Double[position.Length];
            this.scaledVelocity = new Double[position.Length];
            this.acceleration = new Double[position.Length];
            this.scaledAcceleration = new Double[position.Length];

            if (position.Length > 0)
            {
                scaledPosition[0] = position[0] / scaleFactor;
                // posCmd1 acts as the position just before sample 0, and posCmd1 - posCmd2 as the
                // velocity just before it, so the first entries are true differences and not zero.
                velocity[0] = (position[0] - posCmd1) * inverseInterval;
                scaledVelocity[0] = velocity[0] / scaleFactor;
                acceleration[0] = (velocity[0] - (posCmd1 - posCmd2) * inverseInterval) * inverseInterval;
                scaledAcceleration[0] = acceleration[0] / scaleFactor;
            }

            // From sample 1 onward each value differences against the previous sample in the same
            // arrays, so velocity[i - 1] must already be filled before acceleration[i] is
            // computed.
            for (Int32 i = 1; i < position.Length; i++)
            {
                scaledPosition[i] = position[i] / scaleFactor;
                velocity[i] = (position[i] - position[i - 1]) * inverseInterval;
                scaledVelocity[i] = velocity[i] / scaleFactor;
                acceleration[i] = (velocity[i] - velocity[i - 1]) * inverseInterval;
                scaledAcceleration[i] = acceleration[i] / scaleFactor;
            }
        }

        /// <summary>
        /// Position Commands in Counts
        /// </summary>
        public Double[] PositionCounts
        {
            get { return position; }
        }

        /// <summary>
        /// Position commands
        /// </summary>
        public Double[] Position
        {
            get { return scaledPosition; }
        }

        /// <summary>
        /// Velocity Commands in Counts
        /// </summary>
        public Double[] VelocityCounts
        {
            get { return velocity; }
        }

        /// <summary>
        /// Velocity commands
        /// </summary>
        public Double[] Velocity
        {
            get { return scaledVelocity; }
        }

        /// <summary>
        /// Acceleration Commands in Counts
        /// </summary>
        public Double[] AccelerationCounts
        {
            get { return acceleration; }
        }

        /// <summary>
        /// Acceleration commands
        /// </summary>
        public Double[] Acceleration
        {
            get { return scaledAcceleration; }
        }
    }
}
