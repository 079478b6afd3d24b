using System;
using System.Text;
using Garvaren.A3200.Configuration;
using Garvaren.A3200.DataCollection;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.Properties;
using Garvaren.A3200.Status;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Tasks;
using Garvaren.Common;
using Garvaren.A3200.Information;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Variables;
using Garvaren.A3200.Callbacks;

namespace Garvaren.A3200
{
	/// <summary>
	/// Represents a connection to a Host/Controller.
	/// </summary>
	public class Controller : INamed<string>, IDisposable
	{
        private ControllerHandle controllerHandle;

        private bool disposed;
        private readonly Data data;
        private readonly ControllerInformation information;
        private readonly ControllerParameters parameters;
        private readonly TasksCollection tasks;
        private readonly ControlCenter controlCenter;
        private readonly TaskSelectionCommands commands;
        private readonly ControllerVariableContainer variables;
        private readonly LoadedProgramCollection loadedPrograms;
        private readonly CallbackRegistrar callbackRegistrar;

		/// <summary>
		/// Create a new instance of the Controller
		/// </summary>
		/// <param name="controllerHandle">The GarvarenWinDLLInitializationControllerHandle identifying the controller.</param>
		internal Controller(IntPtr controllerHandle)
            : this(new ControllerHandle(controllerHandle))
        {
        }

        /// <summary>
        /// Creates a new instance of the Controller
        /// </summary>
        /// <param name="controllerHandle">The hande to the controller.</param>
        internal Controller(ControllerHandle controllerHandle)
        {
            // The handle is assigned before the components are built, as each receives this
            // controller and may use it.
            this.controllerHandle = controllerHandle;
            this.information = new ControllerInformation(this);
            this.parameters = new ControllerParameters(this, new ControllerParameterCreator(this));
            this.tasks = new TasksCollection(this);
            this.callbackRegistrar = new CallbackRegistrar(this);
            this.commands = new TaskSelectionCommands(this);
            this.data = new Data(this);
            this.controlCenter = new ControlCenter(this);
            this.variables = new ControllerVariableContainer(this);
            this.loadedPrograms = new LoadedProgramCollection(this);


            // Cached parameters and information are dropped before a reset so that later reads
            // fetch them again from the controller.
            Information.ControllerResetPre += (sender, eventArgs) =>
                {
                    //invalidate the parameter chache
                    eventArgs.Controller.Parameters.InvalidateCache();
                    eventArgs.Controller.Information.invalidateCache();
                };

        }

        /// <summary>
        /// Finalizes an instance of the <see cref="T:Garvaren.A3200.Controller" /> class.
        /// </summary>
        ~Controller()
        {
            // With false, Dispose skips all cleanup, so native resources are freed only through an
            // explicit Dispose or Disconnect.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets the name of the controller.
        /// </summary>
        string INamed<string>.Name
        {
            get
            {
                // The names of controllers managed by the library are fixed. They are managed by a3200.exe. They are 
                // responsible for litening for connection requests over Ethernet.
                // If we open the USB connection we don't always know the FW serial number, so we can't generate a 
                // unique name, because this is our key name.
                return "A3200";
            }
        }

        /// <summary>
        /// Gets the Data object for gaining access to "Data Collection" capabilities.
        /// </summary>
        public Garvaren.A3200.DataCollection.Data DataCollection
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Gets the controller information.
        /// </summary>
        public ControllerInformation Information
        {
            get
            {
                return information;
            }
        }

        /// <summary>
        /// Gets the controller parameters.
        /// </summary>
        public ControllerParameters Parameters
        {
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// Gets collection of tasks managed by the controller.
        /// </summary>
        public TasksCollection Tasks
        {
            get
            {
                return tasks;
            }
        }

        /// <summary>
        /// Gets the control center.
        /// </summary>
        public ControlCenter ControlCenter
        {
            get
            {
                return controlCenter;
            }
        }

        /// <summary>
        /// Gets tasks-agnostic commands for storing variable values (say a program is loaded) and controlling tasks.
        /// </summary>
        public TaskSelectionCommands Commands
        {
            get
            {
                return commands;
            }
        }

        /// <summary>
        /// Gets the variables.
        /// </summary>
        public ControllerVariableContainer Variables
        {
            get
            {
                return variables;
            }
        }

        /// <summary>
        /// Gets the loaded programs.
        /// </summary>
        public LoadedProgramCollection LoadedPrograms
        {
            get
            {
                return loadedPrograms;
            }
        }

        /// <summary>
        /// Gets the controller handle.
        /// </summary>
        internal ControllerHandle Handle
        {
            get
            {
                return controllerHandle;
            }
        }

        /// <summary>
        /// Gets the callback registrar.
        /// </summary>
        /// <value>The callback registrar.</value>
        internal CallbackRegistrar CallbackRegistrar
        {
            get
            {
                return callbackRegistrar;
            }
        }

        /// <summary>
        /// Gets the controller number.
        /// </summary>
        internal int Number
        {
            get
            {
                // Only one controller is supported, so the number is always 0.
                return 0;
            }
        }

        /// <summary>
        /// Reset the controller.  If the controller has not been successfully connected an exception is thrown.
        /// </summary>
        public void Reset()
        {
            if (controllerHandle == null)
            {
                throw new InvalidOperationException(Resources.ControllerNotConnectedException);
            }

            // Reset always requests SMC initialization, even when Connect skipped it for an
            // already initialized controller.
            InitializationWrapper(controllerHandle.Value, true);
        }

        /// <summary>
        /// Disposes this controller, possibly disconnecting it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Once disposed, the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Changes the controller's system password.
        /// </summary>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        public void ChangePassword(string oldPassword, string newPassword)
        {
            if (oldPassword == null)
            {
                throw new ArgumentNullException("oldPassword");
            }

            if (newPassword == null)
            {
                throw new ArgumentNullException("newPassword");
            }

            // A failing native status is turned into an exception here.
            ExceptionResolver.ResolveThrow(Wrapper.AerSysSetPassword(controllerHandle.Value, oldPassword, newPassword));
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Cleanup runs only once and only from an explicit Dispose; the finalizer path passes
            // false and releases nothing.
            if (!this.disposed && disposing)
            {
                // The reset thread is stopped first, so it cannot raise reset events while the
                // components below are torn down.
                information.stopResetThread();

                // Event waits are cancelled before subscriptions and callbacks are torn down, and
                // the handle is disposed only after everything that uses it has stopped.
                Wrapper.AerEventWaitCancel(controllerHandle.Value);

                this.controlCenter.UnsubscribeAll();

                CallbackRegistrar.ShutDown();

                ((IDisposable)this.DataCollection.Poller).Dispose();

                controllerHandle.Dispose();

                variables.Dispose();

                disposed = true;
            }
        }

        /// <summary>
        /// Gets the connected controller.
        /// </summary>
        public static Controller ConnectedController
        {
            get
            {
                return connectedController;
            }
        }

        /// <summary>
        /// Gets the system configuration.
        /// </summary>
        public static SystemConfiguration Configuration
        {
            get
            {
                // Created on first access and then shared by all callers.
                if (systemConfiguration == null)
                {
                    systemConfiguration = new SystemConfiguration();
                }

                return systemConfiguration;
            }
        }

        /// <summary>
        /// Connect to a controller running on this host PC.  This only works if the debug HLD uses this host PC's IP address.
        /// </summary>
        /// <returns>The controller to which the method connected.</returns>
        public static Controller Connect()
        {
            // Any earlier connection is stopped and disposed first, so at most one Controller is
            // held in connectedController.
            Disconnect();

            // Both values are filled in by AerSysConnect.
            IntPtr controllerHandle = IntPtr.Zero;
            int initStatus = 0;
            ExceptionResolver.ResolveThrow(Wrapper.AerSysConnect(ref controllerHandle, ref initStatus));

            try
            {
                // Check to see if the SMC is initialized. If so, call Initialize, but skip the actual InitializeSMC call.
                _SYS_INIT_INFO initializationInfo = new _SYS_INIT_INFO();
                Wrapper.AerSysServerIsInitialized(controllerHandle, ref initializationInfo);
                // When the SMC already reports itself initialized, this passes false and
                // InitializationWrapper does nothing, so a running controller keeps its current
                // setup.
                InitializationWrapper(controllerHandle, !initializationInfo.bSmcIsInitialized);
            }
            catch
            {
                // A handle obtained from AerSysConnect is released here if initialization fails,
                // and the original exception is rethrown unchanged.
                Wrapper.AerSysDisconnect(controllerHandle);
                throw;
            }


            // The new controller is published and both pollers are restarted under the same lock
            // that Disconnect takes, so a concurrent Disconnect cannot clear the controller while
            // the pollers are being started.
            lock (mutex)
            {
                connectedController = new Controller(controllerHandle);

                //reset the status monitor pollers and initiate both poll threads
                DiagPacketPoller.Threader.ResetInterval();
                DiagPacketPoller.Threader.Spooler.InitQueue(1);
                TaskStatesPoller.Threader.ResetInterval();
                TaskStatesPoller.Threader.Spooler.InitQueue(1);


                return connectedController;
            }

        }

        /// <summary>
        /// Runs the connection initialization.
        /// </summary>
        /// <param name="handle">The controller handle.</param>
        /// <param name="smc">Initialize the SMC Parameters.</param>
        private static void InitializationWrapper(IntPtr handle, bool smc)
        {
            int ignore = 0;
            ErrorData errorData = new ErrorData();
            // The native call writes configuration file text into this 4096-character buffer, and
            // it is added to any error message.
            StringBuilder configFileInfo = new StringBuilder(4096);

            if (smc)
            {

                ErrorData resolver = Wrapper.AerSysInitialize(
                    handle,
                    null,
                    true,
                    ref ignore,
                    ref errorData,
                    configFileInfo);

                // The error message combines the native error with that configuration text, so a
                // failing configuration file shows up in the exception.
                String errorMessage = ExceptionResolver.GetErrorMessage(resolver, configFileInfo.ToString());
                ExceptionResolver.ResolveThrow(resolver, errorMessage);
            }
        }

        /// <summary>
        /// Disconnects all controllers and disposes all of the resources within this class.
        /// </summary>
        public static void Disconnect()
        {
            //stop the polls for things like status and actual position (before disconnect so you don't wind up sending a poll request after the controller disconnected and causing an error)
            DiagPacketPoller.Threader.StopAll();
            TaskStatesPoller.Threader.StopAll();

            //block access to the connected controller (connecting is a no-go)
            lock (Controller.mutex)
            {
                if (Controller.connectedController != null)
                {
                    Controller.connectedController.Dispose();
                }

                // Cleared even when it was already null, so after Disconnect ConnectedController
                // always returns null.
                Controller.connectedController = null;

                // Queues are reinitialized while the lock is held, so a Connect running at the
                // same time cannot re-arm them halfway through.
                DiagPacketPoller.Threader.Spooler.InitQueue(0);
                TaskStatesPoller.Threader.Spooler.InitQueue(0);
            }
        }

        /// <summary>
        /// Queries the system initialization state.
        /// </summary>
        /// <returns>True, if the controller is initialized/running.</returns>
        public static bool IsRunning
        {
            get
            {
                int initState = 0;
                ExceptionResolver.ResolveThrow(Wrapper.AerSysIsSystemInitialized(ref initState));

                // Any state other than 1 is reported as running, so an initState left at 0 by the
                // call also counts as running.
                return initState != 1;
            }
        }

        private static Controller connectedController;
        /// <summary>
        /// Guards connectedController and the poller queue setup in Connect and Disconnect.
        /// </summary>
        private static object mutex = new object();
	    private static SystemConfiguration systemConfiguration;
    }
}
