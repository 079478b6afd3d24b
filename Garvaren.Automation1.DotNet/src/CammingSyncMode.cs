/*
 * Assigns codes 0 to 3 to four camming synchronization modes, starting with Stop.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum CammingSyncMode
    {
        Stop = 0,
        Relative = 1,
        Absolute = 2,
        Velocity = 3,
    }
}
