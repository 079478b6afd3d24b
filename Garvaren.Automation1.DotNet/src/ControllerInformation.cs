using System;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;
using Garvaren.Automation1.Communication.Requests.Server;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Reference to the information about a controller.
    /// </summary>
    public sealed class ControllerInformation
    {
        private readonly Requester requester;

        private readonly ControllerEventArgsCreator controllerEventArgsCreator;

        private readonly Lazy<ControllerType> lazyControllerType;

        private readonly Lazy<string> lazySerialNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerInformation"/> class.
        /// </summary>
        internal ControllerInformation(Requester requester, string host, int port, ControllerEventArgsCreator controllerEventArgsCreator)
        {
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
            this.Host = host ?? throw new ArgumentNullException(nameof(host));
            this.Port = port;
            this.controllerEventArgsCreator = controllerEventArgsCreator ?? throw new ArgumentNullException(nameof(controllerEventArgsCreator));

            // The controller type is fetched once, on first read of Type, and cached for the life
            // of this object; later reads never go back to the controller.
            this.lazyControllerType = new Lazy<ControllerType>(
                () =>
                {
                    var response = this.requester.Send.ControllerCapabilitiesGetControllerType(new GetControllerTypeRequest());
                    return response.ControllerType;
                });

            // The serial number is likewise requested once and cached, so the first read of
            // SerialNumber blocks on a round trip and later reads do not.
            this.lazySerialNumber = new Lazy<string>(
                () =>
                {
                    var response = this.requester.Send.ServerGetSerialNumber(new GetSerialNumberRequest());
                    return response.SerialNumber_String;
                });
        }

        #region Properties

        /// <summary>
        /// Gets the host to which this <see cref="ControllerInformation"/> is connected.
        /// </summary>
        public string Host { get; }

        /// <summary>
        /// Gets the port to which this <see cref="ControllerInformation"/> is connected.
        /// </summary>
        public int Port { get; }

        /// <summary>
        /// Gets the name associated with the connected controller.
        /// </summary>
        public string Name
        {
            // Unlike the serial number and type, the name is not cached: every read sends a
            // request, so a rename on the controller shows up on the next read.
            get
            {
                var response = this.requester.Send.ServerGetControllerName(new GetControllerNameRequest());
                return response.ControllerName_String;
            }
        }

        /// <summary>
        /// Gets the serial number of the connected controller.
        /// </summary>
        public string SerialNumber => this.lazySerialNumber.Value;

        /// <summary>
        /// Gets the version of the controller's firmware.
        /// </summary>
        public Version Version => new Version(this.requester.ServerVersion.Major, this.requester.ServerVersion.Minor, this.requester.ServerVersion.Build);

        /// <summary>
        /// Gets the type of Automation1 controller.
        /// </summary>
        internal ControllerType Type => this.lazyControllerType.Value;

        /// <summary>
        /// Gets whether or not the TCP/IP connection to the controller is encrypted.
        /// </summary>
        public bool IsConnectionEncrypted => this.requester.IsCommunicationEncrypted;
        #endregion Properties

        #region Events

        /// <summary>
        /// Occurs when the controller is being reset.
        /// </summary>
        /// <remarks>
        /// This event is not guaranteed to reliably notify on reset. The controller may reset so quickly that this event is not sent. In this case, it is possible only to receive a <see cref="ControllerReset"/>
        /// event and no other notification.
        /// </remarks>
        public event EventHandler<ControllerEventArgs> ControllerResetting;

        /// <summary>
        /// Handlers are invoked with a null sender; subscribers must take what they need from the
        /// event args rather than from the sender.
        /// </summary>
        private void onControllerResetting(ControllerEventArgs eventArgs) => ControllerResetting?.Invoke(null, eventArgs);

        /// <summary>
        /// Occurs when a controller reset is detected.
        /// </summary>
        /// <remarks>
        /// This event only occurs upon detecting that the controller has reset after subscribing to it and may not accurately reflect how many times the controller has reset.
        /// </remarks>
        public event EventHandler<ControllerEventArgs> ControllerReset;

        private void onControllerReset(ControllerEventArgs eventArgs) => ControllerReset?.Invoke(null, eventArgs);

        /// <summary>
        /// Occurs when the controller is starting.
        /// </summary>
        public event EventHandler<ControllerEventArgs> ControllerStarting;

        private void onControllerStarting(ControllerEventArgs eventArgs) => ControllerStarting?.Invoke(null, eventArgs);

        /// <summary>
        /// Occurs when the controller has started.
        /// </summary>
        public event EventHandler<ControllerEventArgs> ControllerStarted;

        private void onControllerStarted(ControllerEventArgs eventArgs) => ControllerStarted?.Invoke(null, eventArgs);

        /// <summary>
        /// Occurs when the controller has stopped.
        /// </summary>
        public event EventHandler<ControllerStoppedEventArgs> ControllerStopped;

        private void onControllerStopped(ControllerStoppedEventArgs eventArgs) => ControllerStopped?.Invoke(null, eventArgs);

        internal event EventHandler<ControllerEventArgs> EnteringDeviceConfigurationMode;

        private void onEnteringDeviceConfigurationMode(ControllerEventArgs eventArgs) => EnteringDeviceConfigurationMode?.Invoke(null, eventArgs);

        internal event EventHandler<ControllerEventArgs> EnteredDeviceConfigurationMode;

        private void onEnteredDeviceConfigurationMode(ControllerEventArgs eventArgs) => EnteredDeviceConfigurationMode?.Invoke(null, eventArgs);

        internal event EventHandler<ControllerStoppedEventArgs> ExitedDeviceConfigurationMode;

        private void onExitedDeviceConfigurationMode(ControllerStoppedEventArgs eventArgs) => ExitedDeviceConfigurationMode?.Invoke(null, eventArgs);

        /// <summary>
        /// Occurs when the controller state has changed.
        /// </summary>
        internal event EventHandler<ControllerStateChangedEventArgs> ControllerStateChanged;

        private void onControllerStateChanged(ControllerStateChangedEventArgs eventArgs) => ControllerStateChanged?.Invoke(null, eventArgs);
        #endregion Events

        #region Raising Events

        /// <summary>
        /// Each Raise method swallows every exception from building the args or from a subscriber,
        /// so a throwing handler can neither stop later handlers of other events nor break the
        /// caller that dispatches state changes. The controller and event parameters are unused
        /// here.
        /// </summary>
        internal void RaiseControllerResettingEvent(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                this.onControllerResetting(this.controllerEventArgsCreator.CreateControllerEventArgs());
            }
            catch
            {
            }
        }

        internal void RaiseControllerResetEvent(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                this.onControllerReset(this.controllerEventArgsCreator.CreateControllerEventArgs());
            }
            catch
            {
            }
        }

        internal void RaiseControllerStartingEvent(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                this.onControllerStarting(this.controllerEventArgsCreator.CreateControllerEventArgs());
            }
            catch
            {
            }
        }

        internal void RaiseControllerStartedEvent(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                this.onControllerStarted(this.controllerEventArgsCreator.CreateControllerEventArgs());
            }
            catch
            {
            }
        }

        internal void RaiseControllerStoppedEvent(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            // The error information is built outside the try block, so a failure converting the
            // event's error propagates to the caller instead of being swallowed with handler
            // exceptions.
            var errorInformation = ErrorInformation.CreateFromRequestException(controllerStateChangeEvent.Error);

            try
            {
                this.onControllerStopped(this.controllerEventArgsCreator.CreateControllerStoppedEventArgs(controllerStateChangeEvent.PreviousState, errorInformation));
            }
            catch
            {
            }
        }

        internal void RaiseEnteringDeviceConfigurationMode(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                this.onEnteringDeviceConfigurationMode(this.controllerEventArgsCreator.CreateControllerEventArgs());
            }
            catch
            {
            }
        }

        internal void RaiseEnteredDeviceConfigurationMode(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                this.onEnteredDeviceConfigurationMode(this.controllerEventArgsCreator.CreateControllerEventArgs());
            }
            catch
            {
            }
        }

        internal void RaiseExitedDeviceConfigurationMode(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            // As with the stopped event, exiting device configuration mode reports the previous
            // state and any error, and the conversion runs before the guarded handler call.
            var errorInformation = ErrorInformation.CreateFromRequestException(controllerStateChangeEvent.Error);

            try
            {
                this.onExitedDeviceConfigurationMode(this.controllerEventArgsCreator.CreateControllerStoppedEventArgs(controllerStateChangeEvent.PreviousState, errorInformation));
            }
            catch
            {
            }
        }

        internal void RaiseControllerStateChanged(Controller controller, Communication.Requests.Sequence.OnControllerStateChangedEvent stateChangeEvent)
        {
            // This is the only raise that passes both previous and current state, so it fires for
            // every transition the caller forwards rather than for one specific state.
            var errorInformation = ErrorInformation.CreateFromRequestException(stateChangeEvent.Error);

            try
            {
                this.onControllerStateChanged(this.controllerEventArgsCreator.CreateControllerStateChangedEventArgs(stateChangeEvent.PreviousState, stateChangeEvent.CurrentState, errorInformation));
            }
            catch
            {
            }
        }
        #endregion Raising Events
    }
}
