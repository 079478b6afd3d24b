using System;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble.Tasks {
	/// <summary>
	/// Represents one task on an Ensemble controller.
	/// </summary>
	public class TasksCollection: NamedConstantCollection<Task, TaskId> {
		private readonly Controller controller;
		/// <summary>
		/// Gets the states.
		/// </summary>
		/// <value>The states.</value>
		public INamedConstantCollection<TaskState, TaskId> States {
			get {
				// The native call allocates the buffer; it is freed below after the values are
				// copied out.
				IntPtr task;
				Wrapper.dllGetTaskStates(this.controller, out task);
				// Reads nine consecutive 32-bit states; the native buffer must hold at least that
				// many.
				TaskState[] states = new TaskState[9];
				IntPtr current = task;
				for (int i = 0; i < states.Length; i++) {
					states[i] = (TaskState)Marshal.ReadInt32(current);
					current = InternalUtilities.IncrementPointer(current, typeof(int));
				}

				Wrapper.dllFreeTaskStateAllocation(task);
				// The 6 is passed to TaskInfoCollection as is.
				return new TaskInfoCollection<TaskState>(states, 6);
			}
		}

		/// <summary>
		/// Stops the execution of all of the drives tasks.
		/// </summary>
		public void StopPrograms() {
			// A single native call resets every task at once, unlike the per-task overload.
			Wrapper.dllResetAllTasks(this.controller);
		}

		/// <summary>
		/// Stops the execution of only the specified tasks.
		/// </summary>
		/// <param name="taskIds">The task ids.</param>
		public void StopPrograms(TaskId[] taskIds) {
			foreach (TaskId id in taskIds) {
				// Indexes allTasks by the id value, so the default task can be stopped too.
				this.AllTasks[(int)id].Program.Stop();
			}
		}

		internal TasksCollection(Controller controller) {
			this.controller = controller;

			// Creates one Task per TaskId value, so array position follows enum order.
			TaskId[] names = (TaskId[])Enum.GetValues(typeof(TaskId));
			Task[] tasks = new Task[names.Length];
			Task[] allTasks = new Task[names.Length];

			for (int i = 0; i < names.Length; i++) {
				allTasks[i] = new Task(controller, (int)names[i]);
				// The library task is left as a null slot in the public collection but stays
				// reachable through AllTasks.
				if (names[i] != TaskId.TLibrary) {
					tasks[i] = allTasks[i];
				}
			}

			this.Objects = tasks;
			this.allTasks = allTasks;
		}
		private readonly Task[] allTasks;

		internal Task[] AllTasks {
			get { return this.allTasks; }
		}
	}
}
