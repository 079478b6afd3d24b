namespace Garvaren.A3200.Status.Custom
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the results retrieved from the <see cref="VariableSignalEntry">variable category</see> provided to <see cref="Controller.CustomDiagnostics"/>.
    /// </summary>
    public class RetrievedVariableResults :
        RetrievedCategoryResults<string, TaskId?, int, RetrievedVariableSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="Controller"/> to create instances of the <see cref="Controller.CustomDiagnostics"/> output property.
        /// </summary>
        /// <param name="data">The list of preliminary results to be added to this collection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
        internal RetrievedVariableResults(IEnumerable<RetrievedVariableSignalEntry> data) :
            base(data)
        {
        }

        /// <summary>
        /// Retrieves the result of a task-specific variable.
        /// </summary>
        /// <param name="signal">The task-specific variable name.</param>
        /// <returns>The <see cref="RetrievedVariableSignalEntry"/> results of task-specific variable <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        public RetrievedVariableSignalEntry this[string signal]
        {
            get
            {
                // The lookup defaults to the TLibrary task, matching
                // VariableSignalEntryCollection.Add(string).
                VariableSignalEntry entry = new VariableSignalEntry(signal);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of a task-specific variable.
        /// </summary>
        /// <param name="signal">The task-specific variable name.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <returns>The <see cref="RetrievedVariableSignalEntry"/> results of task-specific variable <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskId"/> is an invalid <see cref="TaskId"/> value.</exception>
        public RetrievedVariableSignalEntry this[string signal, TaskId taskId]
        {
            get
            {
                // This only matches results created with the same variable name and TaskId.
                VariableSignalEntry entry = new VariableSignalEntry(signal, taskId);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of a task-specific variable.
        /// </summary>
        /// <param name="signal">The task-specific variable name.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <returns>The <see cref="RetrievedVariableSignalEntry"/> results of task-specific variable <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex"/> is outside the range of <see cref="TaskId"/> values.</exception>
        public RetrievedVariableSignalEntry this[string signal, int taskIndex]
        {
            get
            {
                // A task index outside the TaskId value range throws ArgumentOutOfRangeException
                // here.
                VariableSignalEntry entry = new VariableSignalEntry(signal, taskIndex);
                return this[entry];
            }
        }
    }
}
