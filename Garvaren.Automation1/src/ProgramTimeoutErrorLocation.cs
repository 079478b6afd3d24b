namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0025
    /// </remarks>
    public enum ProgramTimeoutErrorLocation : int
    {
        WaitTimeout = 1,
        WaitPauseTimeout = 2,
        WaitStopTimeout = 3
    }
}
