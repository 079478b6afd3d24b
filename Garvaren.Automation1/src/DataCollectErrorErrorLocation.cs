namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x006A
    /// </remarks>
    public enum DataCollectErrorErrorLocation : int
    {
        DataCollectAlreadyInProgress = 1
    }
}
