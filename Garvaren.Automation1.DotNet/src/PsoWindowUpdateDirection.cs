namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The direction of motion in which a PSO window's array of ranges is updated. Commands send the value as its number.
    /// </summary>
    public enum PsoWindowUpdateDirection
    {
        /// <summary>
        /// The ranges are updated in either direction.
        /// </summary>
        Both = 0,

        /// <summary>
        /// The ranges are updated in the positive direction only.
        /// </summary>
        Positive = 1,

        /// <summary>
        /// The ranges are updated in the negative direction only.
        /// </summary>
        Negative = 2,
    }
}
