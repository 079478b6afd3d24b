namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0049
    /// </remarks>
    public enum OnErrorHandlerErrorErrorLocation : int
    {
        OnErrorHandlerErrorMissing = 1,
        OnErrorHandlerCannotModify = 2
    }
}
