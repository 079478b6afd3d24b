namespace Garvaren.A3200.Callbacks
{
    using System;
    using System.Text;
    using Garvaren.A3200.Exceptions;
    using Garvaren.A3200.Properties;
    using Garvaren.A3200.SystemDLLWrapper;
    using Forms = System.Windows.Forms;

    /// <summary>
    /// Container for controller task callbacks.
    /// </summary>
    public class TaskCallbackContainer
    {
        #region Constants

        /// <summary>
        /// All message-style callbacks (display, box, clear, file select, show, hide, input, lamp
        /// and menu) share this one registration number and are told apart by the sub-code in
        /// argument 0.
        /// </summary>
        private const int MessageCallbackNumber = 1001;
        /// <summary>
        /// Scope callbacks use their own registration number, so they can be registered and
        /// unregistered independently of the message callbacks.
        /// </summary>
        private const int ScopeCallbackNumber = 1050;

        /// <summary>
        /// Menu add and remove callbacks carry the item id in argument 1 and, for an add, the item
        /// text in argument 2.
        /// </summary>
        private const int MessageMenuIdArgumentIndex = 1;
        private const int MessageMenuTextArgumentIndex = 2;
        #endregion

        #region Fields

        /// <summary>
        /// Number of message listeners registered.
        /// </summary>
        private int registeredMessageListeners;

        /// <summary>
        /// Number of scope listeners registered.
        /// </summary>
        private int registeredScopeListeners;

        /// <summary>
        /// Menu instance of message callbacks.
        /// </summary>
        private readonly MessageMenu messageMenu = new MessageMenu();

        /// <summary>
        /// Related controller.
        /// </summary>
        private readonly Controller controller;

        /// <summary>
        /// Related task identifier.
        /// </summary>
        private readonly TaskId taskId;

        /// <summary>
        /// Custom callback container.
        /// </summary>
        private readonly CustomCallbackContainer customCallbacks;

        /// <summary>
        /// Error occurred event.
        /// </summary>
        private EventHandler<CallbackErrorEventArgs> errorOccurred;

        /// <summary>
        /// Messaging display callback event.
        /// </summary>
        private EventHandler<MessageDisplayCallbackOccurredEventArgs> messageDisplayCallbackOccurred;

        /// <summary>
        /// Message box callback event.
        /// </summary>
        private EventHandler<MessageBoxCallbackOccurredEventArgs> messageBoxCallbackOccurred;

        /// <summary>
        /// Message clearing callback event.
        /// </summary>
        private EventHandler<MessageClearCallbackOccurredEventArgs> messageClearCallbackOccurred;

        /// <summary>
        /// Message select file callback
        /// </summary>
        private EventHandler<FileSelectCallbackOccurredEventArgs> fileSelectCallbackOccurred;

        /// <summary>
        /// Message hide callback event.
        /// </summary>
        private EventHandler<MessageHideCallbackOccurredEventArgs> messageHideCallbackOccurred;

        /// <summary>
        /// Message show callback event.
        /// </summary>
        private EventHandler<MessageShowCallbackOccurredEventArgs> messageShowCallbackOccurred;

        /// <summary>
        /// Message input box callback.
        /// </summary>
        private EventHandler<MessageInputCallbackOccurredEventArgs> messageInputCallbackOccurred;

        /// <summary>
        /// Lamp callback event.
        /// </summary>
        private EventHandler<MessageLampCallbackOccurredEventArgs> messageLampCallbackOccurred;

        /// <summary>
        /// Menu callback event.
        /// </summary>
        private EventHandler<MessageMenuCallbackOccurredEventArgs> messageMenuCallbackOccurred;

        /// <summary>
        /// Indicates that a scope transmission has been started.
        /// </summary>
        private EventHandler<ScopeLoopTransmissionTriggeredEventArgs> scopeLoopTransmissionTriggered;

        #endregion

        /// <summary>
        /// Initializes a new instance of the TaskCallbackContainer class.
        /// </summary>
        /// <param name="controller">Related controller.</param>
        /// <param name="taskId">Related task identifier.</param>
        internal TaskCallbackContainer(Controller controller, TaskId taskId)
        {
            // These fields must be set before the custom container and the error registration use
            // them.
            this.controller = controller;
            this.taskId = taskId;
            customCallbacks = new CustomCallbackContainer(this.controller, this.taskId);

            // Registrar errors for this task are forwarded through ErrorOccurred from construction
            // on, even before any message or scope handler is attached.
            this.controller.CallbackRegistrar.AddErrorOccurredRegistration(this.taskId, this.callbackRegistrar_ErrorOccurred);
        }

        #region Properties

        /// <summary>
        /// Gets the callback container to create a custom callback.
        /// </summary>
        public CustomCallbackContainer Custom
        {
            get
            {
                return this.customCallbacks;
            }
        }

        /// <summary>
        /// Gets whether the current task can register message callbacks.
        /// </summary>
        public bool CanRegisterMessageCallbacks
        {
            get
            {
                // Only the shared message callback number is checked, so this one answer covers
                // every message event on this container.
                return this.controller.CallbackRegistrar.GetCanRegister(this.taskId, MessageCallbackNumber);
            }
        }

        /// <summary>
        /// Gets whether the current task can register scope callbacks.
        /// </summary>
        public bool CanRegisterScopeLoopTransmissionCallback
        {
            get
            {
                return this.controller.CallbackRegistrar.GetCanRegister(this.taskId, ScopeCallbackNumber);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Error occurred event.
        /// </summary>
        public event EventHandler<CallbackErrorEventArgs> ErrorOccurred
        {
            add
            {
                this.errorOccurred += value;
            }

            remove
            {
                this.errorOccurred -= value;
            }
        }

        /// <summary>
        /// Messaging display callback event.
        /// </summary>
        public event EventHandler<MessageDisplayCallbackOccurredEventArgs> MessageDisplayCallbackOccurred
        {
            add
            {
                // Registration runs before the delegate is combined, so the controller callback
                // exists by the time the handler could be invoked.
                this.manageMessageCallbackRegistration();
                this.messageDisplayCallbackOccurred += value;
            }

            remove
            {
                // A remove decrements a nonzero shared counter even if the handler was never added,
                // so unbalanced removes can unregister the callback while other message handlers
                // are still attached.
                this.manageMessageCallbackUnregistration();
                this.messageDisplayCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Message box callback event.
        /// </summary>
        public event EventHandler<MessageBoxCallbackOccurredEventArgs> MessageBoxCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.messageBoxCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.messageBoxCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Message clear callback event.
        /// </summary>
        public event EventHandler<MessageClearCallbackOccurredEventArgs> MessageClearCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.messageClearCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.messageClearCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Message file select callback event.
        /// </summary>
        public event EventHandler<FileSelectCallbackOccurredEventArgs> FileSelectCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.fileSelectCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.fileSelectCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Message hide callback event.
        /// </summary>
        public event EventHandler<MessageHideCallbackOccurredEventArgs> MessageHideCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.messageHideCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.messageHideCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Message show callback event.
        /// </summary>
        public event EventHandler<MessageShowCallbackOccurredEventArgs> MessageShowCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.messageShowCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.messageShowCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Message input box callback.
        /// </summary>
        public event EventHandler<MessageInputCallbackOccurredEventArgs> MessageInputCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.messageInputCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.messageInputCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Lamp callback event.
        /// </summary>
        public event EventHandler<MessageLampCallbackOccurredEventArgs> MessageLampCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.messageLampCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.messageLampCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Menu callback event.
        /// </summary>
        public event EventHandler<MessageMenuCallbackOccurredEventArgs> MessageMenuCallbackOccurred
        {
            add
            {
                this.manageMessageCallbackRegistration();
                this.messageMenuCallbackOccurred += value;
            }

            remove
            {
                this.manageMessageCallbackUnregistration();
                this.messageMenuCallbackOccurred -= value;
            }
        }

        /// <summary>
        /// Indicates that a scope transmission has been started.
        /// </summary>
        public event EventHandler<ScopeLoopTransmissionTriggeredEventArgs> ScopeLoopTransmissionTriggered
        {
            add
            {
                this.manageScopeCallbackRegistration();
                this.scopeLoopTransmissionTriggered += value;
            }

            remove
            {
                this.manageScopeCallbackUnregistration();
                this.scopeLoopTransmissionTriggered -= value;
            }
        }
        #endregion

        #region Message Callbacks

        /// <summary>
        /// Registers for message callbacks if not already registered.
        /// </summary>
        private void manageMessageCallbackRegistration()
        {
            // if no events are currently registered, start callback registration
            if (this.registeredMessageListeners == 0)
            {
                // The first handler added to any message event registers the single dispatcher
                // with the controller; later handlers only raise the count.
                this.controller.CallbackRegistrar.AddCallbackRegistration(
                    this.taskId,
                    MessageCallbackNumber,
                    this.dispatchMessageCallback);
            }

            // A single count is shared by all nine message events, so one registration serves them
            // all.
            this.registeredMessageListeners++;
        }

        /// <summary>
        /// Unregisters message callback if no message events are registered.
        /// </summary>
        private void manageMessageCallbackUnregistration()
        {
            // remove from controller callback handlers
            if (this.registeredMessageListeners == 1)
            {
                // The dispatcher is unregistered only when the last counted message handler is
                // removed, so it stays active while any message event still has a listener.
                this.controller.CallbackRegistrar.RemoveCallbackRegistration(
                    this.taskId,
                    MessageCallbackNumber,
                    this.dispatchMessageCallback);
            }

            // The count never drops below 0, so the next add after an unmatched remove still
            // registers.
            if (this.registeredMessageListeners > 0)
            {
                this.registeredMessageListeners--;
            }
        }

        /// <summary>
        /// Handles internal errors raised by the callback registration class.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void callbackRegistrar_ErrorOccurred(object sender, CallbackErrorEventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null dereference.
            EventHandler<CallbackErrorEventArgs> evt = this.errorOccurred;
            if (evt != null)
            {
                // The controller is passed as sender rather than the registrar, so subscribers see
                // the same sender for every event on this container.
                evt(this.controller, e);
            }
        }

        /// <summary>
        /// Dispatches message callbacks.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void dispatchMessageCallback(object sender, CallbackOccurredEventArgs e)
        {
            int subCode = 0;
            
            try
            {
                // Argument 0 is the sub-code that picks which message event to raise.
                subCode = Convert.ToInt32(e.Arguments[0]);
            }
            catch (Exception)
            {
                // non-convertible to int, probably not ours
                ExceptionResolver.ThrowInvalidCallbackArguments(e.Controller);
            }

            // Each sub-code maps to exactly one event. An unknown sub-code falls through without
            // any event and without an error.
            switch (subCode)
            {
                case 0:
                    this.raiseMessageDisplayCallbackEvent(sender, e);
                    break;

                case 0x20000000:
                    this.raiseMessageBoxCallbackEvent(sender, e);
                    break;

                case 0x800000:
                    this.raiseMessageClearCallbackEvent(sender, e);
                    break;

                case 0x80000:
                    this.raiseFileSelectCallbackEvent(sender, e);
                    break;

                case 0x400000:
                    this.raiseMessageShowCallbackEvent(sender, e);
                    break;

                case 0x200000:
                    this.raiseMessageHideCallbackEvent(sender, e);
                    break;

                case 0x10000000:
                    this.raiseMessageInputCallbackEvent(sender, e);
                    break;

                case 0x8000000:
                    this.raiseMessageLampCallbackEvent(sender, e);
                    break;

                // Menu add and remove only update the stored menu and raise no event; subscribers
                // see the items only when a menu show arrives.
                case 0x4800000:
                    this.addMessageMenuItem(sender, e);
                    break;

                case 0x4200000:
                    this.removeMessageMenuItem(sender, e);
                    break;

                case 0x4400000:
                    this.raiseMessageMenuShowCallbackEvent(sender, e);
                    break;
            }
        }
        #endregion
        
        #region Scope Callbacks

        /// <summary>
        /// Registers for scope callbacks if not already registered.
        /// </summary>
        private void manageScopeCallbackRegistration()
        {
            // if no events are currently registered, start callback registration
            if (this.registeredScopeListeners == 0)
            {
                this.controller.CallbackRegistrar.AddCallbackRegistration(
                    this.taskId,
                    ScopeCallbackNumber,
                    this.dispatchScopeCallback);
            }

            this.registeredScopeListeners++;
        }

        /// <summary>
        /// Unregisters scope callback if no scope events are registered.
        /// </summary>
        private void manageScopeCallbackUnregistration()
        {
            // remove from controller callback handlers
            if (this.registeredScopeListeners == 1)
            {
                this.controller.CallbackRegistrar.RemoveCallbackRegistration(
                    this.taskId,
                    ScopeCallbackNumber,
                    this.dispatchScopeCallback);
            }

            if (this.registeredScopeListeners > 0)
            {
                this.registeredScopeListeners--;
            }
        }

        /// <summary>
        /// Dispatches scope callbacks.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void dispatchScopeCallback(object sender, CallbackOccurredEventArgs e)
        {
            // Unlike the message dispatcher, this conversion is not guarded, so a non-numeric
            // argument 0 throws straight back to the registrar.
            int subCode = Convert.ToInt32(e.Arguments[0]);

            switch (subCode)
            {
                case 0:
                    this.raiseScopeLoopTransmissionTriggeredEvent(sender, e);
                    break;
            }
        }
        #endregion

        #region Message Callback Event Handler Delegates

        /// <summary>
        /// Adds a message menu item.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void addMessageMenuItem(object sender, CallbackOccurredEventArgs e)
        {
            // 188 characters is the most text that can be copied out of the callback argument
            // here; longer text is limited by this capacity.
            const int BufferSize = 188;
            StringBuilder messageStringBuilder = new StringBuilder(BufferSize);

            // The string is read through the native handle, not from Arguments, and a failure
            // status is turned into an exception before the item is added.
            ExceptionResolver.ResolveThrow(
                Wrapper.AerCallbackArgsMakeString(
                    e.Handle.Value,
                    MessageMenuTextArgumentIndex,
                    messageStringBuilder,
                    messageStringBuilder.Capacity,
                    1));
            // The id comes from argument 1. It must be given again when the item is removed.
            this.messageMenu.AddItem(messageStringBuilder.ToString(), Convert.ToInt32(e.Arguments[MessageMenuIdArgumentIndex]));
        }

        /// <summary>
        /// Removes a message menu item.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void removeMessageMenuItem(object sender, CallbackOccurredEventArgs e)
        {
            this.messageMenu.RemoveItem(Convert.ToInt32(e.Arguments[MessageMenuIdArgumentIndex]));
        }

        /// <summary>
        /// Raises a message menu show callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageMenuShowCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            // The args hold the container's menu object, so handlers see every item added so far
            // for this task.
            MessageMenuCallbackOccurredEventArgs localEvt = new MessageMenuCallbackOccurredEventArgs(e, this.messageMenu);

            EventHandler<MessageMenuCallbackOccurredEventArgs> evt = this.messageMenuCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }

        /// <summary>
        /// Raises a message clear callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageClearCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            MessageClearCallbackOccurredEventArgs localEvt = new MessageClearCallbackOccurredEventArgs(e);

            EventHandler<MessageClearCallbackOccurredEventArgs> evt = this.messageClearCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }

        /// <summary>
        /// Raises a message display callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageDisplayCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            MessageDisplayCallbackOccurredEventArgs localEvt = new MessageDisplayCallbackOccurredEventArgs(e);

            EventHandler<MessageDisplayCallbackOccurredEventArgs> evt = this.messageDisplayCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }

        /// <summary>
        /// Raises a message box callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageBoxCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            MessageBoxCallbackOccurredEventArgs localEvt = new MessageBoxCallbackOccurredEventArgs(e);

            EventHandler<MessageBoxCallbackOccurredEventArgs> evt = this.messageBoxCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }

        /// <summary>
        /// Raises a message file select callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseFileSelectCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            FileSelectCallbackOccurredEventArgs localEvt = new FileSelectCallbackOccurredEventArgs(e);
            
            // This reads the field twice with no local copy, so a handler removed concurrently
            // between the check and the call can leave it null.
            if (this.fileSelectCallbackOccurred != null)
            {
                this.fileSelectCallbackOccurred(this.controller, localEvt);
            }
        }
        
        /// <summary>
        /// Raises a message hide callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageHideCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            MessageHideCallbackOccurredEventArgs localEvt = new MessageHideCallbackOccurredEventArgs(e);

            EventHandler<MessageHideCallbackOccurredEventArgs> evt = this.messageHideCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }
        
        /// <summary>
        /// Raises a message show callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageShowCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            MessageShowCallbackOccurredEventArgs localEvt = new MessageShowCallbackOccurredEventArgs(e);

            EventHandler<MessageShowCallbackOccurredEventArgs> evt = this.messageShowCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }
        
        /// <summary>
        /// Raises a message input callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageInputCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            MessageInputCallbackOccurredEventArgs localEvt = new MessageInputCallbackOccurredEventArgs(e);

            EventHandler<MessageInputCallbackOccurredEventArgs> evt = this.messageInputCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }

        /// <summary>
        /// Raises a message lamp callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseMessageLampCallbackEvent(object sender, CallbackOccurredEventArgs e)
        {
            MessageLampCallbackOccurredEventArgs localEvt = new MessageLampCallbackOccurredEventArgs(e);

            EventHandler<MessageLampCallbackOccurredEventArgs> evt = this.messageLampCallbackOccurred;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }

        /// <summary>
        /// Raises a scope loop transmission trigger callback event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void raiseScopeLoopTransmissionTriggeredEvent(object sender, CallbackOccurredEventArgs e)
        {
            ScopeLoopTransmissionTriggeredEventArgs localEvt = new ScopeLoopTransmissionTriggeredEventArgs(e);

            EventHandler<ScopeLoopTransmissionTriggeredEventArgs> evt = this.scopeLoopTransmissionTriggered;
            if (evt != null)
            {
                evt(this.controller, localEvt);
            }
        }
        #endregion
    }
}
