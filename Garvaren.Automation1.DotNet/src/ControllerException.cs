using System;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// An exception that occurs while processing an <see cref="Automation1"/> action.
	/// </summary>
	public class ControllerException : System.Exception
	{
		/// <summary>
		/// Creates a new exception associted with a specific controller.
		/// </summary>
		/// <param name="controller">Controller associated with the error.</param>
		/// <param name="message">Error message.</param>
		internal ControllerException(Controller controller, string message)
			: this(controller, message, null)
		{
		}

		/// <summary>
		/// Creates a new exception associated with a specific controller and causing exception.
		/// </summary>
		/// <param name="controller">Controller associated with the error.</param>
		/// <param name="message">Error message.</param>
		/// <param name="innerException">Causing exception.</param>
		internal ControllerException(Controller controller, string message, System.Exception innerException)
			: base(message, innerException)
		{
			// Every constructor chains to this one, so Controller is always set.
			this.Controller = controller;
		}

		/// <summary>
		/// Creates a new exception that wraps a <see cref="ErrorCodeException"/> that occurred.
		/// </summary>
		/// <param name="controller">Controller associated with this exception.</param>
		/// <param name="errorCodeException">The <see cref="ErrorCodeException"/> that occurred.</param>
		internal ControllerException(Controller controller, ErrorCodeException errorCodeException)
			: this(controller, errorCodeException.Message, errorCodeException)
		{
			// Runs after the chained constructors, so Message and InnerException already come from
			// errorCodeException. The ErrorCode enum is cast to int because
			// CreateFromCodeAndLocation takes a numeric code.
			this.ErrorInformation = ErrorInformation.CreateFromCodeAndLocation((int)errorCodeException.ErrorCode, errorCodeException.ErrorLocation);
			// An empty additional message is stored as null, so callers only need a null check to
			// know whether the controller sent extra text.
			this.AdditionalInformation = string.IsNullOrEmpty(errorCodeException.AdditionalMessage) ? null : errorCodeException.AdditionalMessage;
		}

		#region Public Properties

		/// <summary>
		/// The controller that caused the exception.
		/// </summary>
		public Controller Controller
		{
			get;
		}

		#endregion

		#region Internal Properties

		/// <summary>
		/// The <see cref="ErrorInformation"/> returned from the  controller.
		/// </summary>
		internal ErrorInformation ErrorInformation
		{
			// Stays null when the exception was built from a plain message rather than from an
			// ErrorCodeException; the same holds for AdditionalInformation.
			get;
		}

		/// <summary>
		/// The additional information returned from the  controller.
		/// </summary>
		internal string AdditionalInformation
		{
			get;
		}

		#endregion
	}
}
