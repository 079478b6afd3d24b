namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xB0
    /// </remarks>
    public enum MoveTargetViolatesSoftwareLimitErrorLocation
    {
        PastSoftwareCwLimit = 1,
        PastSoftwareCcwLimit = 2
    }
}
