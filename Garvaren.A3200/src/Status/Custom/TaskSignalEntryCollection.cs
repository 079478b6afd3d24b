namespace Garvaren.A3200.Status.Custom
{
    using System;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents a collection of task entries.
    /// </summary>
    [Serializable]
    public class TaskSignalEntryCollection : SignalEntryCollection<TaskSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="SignalEntryCollectionFactory{TEntryCollection}"/> to create instances of a collection.
        /// </summary>
        internal TaskSignalEntryCollection()
        {
        }

        #region Public Methods

        /// <summary>
        /// Adds a task signal entry to the collection.
        /// </summary>
        /// <param name="signal">The task signal to add.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public void Add(TaskStatusSignal signal, TaskId taskId)
        {
            // The task index must lie between the lowest and the highest value that Enum.GetValues
            // returns for TaskId, or the constructor throws.
            this.Add(new TaskSignalEntry(signal, taskId));
        }

        /// <summary>
        /// Adds a task signal entry to the collection.
        /// </summary>
        /// <param name="signal">The task signal to add.</param>
        /// <param name="taskIndex">The of the task.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public void Add(TaskStatusSignal signal, int taskIndex)
        {
            // An entry built from an index is not equal to one built from a TaskId, even when both
            // refer to the same task.
            this.Add(new TaskSignalEntry(signal, taskIndex));
        }

        /// <summary>
        /// Adds a task signal entry to the collection.
        /// </summary>
        /// <param name="signal">The task signal to add.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public void Add(TaskStatusSignal signal, TaskId taskId, int argument)
        {
            this.Add(new TaskSignalEntry(signal, taskId, argument));
        }

        /// <summary>
        /// Adds a task signal entry to the collection.
        /// </summary>
        /// <param name="signal">The task signal to add.</param>
        /// <param name="taskIndex">The of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public void Add(TaskStatusSignal signal, int taskIndex, int argument)
        {
            this.Add(new TaskSignalEntry(signal, taskIndex, argument));
        }

        /// <summary>
        /// Removes a task signal entry from the collection.
        /// </summary>
        /// <param name="signal">The task signal to remove.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <returns><c>true</c> if the task signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(TaskStatusSignal signal, TaskId taskId)
        {
            // The nullable IndexName is compared with the plain TaskId through a lifted
            // comparison, so matching needs a non-null, equal value.
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.UsedIndexName && entry.IndexName == taskId) > 0);
        }

        /// <summary>
        /// Removes a task signal entry from the collection.
        /// </summary>
        /// <param name="signal">The task signal to remove.</param>
        /// <param name="taskIndex">The of the task.</param>
        /// <returns><c>true</c> if the task signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(TaskStatusSignal signal, int taskIndex)
        {
            // Every argument of this signal on this task index is removed.
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.Index == taskIndex) > 0);
        }

        /// <summary>
        /// Removes a task signal entry from the collection.
        /// </summary>
        /// <param name="signal">The task signal to remove.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns><c>true</c> if the task signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(TaskStatusSignal signal, TaskId taskId, int argument)
        {
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.UsedIndexName && entry.IndexName == taskId && entry.Argument == argument) > 0);
        }

        /// <summary>
        /// Removes a task signal entry from the collection.
        /// </summary>
        /// <param name="signal">The task signal to remove.</param>
        /// <param name="taskIndex">The of the task.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns><c>true</c> if the task signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(TaskStatusSignal signal, int taskIndex, int argument)
        {
            // Only the entry with this exact signal, task index and argument is removed.
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.Index == taskIndex && entry.Argument == argument) > 0);
        }
        #endregion Public Methods
    }
}
