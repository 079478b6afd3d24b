namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00E3
    /// </remarks>
    public enum DistanceLoggingErrorErrorLocation : int
    {
        InvalidDistanceLoggingFormat = 1,
        DistanceLoggingFileOpen = 2
    }
}
