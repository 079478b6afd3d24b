namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Represents the status of a program executing on a given task instance.
    /// </summary>
    public sealed class ControllerTaskStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerTaskStatus" /> class.
        /// </summary>
        /// <param name="taskState">Gets the task's current state.</param>
        /// <param name="manualFeedrateOverride">Gets the task feedrate override, as a percentage.</param>
        /// <param name="taskMode">Gets the current task mode.</param>
        /// <param name="aeroscriptSourceFileName">Gets the current task's AeroScript file name, or empty string if task is not running or not running an AeroScript file.</param>
        /// <param name="compiledAeroScriptFileName">Gets the current task's compiled AeroScript file name, or empty string if task is not running or not running a compiled AeroScript file.</param>
        /// <param name="error">The error information.</param>
        /// <param name="warning">The warning information.</param>
        internal ControllerTaskStatus(TaskState taskState, double manualFeedrateOverride, TaskMode taskMode, string aeroscriptSourceFileName, string compiledAeroScriptFileName, ErrorInformation error, ErrorInformation warning)
        {
            // This is a snapshot; all values are fixed when the status is built and never change.
            this.TaskState = taskState;
            this.ManualFeedrateOverride = manualFeedrateOverride;
            this.TaskMode = taskMode;
            // The two file names are empty, not null, when the task is not running that kind of
            // file, so callers should test for empty.
            this.AeroScriptSourceFileName = aeroscriptSourceFileName;
            this.CompiledAeroScriptFileName = compiledAeroScriptFileName;
            // Error and warning are always present; a code of NoError means there is no error or
            // warning.
            this.Error = error;
            this.Warning = warning;
        }

        /// <summary>
        /// Gets the task's current state.
        /// </summary>
        public TaskState TaskState { get; }

        /// <summary>
        /// Gets the task feedrate override, as a percentage.
        /// </summary>
        public double ManualFeedrateOverride { get; }

        /// <summary>
        /// Gets the current task mode.
        /// </summary>
        public TaskMode TaskMode { get; }

        /// <summary>
        /// Gets the current task's AeroScript file name, or empty string if task is not running or not running an AeroScript file.
        /// </summary>
        /// <value>
        /// Gets the the current task's AeroScript file name, or empty string if task is not running or not running an AeroScript file.
        /// </value>
        public string AeroScriptSourceFileName { get; }

        /// <summary>
        /// Gets the the current task's compiled AeroScript file name, or empty string if task is not running or not running a compiled AeroScript file.
        /// </summary>
        /// <value>
        /// Gets the the current task's compiled AeroScript file name, or empty string if task is not running or not running a compiled AeroScript file.
        /// </value>
        public string CompiledAeroScriptFileName { get; }

        /// <summary>
        /// Gets information about the current error that may cause a task to fault.
        /// If <see cref="ErrorInformation.Code"/> is <see cref="ErrorCode.NoError"/>, the task does not have any errors.
        /// </summary>
        public ErrorInformation Error { get; }

        /// <summary>
        /// Gets information about the current warning that does not cause a task to fault.
        /// If <see cref="ErrorInformation.Code"/> is <see cref="ErrorCode.NoError"/>, the task does not have any warnings.
        /// </summary>
        public ErrorInformation Warning { get; }
    }
}
