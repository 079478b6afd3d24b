/*
 * Wraps another request layer and forwards every member to it. The four calls that talk to the
 * controller go through ControllerExceptionHelper.WrapCall, so their failures surface as
 * ControllerException. The handler property and IsLoggedIn pass straight through without wrapping.
 */
using System;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// An <see cref="IRequestLayer"/> that converts request layer errors into controller errors.
	/// </summary>
	internal class ControllerRequestLayer : IRequestLayer
	{
		private readonly IRequestLayer wrappedRequestLayer;
		private readonly ControllerExceptionHelper controllerExceptionHelper;

		internal ControllerRequestLayer(IRequestLayer wrappedRequestLayer, ControllerExceptionHelper controllerExceptionHelper)
		{
			// The null checks fail at construction. Without them, a null would surface later as a
			// NullReferenceException, which WrapCall would report as a generic controller error.
			this.wrappedRequestLayer = wrappedRequestLayer ?? throw new ArgumentNullException(nameof(wrappedRequestLayer));
			this.controllerExceptionHelper = controllerExceptionHelper ?? throw new ArgumentNullException(nameof(controllerExceptionHelper));
		}

		/// <inheritdoc/>
		public Func<Message, MessageId, Message> ProcessIncomingMessageHandler
		{
			get => wrappedRequestLayer.ProcessIncomingMessageHandler;
			set => wrappedRequestLayer.ProcessIncomingMessageHandler = value;
		}

		/// <inheritdoc />
		public bool IsLoggedIn => wrappedRequestLayer.IsLoggedIn;

		/// <inheritdoc />
		public IResponse SendRequest(IRequest requestToSend, TimeSpan responseTimeout)
		{
			// An ErrorCodeException is rethrown as a ControllerException built from it. Any other
			// exception is rewrapped with this text in front; one with the message "timeout"
			// becomes "Could not get data from the controller: timeout".
			return controllerExceptionHelper.WrapCall(() => wrappedRequestLayer.SendRequest(requestToSend, responseTimeout), "Could not get data from the controller");
		}

		/// <inheritdoc />
		public void SendEvent(IEvent eventToSend)
		{
			controllerExceptionHelper.WrapCall(() => wrappedRequestLayer.SendEvent(eventToSend), "Could not send data to the controller");
		}

		/// <inheritdoc />
		public void Wait()
		{
			controllerExceptionHelper.WrapCall(() => wrappedRequestLayer.Wait(), "Internal error");
		}

		/// <inheritdoc />
		public void LogOut()
		{
			controllerExceptionHelper.WrapCall(() => wrappedRequestLayer.LogOut(), "Log out exception");
		}
	}
}
