/*
 * Axis mismatch error locations are 1 and 2, so zero has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum AxisMismatchErrorLocation
    {
        TooManyAxesConnected = 1,
        InsufficientDrives = 2
    }
}
