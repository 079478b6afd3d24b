namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xEF
    /// </remarks>
    public enum FlashConfigWriteFailedErrorLocation : int
    {
        FlashConfigCommit = 1,
        FlashConfigWrite = 2
    }
}
