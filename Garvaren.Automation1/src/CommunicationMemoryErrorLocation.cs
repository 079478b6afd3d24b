namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0101
    /// </remarks>
    public enum CommunicationMemoryErrorLocation : int
    {
        SendRequest = 1,
        SendResponse = 2
    }
}
