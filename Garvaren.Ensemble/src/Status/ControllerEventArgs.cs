using System;

namespace Garvaren.Ensemble.Status
{
	/// <summary>
	/// Arguments for an event raised on behalf of a controller.
	/// </summary>
	public class ControllerEventArgs : EventArgs
	{
		/// <summary>
		/// Stored as given, with no null check.
		/// </summary>
		private Controller controller;

		internal ControllerEventArgs(Controller controller)
		{
			this.controller = controller;
		}

		/// <summary>
		/// The controller the event relates to.
		/// </summary>
		public Controller Controller { get { return this.controller; } }
	}

	/// <summary>
	/// Arguments to indicate an error has occurred.
	/// </summary>
	public class ErrorEventArgs : ControllerEventArgs
	{
		/// <summary>
		/// Stored as given, with no null check.
		/// </summary>
		private Exception exception;

		internal ErrorEventArgs(Controller controller, Exception exception)
			: base(controller)
		{
			this.exception = exception;
		}

		/// <summary>
		/// The error that occurred.
		/// </summary>
		public Exception Exception { get { return this.exception; } }
	}
}
