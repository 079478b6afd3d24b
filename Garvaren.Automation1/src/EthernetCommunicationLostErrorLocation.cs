namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0012
    /// </remarks>
    public enum EthernetCommunicationLostErrorLocation : int
    {
        EnetSendError1 = 1,
        EnetInternalError = 2
    }
}
