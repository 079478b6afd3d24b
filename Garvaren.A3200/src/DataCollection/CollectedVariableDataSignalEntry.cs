/*
 * Wraps one collected variable signal, named by a string and an optional TaskId, in the shared
 * collected-entry base.
 */
using Garvaren.A3200.Tasks;
using System;

namespace Garvaren.A3200.DataCollection
{
    /// <summary>
    /// Variable data signal entry, including the data signal, points, and unit name.
    /// </summary>
    public class CollectedVariableDataSignalEntry : CollectedDataSignalEntry<string, Nullable<TaskId>, int>
    {
        /// <summary>
        /// Sets the argument to 0 and forwards to the full constructor.
        /// </summary>
        internal CollectedVariableDataSignalEntry(string signal, Nullable<TaskId> taskId, int index, double[] points, string unitName)
            : this(signal, taskId, index, 0, points, unitName)
        {
        }

		/// <summary>
		/// As with task entries, the index range runs from the first to the last sorted TaskId
		/// value, and null points throw in the base.
		/// </summary>
		internal CollectedVariableDataSignalEntry(string signal, Nullable<TaskId> taskId, int index, int argument, double[] points, string unitName)
			: base(signal, taskId, index, argument, (int)(TaskId)Enum.GetValues(typeof(TaskId)).GetValue(0), (int)(TaskId)Enum.GetValues(typeof(TaskId)).GetValue(Enum.GetValues(typeof(TaskId)).Length - 1), points, unitName)
		{
		}
    }
}
