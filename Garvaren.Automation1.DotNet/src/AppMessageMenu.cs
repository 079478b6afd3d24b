using System;

using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class facilitates the handling of "Menu" messages sent from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageMenu
    {
        /// <summary>
        /// The task index fixed here keys every "Menu" registration made through this instance.
        /// </summary>
        private readonly int taskIndex;
        private readonly Requester requester;

        internal AppMessageMenu(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            // Rejecting a null requester here lets the rest of the class use it unchecked.
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// Registers the callback handler which is executed when the controller task issues a "Menu" message.
        /// </summary>
        /// <remarks>
        /// <para>The return value of the callback handler should be the number of the option selected by the end user.
        /// Option numbers are <b>1-based</b>. If the end user cancels the menu selection, then return a value of <b>0</b>.</para>
        /// </remarks>
        public void Register(Func<AppMessageMenuArguments, int> handler)
        {
            // A null handler is rejected before anything is registered with the controller.
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            ControllerTaskCallback.RegisterCallbackHandler(
                () => requester.Register.CallbackAppMessageMenu(
                    (request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(
                        request,
                        messageRequest =>
                        {
                            var arguments = GetArgumentsFrom(this.taskIndex, messageRequest);

                            // The returned int is the 1-based option the user chose, or 0 if the
                            // menu was cancelled. For example, picking the second of three options
                            // returns 2.
                            return new Communication.Requests.Callback.AppMessageMenuResponse(
                                handler.Invoke(arguments));
                        }),
                    this.taskIndex));
        }

        /// <summary>
        /// Unregisters the existing callback handler.
        /// </summary>
        public void Unregister()
        {
            requester.Unregister.CallbackAppMessageMenu(taskIndex);
        }

        internal static AppMessageMenuArguments GetArgumentsFrom(
            int taskIndex,
            Communication.Requests.Callback.AppMessageMenuRequest request)
        {
            var severity = ControllerTask.GetSeverityFrom((MessageSeverity)request.Severity);
            // The options arrive as a request collection and are converted into a plain string
            // array for the arguments.
            var options = RequestHelper.ToStringArray(request.Options);

            return new AppMessageMenuArguments(
                taskIndex,
                request.Title_String,
                request.Message_String,
                options,
                (int)request.DefaultOption,
                severity,
                request.TakesFocus);
        }
    }

    /// <summary>
    /// This class contains information about the "Menu" message sent to a controller task callback handler from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageMenuArguments
    {
        internal AppMessageMenuArguments(
            int taskIndex,
            string title,
            string message,
            string[] options,
            int defaultOption,
            AppMessageSeverity severity,
            bool shouldTakeFocus)
        {
            this.TaskIndex = taskIndex;
            this.Title = title ?? throw new ArgumentNullException("title");
            this.Message = message ?? throw new ArgumentNullException("message");
            // Options must not be null, but an empty array is accepted.
            this.Options = options ?? throw new ArgumentNullException("options");
            this.DefaultOption = defaultOption;
            this.Severity = severity;
            this.ShouldTakeFocus = shouldTakeFocus;
        }

        /// <summary>
        /// Gets the index of the controller task that sent the "Menu" message.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the title of the "Menu" message.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Gets the message text to display with the "Menu".
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the selection options of the "Menu".
        /// </summary>
        public string[] Options { get; }

        /// <summary>
        /// Gets the default option index of the "Menu". Option indices are 1-based.
        /// </summary>
        public int DefaultOption { get; }

        /// <summary>
        /// Gets the severity level of the message sent to the "Menu".
        /// </summary>
        public AppMessageSeverity Severity { get; }

        /// <summary>
        /// Gets whether the "Menu" message should attempt to acquire user focus.
        /// </summary>
        public bool ShouldTakeFocus { get; }
    }
}
