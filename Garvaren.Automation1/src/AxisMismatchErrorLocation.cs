namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0016
    /// </remarks>
    public enum AxisMismatchErrorLocation : int
    {
        TooManyAxesConnected = 1,
        InsufficientDrives = 2
    }
}
