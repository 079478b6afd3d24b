namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x000D
    /// </remarks>
    public enum DriveCommandResponseErrorLocation : int
    {
        DriveResponseDataTimeout = 1,
        DriveResponseLost = 2
    }
}
