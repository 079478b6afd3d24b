namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of slice errors.
    /// </summary>
    internal enum SliceErrorErrorLocation
    {
        /// <summary>
        /// Start position and jump position are the same.
        /// </summary>
        SliceStartEqJump = 1,

        /// <summary>
        /// Start position and end position are identical.
        /// </summary>
        SliceStartEqEnd = 2,

        /// <summary>
        /// Jump position and end position are the same.
        /// </summary>
        SliceJumpEqEnd = 3,

        /// <summary>
        /// MOVEMODE_SEG must not be set.
        /// </summary>
        SliceMotionMode = 4,

        /// <summary>
        /// Function cannot be called while a kinematic transformation is active.
        /// </summary>
        SliceDuringTransformation = 5,

        /// <summary>
        /// Tool Length Compensation, Tool Radius Compensation or Corner Rounding cannot be active while this move is commanded.
        /// </summary>
        SliceCutterOrCornerActive = 6,

        /// <summary>
        /// Tilt Normalcy cannot be active while this move is commanded.
        /// </summary>
        SliceNormalcyActive = 7,
    }
}
