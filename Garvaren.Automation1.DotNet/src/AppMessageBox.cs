using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Provides methods for handling AppMessageBox callbacks.
    /// </summary>
    public sealed class AppMessageBox
    {
        private readonly int taskIndex;
        private readonly Requester requester;

        /// <summary>
        /// Each instance is tied to a single controller task, chosen by taskIndex. Both Register
        /// and Unregister use that index.
        /// </summary>
        internal AppMessageBox(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            this.requester = requester ?? throw new System.ArgumentNullException(nameof(requester));
        }

        /// <summary>
        /// Registers a callback that will run when an AppMessageBox is called
        /// in the C# program.
        /// </summary>
        /// <param name="handler">Callback that is invoked when an AppMessageBox message is received.</param>
        public void Register(System.Func<AppMessageBoxArguments, int> handler)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException(nameof(handler));
            }

            // The requester registration runs inside a delegate that is passed to
            // ControllerTaskCallback.RegisterCallbackHandler, rather than being called directly.
            // The wrapper turns each incoming AppMessageBoxRequest into arguments, calls handler
            // on them, and sends back the handler's int in the response. That int is what the task
            // program receives as the message box result.
            ControllerTaskCallback.RegisterCallbackHandler(() => requester.Register.CallbackAppMessageBox((request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(request, messageRequest =>
            {
                AppMessageBoxArguments args = GetArgumentsFrom(taskIndex, messageRequest);
                // The value returned by the application's handler becomes the reply to the
                // controller. The handler must return before the task program can get its answer.
                return new Communication.Requests.Callback.AppMessageBoxResponse(handler(args));
            }), taskIndex));
        }

        /// <summary>
        /// Unregisters a callback that was previously registered via Register().
        /// </summary>
        public void Unregister()
        {
            // Removes only the AppMessageBox callback for this task. Callbacks registered for
            // other tasks stay registered, and so do the other message callbacks for this same
            // task.
            requester.Unregister.CallbackAppMessageBox(taskIndex);
        }

        /// <summary>
        /// Converts the wire request into public arguments. The protocol severity is cast to
        /// MessageSeverity and then mapped to AppMessageSeverity by ControllerTask.GetSeverityFrom.
        /// The button names are turned into a string array whose order is the order the request
        /// carried.
        /// </summary>
        internal static AppMessageBoxArguments GetArgumentsFrom(int taskIndex, Communication.Requests.Callback.AppMessageBoxRequest request)
        {
            AppMessageSeverity severity = ControllerTask.GetSeverityFrom((MessageSeverity)request.Severity);
            string[] buttons = RequestHelper.ToStringArray(request.ButtonNames);
            return new AppMessageBoxArguments(taskIndex, request.Title_String, request.Message_String, buttons, severity, request.TakesFocus);
        }
    }

    /// <summary>
    /// Provides data to the app message box callback.
    /// </summary>
    public sealed class AppMessageBoxArguments
    {
        /// <summary>
        /// A null title, message or button array throws an exception here. That exception is raised
        /// while the callback is being processed, before the handler is ever invoked.
        /// </summary>
        internal AppMessageBoxArguments(int taskIndex, string title, string message, string[] buttons, AppMessageSeverity severity, bool shouldTakeFocus)
        {
            TaskIndex = taskIndex;
            Title = title ?? throw new System.ArgumentNullException(nameof(title));
            Message = message ?? throw new System.ArgumentNullException(nameof(message));
            Buttons = buttons ?? throw new System.ArgumentNullException(nameof(buttons));
            Severity = severity;
            ShouldTakeFocus = shouldTakeFocus;
        }

        /// <summary>
        /// Gets the task index.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the title of the callback.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Gets the message to display to the user.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the collection of buttons to display.
        /// </summary>
        public string[] Buttons { get; }

        /// <summary>
        /// Gets the severity of the message to display.
        /// </summary>
        public AppMessageSeverity Severity { get; }

        /// <summary>
        /// Gets a value indicating whether this callback should take focus.
        /// </summary>
        public bool ShouldTakeFocus { get; }
    }
}
