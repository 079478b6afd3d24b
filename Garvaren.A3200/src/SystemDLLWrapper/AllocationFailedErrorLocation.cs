/*
 * Allocation-failure location codes start at 1, so the default value 0 has no name.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum AllocationFailedErrorLocation
    {
        Allocate = 1,
        AllocatePlot = 2,
        AllocateLookahead = 3
    }
}
