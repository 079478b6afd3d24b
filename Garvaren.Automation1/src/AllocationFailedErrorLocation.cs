namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0008
    /// </remarks>
    public enum AllocationFailedErrorLocation : int
    {
        Allocate = 1,
        AllocatePlot = 2,
        AllocateLookahead = 3
    }
}
