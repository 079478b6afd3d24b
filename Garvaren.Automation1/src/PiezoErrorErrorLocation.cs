namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xE6
    /// </remarks>
    public enum PiezoErrorErrorLocation : int
    {
        PiezoInvalidDriveType = 1
    }
}
