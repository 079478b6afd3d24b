namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x010F
    /// </remarks>
    public enum FileErrorLocation : int
    {
        Corrupt = 1,
        SchemaMismatch = 2
    }
}
