namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x000E
    /// </remarks>
    public enum IsochronousCommunicationErrorErrorLocation : int
    {
        TxEventTimeout = 1,
        RxEventTimeout = 2,
        RxEventAllTimeout = 3
    }
}
