namespace Garvaren.A3200.Status.Custom
{
    using System;
    using Garvaren.A3200.Status;

    /// <summary>
    /// A task-specific variable signal.
    /// </summary>
    [Serializable]
    public class VariableSignalEntry :
        SignalEntry<string, TaskId?, int>
    {
        /// <summary>
        /// Creates an instance of a cached, non-retrieved task signal entry.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        public VariableSignalEntry(string variableName) :
            this(variableName, TaskId.TLibrary)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved task signal entry.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <exception cref="ArgumentNullException"><paramref name="taskId"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public VariableSignalEntry(string variableName, TaskId? taskId) :
            base(variableName, InternalUtilities.ValidateTaskId(taskId), -1, ((int[])Enum.GetValues(typeof(TaskId)))[0], ((int[])Enum.GetValues(typeof(TaskId)))[Enum.GetValues(typeof(TaskId)).Length - 1])
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved task signal entry.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public VariableSignalEntry(string variableName, int taskIndex) :
            base(variableName, null, taskIndex, ((int[])Enum.GetValues(typeof(TaskId)))[0], ((int[])Enum.GetValues(typeof(TaskId)))[Enum.GetValues(typeof(TaskId)).Length - 1])
        {
        }
    }
}
