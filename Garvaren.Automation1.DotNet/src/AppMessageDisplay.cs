using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Provides methods for handling AppMessageDisplay callbacks.
    /// </summary>
    public sealed class AppMessageDisplay
    {
        private readonly int taskIndex;
        private readonly Requester requester;

        /// <summary>
        /// Each instance is bound to one task index, which Register and Unregister both use.
        /// </summary>
        internal AppMessageDisplay(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            this.requester = requester ?? throw new System.ArgumentNullException(nameof(requester));
        }

        /// <summary>
        /// Registers a callback that will run when an AppMessageDisplay is called
        /// in the C# program.
        /// </summary>
        /// <param name="handler">Callback that is invoked when an AppMessageDisplay message is received.</param>
        public void Register(System.Action<AppMessageDisplayArguments> handler)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException(nameof(handler));
            }

            // Registration goes through ControllerTaskCallback.RegisterCallbackHandler in the same
            // way as the other message callbacks. The handler's result is not used. An empty
            // AppMessageDisplayResponse is sent back, and it is sent only after the handler has
            // returned.
            ControllerTaskCallback.RegisterCallbackHandler(() => requester.Register.CallbackAppMessageDisplay((request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(request, messageRequest =>
            {
                AppMessageDisplayArguments args = GetArgumentsFrom(taskIndex, messageRequest);
                handler(args);
                // The response has no payload. It only confirms to the controller that the message
                // was handled.
                return new Communication.Requests.Callback.AppMessageDisplayResponse();
            }), taskIndex));
        }

        /// <summary>
        /// Unregisters a callback that was previously registered via Register().
        /// </summary>
        public void Unregister()
        {
            // Removes only the AppMessageDisplay callback for this task index.
            requester.Unregister.CallbackAppMessageDisplay(taskIndex);
        }

        /// <summary>
        /// The severity goes through the same two-step cast and mapping as in the message box path,
        /// so every message callback reports the same AppMessageSeverity values.
        /// </summary>
        internal static AppMessageDisplayArguments GetArgumentsFrom(int taskIndex, Communication.Requests.Callback.AppMessageDisplayRequest request)
        {
            AppMessageSeverity severity = ControllerTask.GetSeverityFrom((MessageSeverity)request.Severity);
            return new AppMessageDisplayArguments(taskIndex, request.Message_String, severity);
        }
    }

    /// <summary>
    /// Provides data to the app message display callback.
    /// </summary>
    public sealed class AppMessageDisplayArguments
    {
        /// <summary>
        /// A null message throws an exception before the handler sees the arguments.
        /// </summary>
        internal AppMessageDisplayArguments(int taskIndex, string message, AppMessageSeverity severity)
        {
            TaskIndex = taskIndex;
            Message = message ?? throw new System.ArgumentNullException(nameof(message));
            Severity = severity;
        }

        /// <summary>
        /// Gets the task index.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the message to display to the user.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the severity of the message to display.
        /// </summary>
        public AppMessageSeverity Severity { get; }
    }
}
