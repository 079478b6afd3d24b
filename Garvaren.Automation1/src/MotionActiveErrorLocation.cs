/*
 * Defines fourteen int codes from 1 to 16 for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x003E
    /// </remarks>
    public enum MotionActiveErrorLocation : int
    {
        AxisAlreadyProfiling = 1,
        AxisAlreadyHoming = 2,
        AxisAlreadyDriving = 3,
        AxisAlreadySmcJogging = 4,
        AxisAlreadyInMotion = 5,
        AxisAlreadySynced = 6,
        SpindleActive = 7,
        /// <summary>
        /// Values 8 and 9 are unassigned, so the numbering jumps from 7 to 10 here, and a cast of 8
        /// or 9 has no name.
        /// </summary>
        CutterActive = 10,
        NormalcyActive = 11,
        DuplicateMotionAxis = 12,
        CornerRoundingActive = 13,
        AxisFeedholdActive = 14,
        AxisAlreadyEnabling = 15,
        TransformationEnabled = 16
    }
}
