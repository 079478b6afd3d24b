namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Enumeration of CNC program execution options
    /// </summary>
    internal enum CNCProgram
    {
        /// <summary>
        /// DEFAULT is explicitly -1, so AUTO_INTO through STEP_OUT take the implicit values 0
        /// through 3.
        /// </summary>
        TASKEXEC_DEFAULT = -1,

        TASKEXEC_AUTO_INTO,

        TASKEXEC_STEP_INTO,

        TASKEXEC_STEP_OVER,

        TASKEXEC_STEP_OUT,
    }
}
