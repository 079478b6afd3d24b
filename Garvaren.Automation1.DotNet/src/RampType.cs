namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The ramp type of a move: the shape of its acceleration and deceleration. Commands send the value as its number; DefaultAxisRampType and DefaultCoordinatedRampType take the same numbers (0 to 2).
    /// </summary>
    public enum RampType
    {
        /// <summary>
        /// Constant acceleration.
        /// </summary>
        Linear = 0,

        /// <summary>
        /// Acceleration that is smoothed by the S-curve percentage (the ramp type argument).
        /// </summary>
        SCurve = 1,

        /// <summary>
        /// Sinusoidal acceleration.
        /// </summary>
        Sinusoidal = 2,
    }
}
