namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0062
    /// </remarks>
    public enum CallbackExceptionErrorLocation : int
    {
        CallbackException2 = 1,
        CallbackException = 2
    }
}
