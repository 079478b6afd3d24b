namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xF4
    /// </remarks>
    public enum PsoErrorErrorLocation : int
    {
        PsoNotIssued = 1,
        EncoderMeshFull = 2,
        PsoInvalidAxis = 4,
        EncoderMeshLocked = 5
    }
}
