using System;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Turns any failure in a wrapped call into a ControllerException that carries the owning
	/// controller.
	/// </summary>
	internal sealed class ControllerExceptionHelper
	{
		private readonly Controller parentController;

		internal ControllerExceptionHelper(Controller parentController)
		{
			this.parentController = parentController;
		}

		/// <param name="action">The action to compute.</param>
		/// <param name="genericErrorMessage">Message to use for generic exceptions.</param>
		public void WrapCall(Action action, string genericErrorMessage)
		{
			// Adapts a void action to the generic overload; the true it returns is discarded.
			WrapCall(() =>
			{
				action();
				return true;
			}, genericErrorMessage);
		}

		/// <typeparam name="T">The type of value to return.</typeparam>
		/// <param name="function">The function to compute.</param>
		/// <param name="genericErrorMessage">Message to use for generic exceptions.</param>
		public T WrapCall<T>(Func<T> function, string genericErrorMessage)
		{
			try
			{
				return function();
			}
			catch (ErrorCodeException exception)
			{
				// Error code exceptions are rebuilt from their own code and get no generic
				// message.
				throw new ControllerException(parentController, exception);
			}
			catch (Exception exception)
			{
				// Any other exception gets the generic message prefixed to its own message, with
				// the original kept as the inner exception.
				throw new ControllerException(parentController, genericErrorMessage + ": " + exception.Message, exception);
			}
		}
	}
}
