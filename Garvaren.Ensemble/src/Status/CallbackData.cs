      using System;

namespace Garvaren.Ensemble.Status
{
    /// <summary>This class is the event argument for the PrintCallback event.</summary>
    public class PrintCallbackEventArgs : ControllerEventArgs
    {
        #region Constructor

        internal PrintCallbackEventArgs( Controller controller, string message ) : base( controller )
        {
            this.message = message;
        }

        #endregion

        #region Public Properties

        string message;
        /// <summary>This property provides the message from callback.</summary>
        public string Message { get { return message; } }

        #endregion
    }

    /// <summary>This class is the event argument for the InputBoxCallback event.</summary>
    public class InputBoxCallbackEventArgs : ControllerEventArgs
    {
        #region Constructor

        /// <summary>
        /// ReturnValue starts out equal to the default, so a handler that sets nothing still
        /// returns the default to the controller.
        /// </summary>
        internal InputBoxCallbackEventArgs( Controller controller, string prompt, string @default ) : base( controller )
        {
            this.prompt = prompt;
            this.defaultValue = @default;
            this.returnValue = @default;
        }

        #endregion

        #region Public Properties

        string prompt;
        /// <summary>This property provides the prompt sent to the client.</summary>
        public string Prompt { get { return prompt; } }

        string defaultValue;
        /// <summary>This property provides the default value sent to the client.</summary>
        public string DefaultValue { get { return defaultValue; } }

        string returnValue;
        /// <summary>This property provies the value to return the controller if Handled is set to true.</summary>
        public string ReturnValue { get { return returnValue; } set { if ( value == null ) throw new ArgumentNullException( "value" ); returnValue = value; handled = true; } }

        bool handled = false;
        /// <summary>This property determines if the event is successfully handled.  Defaults to false.</summary>
        public bool Handled { get { return handled; } set { handled = value; } }

        #endregion
    }
}
