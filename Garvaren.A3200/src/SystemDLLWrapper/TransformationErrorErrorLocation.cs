namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of kinematic transformation errors.
    /// </summary>
    internal enum TransformationErrorErrorLocation
    {
        /// <summary>
        /// Denavit-Hartenberg transformation is active. Must stop before resetting kinematic transformation mode.
        /// </summary>
        DHTransActive = 1,

        /// <summary>
        /// No axes specified for use in Denavit-Hartenberg calculations.
        /// </summary>
        DHTransNoAxesSet = 2,

        /// <summary>
        /// Invalid kinematic transformation commanded while transformation is active.
        /// </summary>
        TransformationActive = 3,

        /// <summary>
        /// Must stop position copy before commanded mode reset.
        /// </summary>
        PositionCopyActive = 4,

        /// <summary>
        /// Position copy cannot be activated until all inputs are configured through mode 60 sub-mode 4.
        /// </summary>
        PositionCopyNotConfigured = 5,

        /// <summary>
        /// Position copy acceleration or jerk cannot be more restrictive than the follower motion.
        /// </summary>
        PositionCopyInvalidAxes = 6,

        /// <summary>
        /// Filtering is enabled for an axis in a Slave, Camming, or Gearing transform.
        /// Position copy cannot be activated until all filtering is disabled.
        /// </summary>
        PositionCopyFiltering = 7,

        /// <summary>
        /// Position Copy axes are configured to be in more than one task.
        /// Position Copy must be in one task at a time.
        /// </summary>
        PositionCopyIncorrectTask = 8,
    }
}
