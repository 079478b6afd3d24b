using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Provides methods for handling AppMessageDisplayDismiss callbacks.
    /// </summary>
    public sealed class AppMessageDisplayDismiss
    {
        private readonly int taskIndex;
        private readonly Requester requester;

        /// <summary>
        /// Each instance is bound to one task index, which Register and Unregister both use.
        /// </summary>
        internal AppMessageDisplayDismiss(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            this.requester = requester ?? throw new System.ArgumentNullException(nameof(requester));
        }

        /// <summary>
        /// Registers a callback that will run when an AppMessageDisplayDismiss is called
        /// in the C# program.
        /// </summary>
        /// <param name="handler">Callback that is invoked when an AppMessageDisplayDismiss message is received.</param>
        public void Register(System.Action<AppMessageDisplayDismissArguments> handler)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException(nameof(handler));
            }

            // Registration uses the same pattern as AppMessageDisplay. The handler is called with
            // the task index and the severity of the message being cleared, and an empty response
            // is sent back after the handler returns.
            ControllerTaskCallback.RegisterCallbackHandler(() => requester.Register.CallbackAppMessageDisplayDismiss((request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(request, messageRequest =>
            {
                AppMessageDisplayDismissArguments args = GetArgumentsFrom(taskIndex, messageRequest);
                handler(args);
                return new Communication.Requests.Callback.AppMessageDisplayDismissResponse();
            }), taskIndex));
        }

        /// <summary>
        /// Unregisters a callback that was previously registered via Register().
        /// </summary>
        public void Unregister()
        {
            // Removes only the AppMessageDisplayDismiss callback for this task index.
            requester.Unregister.CallbackAppMessageDisplayDismiss(taskIndex);
        }

        /// <summary>
        /// The request carries no message text, only a severity. That severity says which kind of
        /// message the application should clear.
        /// </summary>
        internal static AppMessageDisplayDismissArguments GetArgumentsFrom(int taskIndex, Communication.Requests.Callback.AppMessageDisplayDismissRequest request)
        {
            AppMessageSeverity severity = ControllerTask.GetSeverityFrom((MessageSeverity)request.Severity);
            return new AppMessageDisplayDismissArguments(taskIndex, severity);
        }
    }

    /// <summary>
    /// Provides data to the app message display dismiss callback.
    /// </summary>
    public sealed class AppMessageDisplayDismissArguments
    {
        internal AppMessageDisplayDismissArguments(int taskIndex, AppMessageSeverity severity)
        {
            TaskIndex = taskIndex;
            Severity = severity;
        }

        /// <summary>
        /// Gets the task index.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the severity of the message to clear.
        /// </summary>
        public AppMessageSeverity Severity { get; }
    }
}
