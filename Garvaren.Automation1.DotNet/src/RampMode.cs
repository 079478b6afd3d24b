namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// How a ramp value is given. Commands send the value as its number; DefaultAxisRampMode and DefaultCoordinatedRampMode take the same numbers (0 and 1).
    /// </summary>
    public enum RampMode
    {
        /// <summary>
        /// The ramp value is an acceleration rate.
        /// </summary>
        Rate = 0,

        /// <summary>
        /// The ramp value is a time.
        /// </summary>
        Time = 1,
    }
}
