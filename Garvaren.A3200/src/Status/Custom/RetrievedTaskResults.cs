namespace Garvaren.A3200.Status.Custom
{
    using System;
    using System.Collections.Generic;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents the results retrieved from the <see cref="TaskStatusSignal">task category</see> provided to <see cref="Controller.CustomDiagnostics"/>.
    /// </summary>
    public class RetrievedTaskResults : RetrievedCategoryResults<TaskStatusSignal, TaskId?, int, RetrievedTaskSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="Controller"/> to create instances of the <see cref="Controller.CustomDiagnostics"/> output property.
        /// </summary>
        /// <param name="data">The list of preliminary results to be added to this collection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
        internal RetrievedTaskResults(IEnumerable<RetrievedTaskSignalEntry> data) :
            base(data)
        {
        }

        /// <summary>
        /// Retrieves the result of a task signal.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <returns>The <see cref="RetrievedTaskSignalEntry"/> results of <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public RetrievedTaskSignalEntry this[TaskStatusSignal signal, TaskId taskId]
        {
            get
            {
                // A lookup by TaskId only matches results that carry that TaskId, and not results
                // that carry only a task index.
                TaskSignalEntry entry = new TaskSignalEntry(signal, taskId);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of a task signal.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskIndex">The of the task.</param>
        /// <returns>The <see cref="RetrievedTaskSignalEntry"/> results of <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public RetrievedTaskSignalEntry this[TaskStatusSignal signal, int taskIndex]
        {
            get
            {
                // A task index outside the TaskId value range throws ArgumentOutOfRangeException
                // rather than returning null.
                TaskSignalEntry entry = new TaskSignalEntry(signal, taskIndex);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of a task signal.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns>The <see cref="RetrievedTaskSignalEntry"/> results of <paramref name="signal"/> with argument <paramref name="argument"/> if it was retrieved, else <c>null</c>.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public RetrievedTaskSignalEntry this[TaskStatusSignal signal, TaskId taskId, int argument]
        {
            get
            {
                // The signal, the TaskId and the argument must all match the stored result.
                TaskSignalEntry entry = new TaskSignalEntry(signal, taskId, argument);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of a task signal.
        /// </summary>
        /// <param name="signal">The task signal.</param>
        /// <param name="taskIndex">The of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns>The <see cref="RetrievedTaskSignalEntry"/> results of <paramref name="signal"/> with argument <paramref name="argument"/> if it was retrieved, else <c>null</c>.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public RetrievedTaskSignalEntry this[TaskStatusSignal signal, int taskIndex, int argument]
        {
            get
            {
                TaskSignalEntry entry = new TaskSignalEntry(signal, taskIndex, argument);
                return this[entry];
            }
        }
    }
}
