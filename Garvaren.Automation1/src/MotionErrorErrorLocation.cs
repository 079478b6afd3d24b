/*
 * Defines six int codes, 1 through 6, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0035
    /// </remarks>
    public enum MotionErrorErrorLocation : int
    {
        /// <summary>
        /// These member names end in 2, 3 and 4 while their values are 1, 2 and 3, so a name's
        /// suffix is not its code.
        /// </summary>
        MotionTypeError2 = 1,
        MotionTypeError3 = 2,
        MotionTypeError4 = 3,
        MotionTypeErrorMultiMoveModal = 4,
        MotionTypeErrorBezierStart = 5,
        MotionTypeErrorBezierAbsolute = 6
    }
}
