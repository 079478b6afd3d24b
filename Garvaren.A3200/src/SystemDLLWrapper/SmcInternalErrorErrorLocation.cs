namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of internal errors.
    /// </summary>
    internal enum SmcInternalErrorErrorLocation
    {
        /// <summary>
        /// SMC internal error.
        /// </summary>
        SmcInternalError1 = 1,

        /// <summary>
        /// SMC internal error.
        /// </summary>
        SmcInternalError2 = 2,

        /// <summary>
        /// Possible coding error.
        /// </summary>
        TrajectoryError = 3,

        /// <summary>
        /// SMC internal error.
        /// </summary>
        SmcInternalError4 = 4,

        /// <summary>
        /// SMC internal error.
        /// </summary>
        SmcInternalError5 = 5,

        /// <summary>
        /// SMC internal error.
        /// </summary>
        SmcNoActiveMove = 6,

        /// <summary>
        /// Max lookahead specified was not an integer.
        /// </summary>
        InvalidMaxLookaheadMoves = 7,

        /// <summary>
        /// The current move position is incorrect.
        /// </summary>
        ResumeMoveIncorrectPosition = 8,

        /// <summary>
        /// The return move can only be performed if the move was stopped after the issue of a Break command.
        /// </summary>
        ResumeMoveInvalidCondition = 9,

        /// <summary>
        /// The most recent move can only be reversed if the move was stopped after the issue of a Break command.
        /// </summary>
        ReturnMoveInvalidCondition = 10,

        /// <summary>
        /// Bad lookahead queue.
        /// </summary>
        SmcInternalError11 = 11,
    }
}
