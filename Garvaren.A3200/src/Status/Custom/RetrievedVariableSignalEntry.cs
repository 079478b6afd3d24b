namespace Garvaren.A3200.Status.Custom
{
    using System;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents a result retrieved from an task-specific variable signal via a custom diagnostic.
    /// </summary>
    public class RetrievedVariableSignalEntry :
        RetrievedSignalEntry<string, TaskId?, int>
    {
        /// <summary>
        /// To be used by <see cref="Controller"/> to create all results that <see cref="Controller.CustomDiagnostics"/> retrieves.
        /// </summary>
        /// <param name="signal">The name of the task-specific variable.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <param name="points">The retrieved value to the task-specific variable.</param>
        /// <param name="unitName">The name of the units of <paramref name="points"/>.</param>
        internal RetrievedVariableSignalEntry(string signal, TaskId? taskId, int taskIndex, double points, string unitName) :
            this(signal, taskId, taskIndex, 0, points, unitName)
        {
        }

        /// <summary>
        /// To be used by <see cref="Controller"/> to create all results that <see cref="Controller.CustomDiagnostics"/> retrieves.
        /// </summary>
        /// <param name="signal">The name of the task-specific variable.</param>
        /// <param name="taskId">The ID of the task.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <param name="argument">The argument to the variable.</param>
        /// <param name="points">The retrieved value to the task-specific variable.</param>
        /// <param name="unitName">The name of the units of <paramref name="points"/>.</param>
        internal RetrievedVariableSignalEntry(string signal, TaskId? taskId, int taskIndex, int argument, double points, string unitName) :
            base(signal, taskId, taskIndex, argument, ((int[])Enum.GetValues(typeof(TaskId)))[0], ((int[])Enum.GetValues(typeof(TaskId)))[Enum.GetValues(typeof(TaskId)).Length - 1], points, unitName)
        {
        }
    }
}
