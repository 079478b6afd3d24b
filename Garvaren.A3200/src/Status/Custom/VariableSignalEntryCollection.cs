namespace Garvaren.A3200.Status.Custom
{
    using System;

    /// <summary>
    /// Represents a collection of variables of a task.
    /// </summary>
    [Serializable]
    public class VariableSignalEntryCollection : SignalEntryCollection<VariableSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="SignalEntryCollectionFactory{TEntryCollection}"/> to create instances of a collection.
        /// </summary>
        internal VariableSignalEntryCollection()
        {
        }

        #region Public Methods

        /// <summary>
        /// Adds a task variable to the collection.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        public void Add(string variableName)
        {
            // The default task is TLibrary, so Add(name) and Add(name, TaskId.TLibrary) build
            // equal entries and the second one is dropped as a duplicate.
            this.Add(variableName, TaskId.TLibrary);
        }

        /// <summary>
        /// Adds a task variable to the collection.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public void Add(string variableName, TaskId taskId)
        {
            // The TaskId is validated first and the stored index is -1, so this entry does not
            // match one that was added by task index.
            this.Add(new VariableSignalEntry(variableName, taskId));
        }

        /// <summary>
        /// Adds a task variable to the collection.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public void Add(string variableName, int taskIndex)
        {
            this.Add(new VariableSignalEntry(variableName, taskIndex));
        }

        /// <summary>
        /// Removes a task variable from the collection.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        /// <returns><c>true</c> if the variable was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(string variableName)
        {
            // This variable is removed from every task it was added for.
            return (this.entries.RemoveAll(entry => entry.Signal == variableName) > 0);
        }

        /// <summary>
        /// Removes a task variable from the collection.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <returns><c>true</c> if the variable was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(string variableName, TaskId taskId)
        {
            // Only the entry for this variable on this TaskId is removed.
            return (this.entries.RemoveAll(entry => entry.Signal == variableName && entry.UsedIndexName && entry.IndexName == taskId) > 0);
        }

        /// <summary>
        /// Removes a task variable from the collection.
        /// </summary>
        /// <param name="variableName">The name of the task-specific variable.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <returns><c>true</c> if the variable was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(string variableName, int taskIndex)
        {
            return (this.entries.RemoveAll(entry => entry.Signal == variableName && entry.Index == taskIndex) > 0);
        }
        #endregion Public Methods
    }
}
