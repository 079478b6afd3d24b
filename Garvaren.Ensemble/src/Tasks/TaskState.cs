/*
 * Task execution states with readable labels. Inactive is 0 and is the default.
 */
namespace Garvaren.Ensemble.Tasks
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum TaskState
    {
        [CustomDisplayName("Inactive")]
        Inactive,
        [CustomDisplayName("Idle")]
        Idle = 1,
        [CustomDisplayName("Program Ready")]
        ProgramReady = 2,
        [CustomDisplayName("Program Running")]
        ProgramRunning = 3,
        [CustomDisplayName("Program Paused")]
        ProgramPaused = 4,
        [CustomDisplayName("Program Complete")]
        ProgramComplete = 5,
        [CustomDisplayName("Error")]
        Error = 6,
        /// <summary>
        /// Set to 10, which leaves 7 to 9 unassigned between Error and RunningPlugin.
        /// </summary>
        [CustomDisplayName("Running Plugin")]
        RunningPlugin = 10
    }
}
