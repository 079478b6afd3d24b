using System;

using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class facilitates the handling of "Lamp" messages sent from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageLamp
    {
        /// <summary>
        /// This instance handles "Lamp" messages for this task index only.
        /// </summary>
        private readonly int taskIndex;
        private readonly Requester requester;

        internal AppMessageLamp(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            // The requester is checked once here and then used without checks.
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// Registers the callback handler which is executed when the controller task issues a "Lamp" message.
        /// </summary>
        public void Register(Action<AppMessageLampArguments> handler)
        {
            // The handler is checked before registering, so a null Action is never invoked later.
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            ControllerTaskCallback.RegisterCallbackHandler(
                () => requester.Register.CallbackAppMessageLamp(
                    (request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(
                        request,
                        messageRequest =>
                        {
                            // If the request values fail range checks, the constructor throws
                            // here, before the handler runs.
                            var arguments = GetArgumentsFrom(this.taskIndex, messageRequest);

                            handler.Invoke(arguments);

                            // A lamp message carries no answer, so an empty response is sent once
                            // the handler returns.
                            return new Communication.Requests.Callback.AppMessageLampResponse();
                        }),
                    this.taskIndex));
        }

        /// <summary>
        /// Unregisters the existing callback handler.
        /// </summary>
        public void Unregister()
        {
            requester.Unregister.CallbackAppMessageLamp(taskIndex);
        }

        /// <summary>
        /// LampNumber is cast to int before the constructor validates it.
        /// </summary>
        internal static AppMessageLampArguments GetArgumentsFrom(
            int taskIndex,
            Communication.Requests.Callback.AppMessageLampRequest request) =>
            new AppMessageLampArguments(
                taskIndex,
                request.Message_String,
                (int)request.LampNumber,
                request.RedValue,
                request.GreenValue,
                request.BlueValue);
    }

    /// <summary>
    /// This class contains information about the "Lamp" message sent to a controller task callback handler from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageLampArguments
    {
        internal AppMessageLampArguments(
            int taskIndex,
            string message,
            int lampNumber,
            int red,
            int green,
            int blue)
        {
            this.TaskIndex = taskIndex;
            this.Message = message ?? throw new ArgumentNullException("message");

            // Only negative lamp numbers are rejected, so zero is accepted.
            if (lampNumber < 0)
            {
                throw new ArgumentOutOfRangeException("The lamp number must be greater than zero.");
            }

            // Each colour channel must be within 0–255 inclusive. For example, 256 or -1 throws,
            // and 0 or 255 passes.
            if (red < 0 || red > 255)
            {
                throw new ArgumentOutOfRangeException("The red value of the lamp's RGB color must be between 0 and 255 (inclusive).");
            }

            if (green < 0 || green > 255)
            {
                throw new ArgumentOutOfRangeException("The green value of the lamp's RGB color must be between 0 and 255 (inclusive).");
            }

            if (blue < 0 || blue > 255)
            {
                throw new ArgumentOutOfRangeException("The blue value of the lamp's RGB color must be between 0 and 255 (inclusive).");
            }

            // Values are assigned only after every check passes, so no partly valid object is ever
            // created.
            this.LampNumber = lampNumber;
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
        }

        /// <summary>
        /// Gets the index of the controller task that sent the "Lamp" message.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the text to display beside the controller lamp.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the lamp number.
        /// </summary>
        public int LampNumber { get; }

        /// <summary>
        /// Gets the value (from 0 - 255) indicating the intensity of the red light that is displayed on the controller lamp.
        /// </summary>
        public int Red { get; }

        /// <summary>
        /// Gets the value (from 0 - 255) indicating the intensity of the green light that is displayed on the controller lamp.
        /// </summary>
        public int Green { get; }

        /// <summary>
        /// Gets the value (from 0 - 255) indicating the intensity of the blue light that is displayed on the controller lamp.
        /// </summary>
        public int Blue { get; }
    }
}
