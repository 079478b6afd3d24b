namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0104
    /// </remarks>
    public enum ClientServerErrorErrorLocation : int
    {
        RequestIdNotRegistered = 1
    }
}
