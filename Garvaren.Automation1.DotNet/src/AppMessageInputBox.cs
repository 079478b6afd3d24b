using System;

using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class facilitates the handling of "Input Box" messages sent from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageInputBox
    {
        /// <summary>
        /// The task index decides which controller task's "Input Box" messages this instance
        /// handles.
        /// </summary>
        private readonly int taskIndex;
        private readonly Requester requester;

        internal AppMessageInputBox(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            // Rejecting a null requester here keeps Register and Unregister free of null checks.
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// Registers the callback handler which is executed when the controller task issues an "Input Box" message.
        /// </summary>
        /// <remarks>
        /// <para>The return value of the callback handler should be the string value entered by the end user.
        /// If the end user cancels the input box, then return an empty string.</para>
        /// </remarks>
        public void Register(Func<AppMessageInputBoxArguments, string> handler)
        {
            // A null handler is rejected before registration, so the controller never calls into
            // one.
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            // The registration key is the task index, so each task can have at most one "Input
            // Box" handler.
            ControllerTaskCallback.RegisterCallbackHandler(
                () => requester.Register.CallbackAppMessageInputBox(
                    (request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(
                        request,
                        messageRequest =>
                        {
                            var arguments = GetArgumentsFrom(this.taskIndex, messageRequest);

                            // The handler's string is returned as the user's input. An empty
                            // string means the input box was cancelled.
                            return new Communication.Requests.Callback.AppMessageInputBoxResponse(
                                handler.Invoke(arguments));
                        }),
                    this.taskIndex));
        }

        /// <summary>
        /// Unregisters the existing callback handler.
        /// </summary>
        public void Unregister()
        {
            // This unregisters only the handler for this task index.
            requester.Unregister.CallbackAppMessageInputBox(taskIndex);
        }

        internal static AppMessageInputBoxArguments GetArgumentsFrom(
            int taskIndex,
            Communication.Requests.Callback.AppMessageInputBoxRequest request)
        {
            // A severity value outside the four known levels makes GetSeverityFrom throw. During a
            // callback, the wrapper reports that as a handler failure.
            var severity = ControllerTask.GetSeverityFrom((MessageSeverity)request.Severity);

            return new AppMessageInputBoxArguments(
                taskIndex,
                request.Title_String,
                request.Message_String,
                request.DefaultText_String,
                severity,
                request.TakesFocus);
        }
    }

    /// <summary>
    /// This class contains information about the "Input Box" message sent to a controller task callback handler from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageInputBoxArguments
    {
        internal AppMessageInputBoxArguments(
            int taskIndex,
            string title,
            string message,
            string defaultText,
            AppMessageSeverity severity,
            bool shouldTakeFocus)
        {
            this.TaskIndex = taskIndex;
            this.Title = title ?? throw new ArgumentNullException("title");
            this.Message = message ?? throw new ArgumentNullException("message");
            // Title, Message and DefaultText are never null after construction. An empty string is
            // allowed.
            this.DefaultText = defaultText ?? throw new ArgumentNullException("defaultText");
            this.Severity = severity;
            this.ShouldTakeFocus = shouldTakeFocus;
        }

        /// <summary>
        /// Gets the index of the controller task that sent the "Input Box" message.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the title of the "Input Box" message.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Gets the message text to display in the "Input Box".
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the default text to display in the "Input Box".
        /// </summary>
        public string DefaultText { get; }

        /// <summary>
        /// Gets the severity level of the message sent to the "Input Box".
        /// </summary>
        public AppMessageSeverity Severity { get; }

        /// <summary>
        /// Gets whether the "Input Box" message should attempt to acquire user focus.
        /// </summary>
        public bool ShouldTakeFocus { get; }
    }
}
