/*
 * Defines three int codes, 1 through 3, for the category stated in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0036
    /// </remarks>
    public enum GantryMotionErrorErrorLocation : int
    {
        GantrySlaveMotionNotAllowed = 1,
        GantrySeparationViolation = 2,
        GantryMotionNotAllowed = 3
    }
}
