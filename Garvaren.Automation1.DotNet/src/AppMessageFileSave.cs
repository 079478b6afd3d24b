using System;

using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class facilitates the handling of "File Save" messages sent from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageFileSave
    {
        /// <summary>
        /// Every registration made through this instance is keyed by this task index alone.
        /// </summary>
        private readonly int taskIndex;
        private readonly Requester requester;

        internal AppMessageFileSave(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            // The requester is checked once here because all later members use it without a null
            // check.
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// Registers the callback handler which is executed when the controller task issues a "File Save" message.
        /// </summary>
        /// <remarks>
        /// <para>The return value of the callback handler should be the "file path" selected by the end user.
        /// If the end user cancels file selection, then return an empty string.</para>
        /// </remarks>
        public void Register(Func<AppMessageFileSaveArguments, string> handler)
        {
            // A null handler is rejected up front rather than when the first "File Save" message
            // arrives.
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            // Registering twice for the same task surfaces as an OperationException from
            // RegisterCallbackHandler, not as a raw controller error.
            ControllerTaskCallback.RegisterCallbackHandler(
                () => requester.Register.CallbackAppMessageFileSave(
                    (request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(
                        request,
                        messageRequest =>
                        {
                            // Any exception thrown while building the arguments happens inside the
                            // wrapper, so it reaches the controller as a callback failure.
                            var arguments = GetArgumentsFrom(this.taskIndex, messageRequest);

                            // The handler's return value becomes the chosen save path. An empty
                            // string signals that the user cancelled.
                            return new Communication.Requests.Callback.AppMessageFileSaveResponse(
                                handler.Invoke(arguments));
                        }),
                    this.taskIndex));
        }

        /// <summary>
        /// Unregisters the existing callback handler.
        /// </summary>
        public void Unregister()
        {
            // This removes the handler registered for this task index only. Other tasks are
            // unaffected.
            requester.Unregister.CallbackAppMessageFileSave(taskIndex);
        }

        /// <summary>
        /// Field-for-field copy of the request. The string fields must be non-null or the
        /// constructor throws.
        /// </summary>
        internal static AppMessageFileSaveArguments GetArgumentsFrom(
            int taskIndex,
            Communication.Requests.Callback.AppMessageFileSaveRequest request) =>
            new AppMessageFileSaveArguments(
                taskIndex,
                request.Title_String,
                request.Directory_String,
                request.DefaultFile_String,
                request.Filter_String,
                request.TakesFocus);
    }

    /// <summary>
    /// This class contains information about the "File Save" message sent to a controller task callback handler from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageFileSaveArguments
    {
        internal AppMessageFileSaveArguments(
            int taskIndex,
            string title,
            string directory,
            string defaultFile,
            string filter,
            bool shouldTakeFocus)
        {
            this.TaskIndex = taskIndex;
            // The null checks guarantee that handlers can read every string property without
            // testing for null.
            this.Title = title ?? throw new ArgumentNullException("title");
            this.Directory = directory ?? throw new ArgumentNullException("directory");
            this.DefaultFile = defaultFile ?? throw new ArgumentNullException("defaultFile");
            this.Filter = filter ?? throw new ArgumentNullException("filter");
            this.ShouldTakeFocus = shouldTakeFocus;
        }

        /// <summary>
        /// Gets the index of the controller task that sent the "File Save" message.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the title of the "File Save" message.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Gets the directory containing the files.
        /// </summary>
        public string Directory { get; }

        /// <summary>
        /// Gets the default file in the directory location.
        /// </summary>
        public string DefaultFile { get; }

        /// <summary>
        /// Gets the file filter string.
        /// </summary>
        public string Filter { get; }

        /// <summary>
        /// Gets whether the "File Save" message should attempt to acquire user focus.
        /// </summary>
        public bool ShouldTakeFocus { get; }
    }
}
