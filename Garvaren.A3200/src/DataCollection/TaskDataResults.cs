using Garvaren.A3200.Tasks;
using System;
using System.Collections.Generic;

namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Provides results of task data.
	/// </summary>
	public class TaskDataResults : CategoryDataResults<TaskDataSignal, Nullable<TaskId>, int, CollectedTaskDataSignalEntry>
    {
        /// <summary>
        /// Task entries are keyed by signal plus a task given either as a TaskId or as a plain
        /// index.
        /// </summary>
        internal TaskDataResults(IEnumerable<CollectedTaskDataSignalEntry> data)
			: base(data)
        {
        }

        /// <summary>
		/// Returns the specified properties of task data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
        /// <param name="taskId">Task number.</param>
        public CollectedTaskDataSignalEntry this[TaskDataSignal signal, TaskId taskId]
        {
            get
            {
                // Only signal and task are in this key, so it matches entries collected without an
                // argument.
                TaskDataSignalEntry tmp = new TaskDataSignalEntry(signal, taskId);
                return this[tmp];
            }
        }

        /// <summary>
		/// Returns the specified properties of task data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
        /// <param name="taskIndex">Task index.</param>
        public CollectedTaskDataSignalEntry this[TaskDataSignal signal, int taskIndex]
        {
            get
            {
                // The plain-index form lets callers pass a task number without casting to TaskId.
                TaskDataSignalEntry tmp = new TaskDataSignalEntry(signal, taskIndex);
                return this[tmp];
            }
        }

        /// <summary>
		/// Returns the specified properties of task data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
        /// <param name="taskId">Task number.</param>
        /// <param name="argument"><paramref name="signal"/> argument.</param>
		public CollectedTaskDataSignalEntry this[TaskDataSignal signal, TaskId taskId, int argument]
        {
            get
            {
				// The argument is part of the key and must match the one used when the signal was
				// collected.
				TaskDataSignalEntry tmp = new TaskDataSignalEntry(signal, taskId, argument);
				return this[tmp];
			}
        }

		/// <summary>
		/// Returns the specified properties of task data.
		/// </summary>
		/// <param name="signal">Data signal.</param>
		/// <param name="taskIndex">Task index.</param>
		/// <param name="argument"><paramref name="signal"/> argument.</param>
		public CollectedTaskDataSignalEntry this[TaskDataSignal signal, int taskIndex, int argument]
        {
            get
            {
                // Same lookup as the TaskId form with an argument, using a plain index.
                TaskDataSignalEntry tmp = new TaskDataSignalEntry(signal, taskIndex, argument);
                return this[tmp];
            }
        }
    }
}
