namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xEE
    /// </remarks>
    public enum FlashConfigReadFailedErrorLocation : int
    {
        FlashConfigRetrieve = 1,
        FlashConfigRead = 2
    }
}
