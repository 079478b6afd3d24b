namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// The different scope trigger IDs.
    /// </summary>
    public enum ScopeTrigId
    {
        /// <summary>
        /// Use the default.
        /// </summary>
        [CustomDisplayName("Default")]
        Default = 0,
        /// <summary>
        /// Triggered by the digital scope.
        /// </summary>
        [CustomDisplayName("Digital Scope")]
        DigitalScope = 1,
        /// <summary>
        /// Triggered by the motion designer.
        /// </summary>
        [CustomDisplayName("Motion Designer")]
        MotionDesigner = 2,
        /// <summary>
        /// Triggered by the motion simulator.
        /// </summary>
        [CustomDisplayName("Motion Simulator")]
        MotionSimulator = 3
    }
}
