namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The function that a PSO transformation applies to its inputs A and B. Commands send the value as its number.
    /// </summary>
    public enum PsoTransformationFunction
    {
        /// <summary>
        /// A + B.
        /// </summary>
        Add = 0,

        /// <summary>
        /// A - B.
        /// </summary>
        Subtract = 1,
    }
}
