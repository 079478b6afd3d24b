/*
 * Two event handle error locations, 1 and 2; 0 has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum EventHandleErrorErrorLocation : int
    {
        EventCreateHandle = 1,
        EventInvalidHandle = 2,
    }
}
