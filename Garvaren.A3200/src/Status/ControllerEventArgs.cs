using System;
using System.Linq;
using Garvaren.A3200.Tasks;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Status
{
	/// <summary>
	/// Event arguments that carry the controller the event came from.
	/// </summary>
	public class ControllerEventArgs : EventArgs
	{
		private readonly Controller controller;

		internal ControllerEventArgs(Controller controller)
		{
			this.controller = controller;
		}

		/// <summary>
		/// Gets the controller the event came from.
		/// </summary>
		public Controller Controller { get { return this.controller; } }
	}

	/// <summary>
	/// Event arguments for an error that occurred on a controller.
	/// </summary>
	public class ErrorEventArgs : ControllerEventArgs
	{
		private readonly Exception exception;

		internal ErrorEventArgs(Controller controller, Exception exception)
			: base(controller)
		{
			this.exception = exception;
		}

		/// <summary>
		/// Gets the exception that occurred.
		/// </summary>
		public Exception Exception { get { return this.exception; } }
	}

	/// <summary>
	/// Event arguments carrying newly polled task states.
	/// </summary>
	public class NewTaskStatesArrivedEventArgs : ControllerEventArgs
	{
		private readonly TaskStatus[] taskStates;

		internal NewTaskStatesArrivedEventArgs(Controller controller, INamedConstantCollection<TaskStatusData, TaskId> taskStates)
			: base(controller)
		{
			this.taskStates = taskStates.Select(data => new TaskStatus(data)).ToArray();
		}

		/// <summary>
		/// Gets the states of the tasks, indexed by task number.
		/// </summary>
		public TaskStatus[] TaskStates { get { return this.taskStates; } }
	}

	/// <summary>
	/// Event arguments carrying a newly polled diagnostics packet.
	/// </summary>
	public class NewDiagPacketArrivedEventArgs : ControllerEventArgs
	{
		private readonly ControllerDiagPacket data;

		internal NewDiagPacketArrivedEventArgs(Controller controller, ControllerDiagPacket data)
			: base(controller)
		{
			this.data = data;
		}

		/// <summary>
		/// Gets the diagnostics packet.
		/// </summary>
		public ControllerDiagPacket Data { get { return this.data; } }
	}
}
