using System.Linq;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Tasks;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Commands;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Information;

namespace Garvaren.Ensemble.Status
{
	/// <summary>
	/// Arguments to indicate new task state information has arrived to the controllers memory map and is ready for the DLL memory mapping
	/// device shared memory.
	/// </summary>
	public class NewTaskStatesArrivedEventArgs : ControllerEventArgs
	{
		/// <summary>
		/// Task states keyed by TaskId, held exactly as passed in.
		/// </summary>
		private INamedConstantCollection<TaskState, TaskId> taskStates;

		/// <summary>
		/// The data that was polled from the controller.
		/// </summary>
		public INamedConstantCollection<TaskState, TaskId> TaskStates { get { return taskStates; } }

		/// <summary>
		/// No null check; the collection reference is stored and exposed as given.
		/// </summary>
		internal NewTaskStatesArrivedEventArgs(Controller controller, INamedConstantCollection<TaskState, TaskId> taskStates)
			: base(controller)
		{
			this.taskStates = taskStates;
		}
	}
	
}
