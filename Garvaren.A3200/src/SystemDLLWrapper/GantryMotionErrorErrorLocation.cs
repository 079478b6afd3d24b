/*
 * Three gantry motion error locations, 1 to 3, with none at 0.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum GantryMotionErrorErrorLocation : int
    {
        GantrySlaveMotionNotAllowed = 1,
        GantrySeparationViolation = 2,
        GantryMotionNotAllowed = 3,
    }
}
