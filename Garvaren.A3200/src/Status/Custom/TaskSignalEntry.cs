namespace Garvaren.A3200.Status.Custom
{
    using System;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents an task-specific signal.
    /// </summary>
    [Serializable]
    public class TaskSignalEntry : SignalEntry<TaskStatusSignal, TaskId?, int>
    {
        /// <summary>
        /// Creates an instance of a cached, non-retrieved task signal entry.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <exception cref="ArgumentNullException"><paramref name="taskId"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public TaskSignalEntry(TaskStatusSignal signal, TaskId? taskId) :
            this(signal, InternalUtilities.ValidateTaskId(taskId), 0)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved task signal entry.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public TaskSignalEntry(TaskStatusSignal signal, int taskIndex) :
            this(signal, taskIndex, 0)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved task signal entry.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="taskId"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public TaskSignalEntry(TaskStatusSignal signal, TaskId? taskId, int argument) :
            base(signal, InternalUtilities.ValidateTaskId(taskId), -1, argument, ((int[])Enum.GetValues(typeof(TaskId)))[0], ((int[])Enum.GetValues(typeof(TaskId)))[Enum.GetValues(typeof(TaskId)).Length - 1])
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved task signal entry.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public TaskSignalEntry(TaskStatusSignal signal, int taskIndex, int argument) :
            base(signal, null, taskIndex, argument, ((int[])Enum.GetValues(typeof(TaskId)))[0], ((int[])Enum.GetValues(typeof(TaskId)))[Enum.GetValues(typeof(TaskId)).Length - 1])
        {
        }
    }
}
