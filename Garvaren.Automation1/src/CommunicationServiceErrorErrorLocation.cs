namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0056
    /// </remarks>
    public enum CommunicationServiceErrorErrorLocation : int
    {
        DllLoadFail = 1
    }
}
