/*
 * Turns a series of feedback positions into feedback velocities by first differences, and keeps
 * raw and scale-factor-divided copies of both; a separate earlier position seeds the first
 * velocity.
 */
using System;

namespace Garvaren.Ensemble.DataCollection
{
#warning CLSCompliant false
    [CLSCompliant(false)]
    public class AxisFeedbackData
    {
        private Double[] position;
        private Double[] scaledPosition;
        private Double[] velocity;
        private Double[] scaledVelocity;

		/// <summary>
		/// The position array is stored as passed. Example with reverseInterval 2 and scaleFactor
		/// 4: posFbk 5 and positions 6 and 9 give velocities (6 - 5) * 2 = 2 and (9 - 6) * 2 = 6,
		/// and scaled velocities 0.5 and 1.5.
		/// </summary>
		internal AxisFeedbackData(Double[] position, Double posFbk, Double reverseInterval, double scaleFactor)
        {
            this.position = position;
            this.scaledPosition = new Double[position.Length];
            this.velocity = new Double[position.Length];
            this.scaledVelocity = new Double[position.Length];

            if (position.Length > 0)
            {
                scaledPosition[0] = position[0] / scaleFactor;
                // posFbk stands in for the sample before index 0, so the first velocity is a real
                // difference rather than undefined.
                velocity[0] = (position[0] - posFbk) * reverseInterval;
                scaledVelocity[0] = velocity[0] / scaleFactor;
            }

            for (Int32 i = 1; i < position.Length; i++)
            {
                scaledPosition[i] = position[i] / scaleFactor;
                velocity[i] = (position[i] - position[i - 1]) * reverseInterval;
                scaledVelocity[i] = velocity[i] / scaleFactor;
            }
        }

        /// <summary>
        /// Position in Counts
        /// </summary>
        public Double[] PositionCounts
        {
            get { return position; }
        }

        /// <summary>
        /// Position
        /// </summary>
        public Double[] Position
        {
            get { return scaledPosition; }
        }

        /// <summary>
        /// Velocity in Counts
        /// </summary>
        public Double[] VelocityCounts
        {
            get { return velocity; }
        }

        /// <summary>
        /// Velocity
        /// </summary>
        public Double[] Velocity
        {
            get { return scaledVelocity; }
        }
    }
}
