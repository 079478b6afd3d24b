namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0026
    /// </remarks>
    public enum ProfileQueueErrorErrorLocation : int
    {
        ProfileQueueEmpty = 1,
        ProfileQueueCannotModify = 4
    }
}
