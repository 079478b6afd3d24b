namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The position input that a PSO window counter follows (PsoWindowConfigureInput). Commands send the value as its number.
    /// </summary>
    public enum PsoWindowInput
    {
        /// <summary>
        /// Feedback input 0.
        /// </summary>
        Feedback0 = 0,

        /// <summary>
        /// Feedback input 1.
        /// </summary>
        Feedback1 = 1,

        /// <summary>
        /// Feedback input 2.
        /// </summary>
        Feedback2 = 2,

        /// <summary>
        /// Feedback input 3.
        /// </summary>
        Feedback3 = 3,

        /// <summary>
        /// The position command (setpoint).
        /// </summary>
        Command = 4,

        /// <summary>
        /// The output of PSO transformation channel 1.
        /// </summary>
        Atb0Channel1 = 5,

        /// <summary>
        /// The output of PSO transformation channel 2.
        /// </summary>
        Atb0Channel2 = 6,
    }
}
