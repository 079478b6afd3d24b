using System;

using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class facilitates the handling of "File Open" messages sent from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageFileOpen
    {
        /// <summary>
        /// The task index is fixed at construction, so every Register and Unregister call on this
        /// instance targets only this task's "File Open" handler.
        /// </summary>
        private readonly int taskIndex;
        private readonly Requester requester;

        internal AppMessageFileOpen(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            // A null requester is rejected here, so Register and Unregister can use it without
            // checking.
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// Registers the callback handler which is executed when the controller task issues a "File Open" message.
        /// </summary>
        /// <remarks>
        /// <para>The return value of the callback handler should be the "file path" selected by the end user.
        /// If the end user cancels file selection, then return an empty string.</para>
        /// </remarks>
        public void Register(Func<AppMessageFileOpenArguments, string> handler)
        {
            // The null check runs before anything is registered, so a null handler is never stored
            // and cannot fail later when the controller sends a message.
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            // RegisterCallbackHandler turns the controller's duplicate-registration error codes
            // into specific OperationExceptions. WrapCallbackHandler reports any exception thrown
            // while the message is handled as a callback failure.
            ControllerTaskCallback.RegisterCallbackHandler(
                () => requester.Register.CallbackAppMessageFileOpen(
                    (request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(
                        request,
                        messageRequest =>
                        {
                            // Arguments are built fresh for each incoming message, so the handler
                            // always sees that request's values.
                            var arguments = GetArgumentsFrom(this.taskIndex, messageRequest);

                            // The handler's string is sent back as the selected path. An empty
                            // string means the user cancelled.
                            return new Communication.Requests.Callback.AppMessageFileOpenResponse(
                                handler.Invoke(arguments));
                        }),
                    this.taskIndex));
        }

        /// <summary>
        /// Unregisters the existing callback handler.
        /// </summary>
        public void Unregister()
        {
            // This uses the same task index that Register used, so it removes only this task's
            // "File Open" handler.
            requester.Unregister.CallbackAppMessageFileOpen(taskIndex);
        }

        /// <summary>
        /// This maps the request fields one to one. A null string field makes the arguments
        /// constructor throw, and the wrapper then reports that as a handler failure.
        /// </summary>
        internal static AppMessageFileOpenArguments GetArgumentsFrom(
            int taskIndex,
            Communication.Requests.Callback.AppMessageFileOpenRequest request) =>
            new AppMessageFileOpenArguments(
                taskIndex,
                request.Title_String,
                request.Directory_String,
                request.DefaultFile_String,
                request.Filter_String,
                request.TakesFocus);
    }

    /// <summary>
    /// This class contains information about the "File Open" message sent to a controller task callback handler from the AeroScript platform.
    /// </summary>
    public sealed class AppMessageFileOpenArguments
    {
        internal AppMessageFileOpenArguments(
            int taskIndex,
            string title,
            string directory,
            string defaultFile,
            string filter,
            bool shouldTakeFocus)
        {
            this.TaskIndex = taskIndex;
            // After construction, Title, Directory, DefaultFile and Filter are never null. An
            // empty string is still accepted.
            this.Title = title ?? throw new ArgumentNullException("title");
            this.Directory = directory ?? throw new ArgumentNullException("directory");
            this.DefaultFile = defaultFile ?? throw new ArgumentNullException("defaultFile");
            this.Filter = filter ?? throw new ArgumentNullException("filter");
            this.ShouldTakeFocus = shouldTakeFocus;
        }

        /// <summary>
        /// Gets the index of the controller task that sent the "File Open" message.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the title of the "File Open" message.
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
        /// Gets whether the "File Open" message should attempt to acquire user focus.
        /// </summary>
        public bool ShouldTakeFocus { get; }
    }
}
