using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Facilitates sending "app message" messages from the AeroScript platform to the client software.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>Application Messages</b> may be sent by controller tasks and processed either by the Automation1 Controller
    /// (Command process) or the client software (External process).
    /// </para>
    /// <para>
    /// Like other processes, Automation1 is designed to allow 'callback/event' handlers to be registered to respond to
    /// Automation1 Controller events: such as 'appMessageBox()'. Additionally, there are also 'callback/event' handlers
    /// which may be setup for specific Automation1 APIs such as ControllerTaskAppMessages.
    /// </para>
    /// </remarks>
    public sealed class ControllerTaskAppMessages
    {
        /// <summary>
        /// All eight handlers share this task index and requester, but each one registers and
        /// unregisters independently.
        /// </summary>
        internal ControllerTaskAppMessages(int taskIndex, Requester requester)
        {
            this.Box = new AppMessageBox(taskIndex, requester);
            this.Display = new AppMessageDisplay(taskIndex, requester);
            this.DisplayDismiss = new AppMessageDisplayDismiss(taskIndex, requester);
            this.FileOpen = new AppMessageFileOpen(taskIndex, requester);
            this.FileSave = new AppMessageFileSave(taskIndex, requester);
            this.InputBox = new AppMessageInputBox(taskIndex, requester);
            this.Menu = new AppMessageMenu(taskIndex, requester);
            this.Lamp = new AppMessageLamp(taskIndex, requester);
        }

        /// <summary>
        /// Gets the facility for handling the "Message Box" message.
        /// </summary>
        public AppMessageBox Box { get; }

        /// <summary>
        /// Gets the facility for handling the "Message Display" message.
        /// </summary>
        public AppMessageDisplay Display { get; }

        /// <summary>
        /// Gets the facility for handling the "Message Display Dismiss" message.
        /// </summary>
        public AppMessageDisplayDismiss DisplayDismiss { get; }

        /// <summary>
        /// Gets the facility for handling the "Message File Open" message.
        /// </summary>
        public AppMessageFileOpen FileOpen { get; }

        /// <summary>
        /// Gets the facility for handling the "Message File Save" message.
        /// </summary>
        public AppMessageFileSave FileSave { get; }

        /// <summary>
        /// Gets the facility for handling the "Message Input Box" message.
        /// </summary>
        public AppMessageInputBox InputBox { get; }

        /// <summary>
        /// Gets the facility for handling the "Message Menu" message.
        /// </summary>
        public AppMessageMenu Menu { get; }

        /// <summary>
        /// Gets the facility for handling the "Message Lamp" message.
        /// </summary>
        public AppMessageLamp Lamp { get; }
    }
}
