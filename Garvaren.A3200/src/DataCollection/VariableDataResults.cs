using Garvaren.A3200.Tasks;
using System;
using System.Collections.Generic;

namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Provides results of variable data.
	/// </summary>
	public class VariableDataResults : CategoryDataResults<string, Nullable<TaskId>, int, CollectedVariableDataSignalEntry>
	{
		/// <summary>
		/// Variable entries use the variable name as the signal, with the task as an optional
		/// qualifier.
		/// </summary>
		internal VariableDataResults(IEnumerable<CollectedVariableDataSignalEntry> data)
			: base(data)
		{
		}

		/// <summary>
		/// Returns the specified properties of variable data.
		/// </summary>
		/// <param name="signal">Variable name.</param>
		public CollectedVariableDataSignalEntry this[string signal]
		{
			get
			{
				// No task is given, so this key matches a variable collected without a task.
				VariableDataSignalEntry tmp = new VariableDataSignalEntry(signal);
				return this[tmp];
			}
		}

		/// <summary>
		/// Returns the specified properties of variable data.
		/// </summary>
		/// <param name="signal">Variable name.</param>
		/// <param name="taskId">Task number.</param>
		public CollectedVariableDataSignalEntry this[string signal, TaskId taskId]
		{
			get
			{
				// The task narrows the lookup to the variable as seen in that task.
				VariableDataSignalEntry tmp = new VariableDataSignalEntry(signal, taskId);
				return this[tmp];
			}
		}

		/// <summary>
		/// Returns the specified properties of variable data.
		/// </summary>
		/// <param name="signal">Variable name.</param>
		/// <param name="taskIndex">Task index.</param>
		public CollectedVariableDataSignalEntry this[string signal, int taskIndex]
		{
			get
			{
				// The plain index names the task without a TaskId cast.
				VariableDataSignalEntry tmp = new VariableDataSignalEntry(signal, taskIndex);
				return this[tmp];
			}
		}
	}
}
