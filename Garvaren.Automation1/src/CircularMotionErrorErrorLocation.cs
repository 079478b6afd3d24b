/*
 * Defines six int codes, 1 through 6, for the category in the remarks; a zero value matches none
 * of them.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0038
    /// </remarks>
    public enum CircularMotionErrorErrorLocation : int
    {
        CircRadiusAndSamePoints = 1,
        CircCenterNotSpecified = 2,
        CircCutCoordPlaneMismatch = 3,
        CircNormCoordPlaneMismatch = 4,
        CenterOverSpecified = 5,
        CircPQIncorrect = 6
    }
}
