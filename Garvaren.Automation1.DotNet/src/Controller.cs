namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using Garvaren.Automation1.Communication;
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication.Requests.Client;
    using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;
    using Garvaren.Automation1.Communication.Requests.File;
    using Garvaren.Automation1.Communication.Requests.Sequence;

    /// <summary>Represents a controller.</summary>
    public sealed class Controller
    {
        /// <summary>
        /// Cleared only by the state-change handler for a reset that ends in Running, or by the
        /// finally block in Reset; Reset spins until it turns false.
        /// </summary>
        private bool isResetting;

        /// <summary>
        /// Cleared by handleStarted when the controller goes from Starting to Running; Start polls
        /// it every 10 ms until then.
        /// </summary>
        private bool isStarting;

        /// <summary>
        /// Cleared by handleStopped, which runs on Running to Uninitialized, Running to
        /// EnteringDeviceConfigurationMode and Resetting to Uninitialized.
        /// </summary>
        private bool isStopping;

        private readonly RefreshableLazyManager refreshManager;

        private readonly McdManager mcdManager;

        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;

        private readonly RefreshableLazy<TaskSet> refreshableTaskSet;

        private readonly RefreshableLazy<AxisSet> refreshableConfiguredAxisSet;

        private readonly RefreshableLazy<CompilerIncludeAndImportCache> refreshableCompilerIncludeAndImportCache;

        private readonly RefreshableLazy<InternalAeroScriptCompiler> refreshableInternalAeroScriptCompiler;

        private readonly RefreshableLazy<MappedVariableCollection> refreshableMappedVariableCollection;

        /// <summary>
        /// Guards the three flags above, which are written on the caller's thread and on the thread
        /// that delivers controller state events.
        /// </summary>
        private readonly object controllerStateLock = new object();

        /// <summary>
        /// Construction sends a request to the controller, so it needs a request layer that is
        /// already logged in; the Connect methods pass one in.
        /// </summary>
        internal Controller(IRequestLayer requestLayer, string host, int port)
        {
            var eventArgsCreator = new ControllerEventArgsCreator(this);

            this.Requester = new Requester(requestLayer);

            this.mcdManager = new McdManager(this.Requester);

            // The supported axis and task counts are read once here and stay fixed for this
            // instance; each refresh rebuilds the axis and task sets within these bounds.
            var getSupportedAxesTasksResponse = this.Requester.Send.ControllerCapabilitiesGetSupportedAxesTasks(new GetSupportedAxesTasksRequest());
            this.SupportedAxisCount = getSupportedAxesTasksResponse.NumberOfSupportedAxes;
            this.SupportedTaskCount = getSupportedAxesTasksResponse.NumberOfSupportedTasks;

            // Every lazy value made from this manager is dropped on refreshManager.Refresh(),
            // which the state-change handlers call after start, stop, reset and configuration mode
            // changes. The next read then asks the controller again.
            this.refreshManager = new RefreshableLazyManager();
            this.refreshableAxisSet = this.refreshManager.CreateRefreshableLazy(() =>
            {
                return RequestHelper.GetRuntimeAxisNames(this.Requester, this.SupportedAxisCount);
            });
            this.refreshableTaskSet = this.refreshManager.CreateRefreshableLazy(() =>
            {
                return RequestHelper.GetRuntimeTaskNames(this.Requester, this.SupportedTaskCount);
            });
            // Throws if no parameter configuration is loaded. Axes past SupportedAxisCount are
            // left out, so with 8 supported axes and 12 configured, only the first 8 names are
            // kept.
            this.refreshableConfiguredAxisSet = this.refreshManager.CreateRefreshableLazy(() =>
            {
                if (!this.Configuration.Parameters.TryGetConfiguration(out ConfiguredParameters loadedConfigs))
                {
                    throw ExceptionResolver.OperationException_Compiler_NoParametersConfigured();
                }

                var axisNames = loadedConfigs.Axes
                    .Take(this.SupportedAxisCount)
                    .Select(axis => axis.Identification.AxisName.Value);
                return new AxisSet(axisNames);
            });

            this.refreshableCompilerIncludeAndImportCache = this.refreshManager.CreateRefreshableLazy(() =>
            {
                return RequestHelper.GetCompilerIncludeAndImportCache(this.Requester);
            });

            // Configuration is assigned here, after the configured-axis lambda that uses it. That
            // is fine because the lambda runs only when its value is first read, not when it is
            // created.
            this.Configuration = new ControllerConfiguration(this.Requester, eventArgsCreator);

            this.Information = new ControllerInformation(this.Requester, host, port, eventArgsCreator);

            this.Files = new ControllerFiles(this.Requester);

            this.Compiler = new Compiler(this.Files, this.refreshableConfiguredAxisSet, this.refreshableCompilerIncludeAndImportCache);

            // With no AeroScript mappings configured this gives an empty collection, so a missing
            // mapping file raises no error.
            this.refreshableMappedVariableCollection = this.refreshManager.CreateRefreshableLazy(() =>
            {
                if (!this.Configuration.AeroScriptMappings.TryGetConfiguration(out ConfiguredAeroScriptMappings mappings))
                {
                    return MappedVariableCollection.CreateEmpty();
                }

                return MappedVariableCollection.CreateFrom(mappings);
            });

            // The compiler is built from the runtime axis set, not the configured one, and it is
            // disposed in Disconnect.
            this.refreshableInternalAeroScriptCompiler = this.refreshManager.CreateRefreshableLazy(() =>
            {
                return new InternalAeroScriptCompiler(this.Files, this.refreshableAxisSet.Value, this.refreshableCompilerIncludeAndImportCache.Value);
            });

            this.Runtime = new ControllerRuntime(this.Requester, this.Files, this.refreshManager, this.Compiler, this.refreshableAxisSet, this.SupportedAxisCount, this.refreshableTaskSet, this.SupportedTaskCount, this.refreshableCompilerIncludeAndImportCache, this.refreshableInternalAeroScriptCompiler, this.refreshableMappedVariableCollection, eventArgsCreator);

            // The handler is empty on purpose; registering it is what makes the heartbeat events
            // arrive.
            this.Requester.Register.ClientOnServerHeartbeat(
                (serverHeartbeatEvent, metadata) =>
                {
                    // Do nothing.  The fact that the event is sent will let the API layer know that communication is live.
                }, Constants.SystemContextKey);
            // State events arrive on another thread. The handler clears the flags that Start, Stop
            // and Reset wait on, so it must be registered before any of them can be called.
            this.Requester.Register.SequenceOnControllerStateChanged((controllerStateChangeEvent, metadata) =>
            {
                this.handleControllerStateChange(controllerStateChangeEvent);
            }, Constants.SystemContextKey);

            // A failure to register for file-system events is ignored, so the constructor still
            // returns a working Controller. In that case the Files.Changed and Configuration
            // changed events are simply never raised.
            try
            {
                this.Requester.Register.FileOnFileSystemChanged((fileSystemChangedEvent, metadata) =>
                {
                    // Each of the three steps has its own catch, so an exception in one, including
                    // one thrown by a subscriber's handler, does not stop the others from running.
                    try
                    {
                        // Only a change to the compiler mappings file clears the include and
                        // import cache; other configuration changes keep it.
                        if (fileSystemChangedEvent.ConfigurationFileChanges.Any(change => change.FileType.Value == ConfigurationFileType.AeroScriptMappings))
                        {
                            this.refreshableCompilerIncludeAndImportCache.Refresh();
                        }
                    }
                    catch
                    {
                        // INTENTIONALLY EMPTY
                    }
                    try
                    {
                        this.Files.RaiseChangedEvent(this, fileSystemChangedEvent.UserFileChanges);
                    }
                    catch
                    {
                        // INTENTIONALLY EMPTY
                    }
                    try
                    {
                        this.Configuration.RaiseChangedEvent(this, fileSystemChangedEvent.ConfigurationFileChanges);
                    }
                    catch
                    {
                        // INTENTIONALLY EMPTY
                    }
                }, Constants.SystemContextKey);
            }
            catch
            {
                // INTENTIONALLY EMPTY
            }
        }

        internal Requester Requester { get; }

        internal int SupportedAxisCount { get; }

        internal int SupportedTaskCount { get; }

        /// <summary>Provides access to configuration management.</summary>
        public ControllerConfiguration Configuration { get; }

        /// <summary>Provides access to file management.</summary>
        public ControllerFiles Files { get; }

        /// <summary>Provides access to AeroScript compilation.</summary>
        public Compiler Compiler { get;  }

        /// <summary>Gets whether the controller automatic mode is running.</summary>
        public bool IsRunning
        {
            get
            {
                return this.Requester.Send.SequenceSmcIsStarted(new SmcIsStartedRequest()).IsStarted;
            }
        }

        /// <summary>Provides access to runtime routines (such as motion, tasks, <i>etc</i>)</summary>
        public ControllerRuntime Runtime { get; }

        /// <summary>Provides access to controller information.</summary>
        public ControllerInformation Information { get; }

        /// <summary>
        /// Establishes a connection to a controller using the default host address (localhost) and default port.
        /// </summary>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller Connect()
        {
            return Controller.Connect(IPAddress.IPv6Loopback.ToString());
        }

        /// <summary>
        /// Establishes a connection to a controller using the USB IP address.
        /// </summary>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller ConnectUsb()
        {
            return Controller.Connect(Constants.DriveBasedControllerUsbIpAddress);
        }

        /// <summary>
        /// Establishes a connection to a controller using the default host address (localhost) and default port.
        /// </summary>
        /// <param name="userName">The account to log in to the controller with.</param>
        /// <param name="password">The password that is associated with the account.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller Connect(string userName, string password)
        {
            return Controller.Connect(IPAddress.IPv6Loopback.ToString(), userName, password);
        }

        /// <summary>
        /// Establishes a connection to a controller using the specified host address and the default port.
        /// </summary>
        /// <param name="host">Host address of the controller to connect to.  Typically, the controller IPV4 address or the PC loopback address (127.0.0.1).</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller Connect(string host)
        {
            return Controller.Connect(host, Requester.DefaultTcpPort);
        }

        /// <summary>
        /// Establishes a connection to a controller using the specified host address and the default port.
        /// </summary>
        /// <param name="host">Host address of the controller to connect to.  Typically, the controller IPV4 address or the PC loopback address (127.0.0.1).</param>
        /// <param name="userName">The account to log in to the controller with.</param>
        /// <param name="password">The password that is associated with the account.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller Connect(string host, string userName, string password)
        {
            return Controller.Connect(host, Requester.DefaultTcpPort, userName, password);
        }

        /// <summary>
        /// Establishes a connection to a controller using the specified host address and port.
        /// </summary>
        /// <param name="host">Host address of the controller to connect to.  Typically, the controller IPV4 address or the PC loopback address (127.0.0.1).</param>
        /// <param name="port">Port number of the controller.  This is typically <see cref="Requester.DefaultTcpPort"/>.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller Connect(string host, int port)
        {
            // Empty strings, not null, are the credentials for a connection without a login; the
            // full overload rejects null.
            return Controller.Connect(host, port, string.Empty, string.Empty);
        }

        /// <summary>
        /// Establishes a connection to a controller using the specified host address and port.
        /// </summary>
        /// <param name="port">Port number of the controller. This is typically <see cref="Requester.DefaultTcpPort"/>.</param>
        /// <param name="host">Host address of the controller to connect to.  Typically, the controller IPV4 address or the PC loopback address (127.0.0.1) (the default).</param>
        /// <param name="userName">The account to log in to the controller with.</param>
        /// <param name="password">The password that is associated with the account.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller Connect(string host, int port, string userName, string password)
        {
            // Empty or whitespace-only host names also throw ArgumentNullException here, not only
            // null.
            if (string.IsNullOrWhiteSpace(host))
            {
                throw new ArgumentNullException("host");
            }
            if (userName == null)
            {
                throw new ArgumentNullException("userName");
            }
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }

            // If the login or the Controller constructor fails, the network connection is closed
            // before the exception is rethrown. An error while closing is swallowed so the
            // original exception is the one that reaches the caller.
            TcpNetworkLayer tcpNetworkLayer = TcpNetworkLayer.ConnectTo(host, port);
            try
            {
                ClientRequestLayer requestLayer = ClientRequestLayer.LogIn(tcpNetworkLayer, userName, password, null);
                return new Controller(requestLayer, host, port);
            }
            catch (Exception)
            {
                try
                {
                    tcpNetworkLayer.Disconnect();
                }
                catch
                {
                    // INTENTIONALLY EMPTY
                }
                throw;
            }
        }

        /// <summary>
        /// Establishes a connection to a controller using the default host address (localhost) and the default TLS port.
        /// </summary>
        /// <param name="expectedCertificate">The <paramref name="expectedCertificate"/> SHA-1 thumbprint (i.e., fingerprint). The fingerprint should be a hex string with no spaces, hyphens, colons, or other delimiters.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller ConnectSecure(string expectedCertificate)
        {
            return Controller.ConnectSecure(IPAddress.IPv6Loopback.ToString(), expectedCertificate);
        }

        /// <summary>
        /// Establishes a connection to a controller using the default host address (localhost) and the default TLS port.
        /// </summary>
        /// <param name="userName">The account to log in to the controller with.</param>
        /// <param name="password">The password that is associated with the account.</param>
        /// <param name="expectedCertificate">The <paramref name="expectedCertificate"/> SHA-1 thumbprint (i.e., fingerprint). The fingerprint should be a hex string with no spaces, hyphens, colons, or other delimiters.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller ConnectSecure(string userName, string password, string expectedCertificate)
        {
            return Controller.ConnectSecure(IPAddress.IPv6Loopback.ToString(), userName, password, expectedCertificate);
        }

        /// <summary>
        /// Establishes a connection to a controller using the specified host address and the default TLS port.
        /// </summary>
        /// <param name="host">Host address of the controller to connect to.  Typically, the controller IPV4 address or the PC loopback address (127.0.0.1).</param>
        /// <param name="expectedCertificate">The <paramref name="expectedCertificate"/> SHA-1 thumbprint (i.e., fingerprint). The fingerprint should be a hex string with no spaces, hyphens, colons, or other delimiters.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller ConnectSecure(string host, string expectedCertificate)
        {
            return Controller.ConnectSecure(host, string.Empty, string.Empty, expectedCertificate);
        }

        /// <summary>
        /// Establishes a connection to a controller using the specified host address and the default TLS port.
        /// </summary>
        /// <param name="host">Host address of the controller to connect to.  Typically, the controller IPV4 address or the PC loopback address (127.0.0.1).</param>
        /// <param name="userName">The account to log in to the controller with.</param>
        /// <param name="password">The password that is associated with the account.</param>
        /// <param name="expectedCertificate">The <paramref name="expectedCertificate"/> SHA-1 thumbprint (i.e., fingerprint). The fingerprint should be a hex string with no spaces, hyphens, colons, or other delimiters.</param>
        /// <returns>The established <see cref="Controller"/> instance.</returns>
        public static Controller ConnectSecure(string host, string userName, string password, string expectedCertificate)
        {
            if (string.IsNullOrWhiteSpace(host))
            {
                throw new ArgumentNullException("host");
            }
            if (userName == null)
            {
                throw new ArgumentNullException("userName");
            }
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }
            if (expectedCertificate == null)
            {
                throw new ArgumentNullException("expectedCertificate");
            }

            // The secure path always uses DefaultTlsPort; no overload takes a port.
            TlsNetworkLayer tlsNetworkLayer = TlsNetworkLayer.ConnectToSecure(host, Requester.DefaultTlsPort, expectedCertificate);
            try
            {
                ClientRequestLayer requestLayer = ClientRequestLayer.LogIn(tlsNetworkLayer, userName, password, null);
                return new Controller(requestLayer, host, Requester.DefaultTlsPort);
            }
            catch (Exception)
            {
                try
                {
                    tlsNetworkLayer.Disconnect();
                }
                catch
                {
                    // INTENTIONALLY EMPTY
                }
                throw;
            }
        }

        /// <summary>
        /// Disconnects the active session with the controller.
        /// </summary>
        public void Disconnect()
        {
            // Disconnect can be called more than once; after logout it returns immediately.
            if (!this.Requester.IsLoggedIn)
            {
                return;
            }

            // The order matters: automatic mode is shut down and the compiler disposed while the
            // session is still logged in.
            this.Runtime.Status.Automatic.Shutdown();

            this.refreshableInternalAeroScriptCompiler.Dispose();

            this.Requester.LogOut();
            try
            {
                // Errors while waiting for the requester to finish after logout are ignored, so
                // Disconnect does not throw at this point.
                this.Requester.Wait();
            }
            catch (Exception)
            {
                // INTENTIONALLY EMPTY
            }
        }

        /// <summary>
        /// Sends a command to start all of your axes, and task threads/processes. Or start automatic mode.
        /// This is required before you can run any motion commands.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown in the case a timeout occurs.</exception>
        /// <exception cref="OperationException">Thrown in the case that there are open enable IO inputs.</exception>
        /// <exception cref="OperationException">Thrown in the case there is an active fault.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller is not being in configuration mode.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller configuration is invalid.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller is in a wrong state: <see cref="ControllerState.Starting"/>/<see cref="ControllerState.Resetting"/>/<see cref="ControllerState.Stopping"/>.</exception>
        public void Start()
        {
            // If the controller is already running, Start returns without sending anything. The
            // IsRunning check asks the controller, so it costs one request.
            if (this.IsRunning)
            {
                return;
            }

            try
            {
                lock (this.controllerStateLock)
                {
                    // The flag is set before the request is sent, so a Starting to Running event
                    // that arrives before the send returns still clears it and is not missed.
                    this.isStarting = true;
                }

                this.Requester.Send.SequenceStartAndInitialize(new StartAndInitializeRequest(ControllerRunLevel.Full));

                bool shouldWaitForStarting;
                lock (this.controllerStateLock)
                {
                    shouldWaitForStarting = this.isStarting;
                }

                // There is no timeout in this loop. It ends only when handleStarted clears the
                // flag or the request above throws. If the controller never reports Starting to
                // Running, this call blocks for good.
                while (shouldWaitForStarting)
                {
                    Thread.Sleep(10);
                    lock (this.controllerStateLock)
                    {
                        shouldWaitForStarting = this.isStarting;
                    }
                }
            }
            finally
            {
                // The finally block resets the flag when the request throws, so a later Start is
                // not affected by a stale value.
                lock (this.controllerStateLock)
                {
                    this.isStarting = false;
                }
            }
        }

        /// <summary>
        /// Stops all running motions, tasks and start task threads. This command will move the controller into
        /// an uninitialized state.
        ///
        /// WARNING: This command does not prevent an axis from colliding with another axis, so if you call this command in the middle of a motion,
        /// this command will not wait for the axes to finish their motions, or otherwise prevent any collisions.
        /// Please ensure that you are only calling this command when the axis are not moving and any running tasks are not moving any axes.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown in the case a timeout occurs.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller is not being in configuration mode.</exception>
        public void Stop()
        {
            // Stop sends nothing when the controller is not running, and it has the same unbounded
            // wait as Start.
            if (!this.IsRunning)
            {
                return;
            }

            try
            {
                lock (this.controllerStateLock)
                {
                    this.isStopping = true;
                }

                this.Requester.Send.SequenceSmcStopAndWait(new SmcStopAndWaitRequest());

                bool shouldWaitForStopping;
                lock (this.controllerStateLock)
                {
                    shouldWaitForStopping = this.isStopping;
                }

                while (shouldWaitForStopping)
                {
                    Thread.Sleep(10);
                    lock (this.controllerStateLock)
                    {
                        shouldWaitForStopping = this.isStopping;
                    }
                }
            }
            finally
            {
                lock (this.controllerStateLock)
                {
                    this.isStopping = false;
                }
            }
        }

        /// <summary>
        /// <para>Sends a command to stop all running motions, tasks and also sends enable reset to any axis.</para>
        /// <para>The system will be reinitialized just as if a power reset had been issued.
        /// All software task counters are cleared, communication parameters revert to the previously defined values,
        /// parameters return to the previously defined indirected files if a user uses the controller parameter manager or it will just read from the parameter file,
        /// and others.</para>
        /// <para> Furthermore, this command will also read the all configuration files and start task threads/processes if the specified run level is equal or above <see cref="ControllerRunLevel.Configured"/>.</para>
        /// <para>This action will redefine the mapping of axes and tasks.</para>
        /// </summary>
        /// <exception cref="TimeoutException">Thrown in the case a timeout occurs.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller is not being in configuration mode.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller is in a wrong state: <see cref="ControllerState.Uninitialized"/>/<see cref="ControllerState.EnteringDeviceConfigurationMode"/>/<see cref="ControllerState.InDeviceConfigurationMode"/>/<see cref="ControllerState.ExitingDeviceConfigurationMode"/>/<see cref="ControllerState.Resetting"/>.</exception>
        public void Reset()
        {
            // Unlike Start and Stop there is no state check first, and the wait ends only on the
            // Resetting to Running transition. A reset that ends in Uninitialized reaches
            // handleStopped, which does not clear isResetting, so this loop keeps waiting.
            try
            {
                lock (this.controllerStateLock)
                {
                    this.isResetting = true;
                }

                this.Requester.Send.SequenceResetAndInitialize(new ResetAndInitializeRequest(ControllerRunLevel.Full));

                bool isWaitingForResetting;
                lock (this.controllerStateLock)
                {
                    isWaitingForResetting = this.isResetting;
                }
                while (isWaitingForResetting)
                {
                    Thread.Sleep(10);
                    lock (this.controllerStateLock)
                    {
                        isWaitingForResetting = this.isResetting;
                    }
                }
            }
            finally
            {
                lock (this.controllerStateLock)
                {
                    this.isResetting = false;
                }
            }
        }

        /// <summary>
        /// Downloads a portion of the controller state to a Motion Configuration Data (.mcd) archive.
        /// </summary>
        /// <param name="mdkFilePathToMcd">The path where the MCD file will be created.</param>
        /// <param name="shouldIncludeControllerFiles">Whether the variable dictionary and robot kinematics files should be included in the MCD file.</param>
        /// <param name="shouldIncludeConfiguration">Whether the controller configuration should be included in the MCD file.</param>
        /// <exception cref="TimeoutException">Thrown in the case a timeout occurs.</exception>
        /// <exception cref="OperationException">Thrown in the case that one of the files contained in the MCD does not conform to the controllers firmware configuration.
        /// No content in the archive will be utilized.</exception>
        /// <exception cref="ArgumentException">Thrown in the case that a path's format is invalid.</exception>
        /// <exception cref="ArgumentException">Thrown in the case that <paramref name="shouldIncludeControllerFiles"/> and <paramref name="shouldIncludeConfiguration"/> are both false.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller fails to create the file. This can happen if the system disk is full or the user does not have permissions to the specified location.</exception>
        public void DownloadMcdToFile(string mdkFilePathToMcd, bool shouldIncludeControllerFiles, bool shouldIncludeConfiguration)
        {
            // An empty path also throws ArgumentNullException. At least one of the two include
            // flags must be true.
            if (string.IsNullOrEmpty(mdkFilePathToMcd))
            {
                throw new ArgumentNullException("mdkFilePathToMcd");
            }
            if (!shouldIncludeControllerFiles && !shouldIncludeConfiguration)
            {
                throw ExceptionResolver.ArgumentException_API_InvalidArgumentCombination();
            }

            this.mcdManager.DownloadMcdToFile(mdkFilePathToMcd, shouldIncludeControllerFiles, shouldIncludeConfiguration);
        }

        /// <summary>
        /// Uploads all information contained in the Motion Configuration Data (.mcd) archive to the controller.
        /// </summary>
        /// <param name="mdkFilePathToMcd">The path where the MCD file containing the controller state exists.</param>
        /// <param name="shouldIncludeControllerFiles">Whether the variable dictionary and robot kinematics files contained in the MCD should be downloaded to the controller.</param>
        /// <param name="shouldIncludeConfiguration">Whether the controller configuration contained in the MCD should be downloaded to the controller.</param>
        /// <param name="eraseController">Whether the controller should erase the current controller state files with the files provided via the file guard.</param>
        /// <exception cref="TimeoutException">Thrown in the case a timeout occurs.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller is not in configuration mode.</exception>
        /// <exception cref="OperationException">Thrown in the case that the specified file is not present.</exception>
        /// <exception cref="ArgumentException">Thrown in the case that a path's format is invalid.</exception>
        /// <exception cref="ArgumentException">Thrown in the case that <paramref name="shouldIncludeControllerFiles"/> and <paramref name="shouldIncludeConfiguration"/> are both false.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller fails to create the file. This can happen if the system disk is full or the user does not have permissions to the specified location.</exception>
        public void UploadMcdToController(string mdkFilePathToMcd, bool shouldIncludeControllerFiles, bool shouldIncludeConfiguration, bool eraseController)
        {
            // The same argument rules apply as for DownloadMcdToFile.
            if (string.IsNullOrEmpty(mdkFilePathToMcd))
            {
                throw new ArgumentNullException("mdkFilePathToMcd");
            }
            if (!shouldIncludeControllerFiles && !shouldIncludeConfiguration)
            {
                throw ExceptionResolver.ArgumentException_API_InvalidArgumentCombination();
            }

            this.mcdManager.UploadMcdToController(mdkFilePathToMcd, shouldIncludeControllerFiles, shouldIncludeConfiguration, eraseController);
        }

        /// <summary>
        /// Listeners hear about the raw state change before the handlers below refresh the cached
        /// values. Transitions not listed here do nothing besides that raw event.
        /// </summary>
        private void handleControllerStateChange(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            // Handle external events.
            this.Information.RaiseControllerStateChanged(this, controllerStateChangeEvent);

            // Handle internal stuff.
            var previousState = controllerStateChangeEvent.PreviousState;
            var currentState = controllerStateChangeEvent.CurrentState;
            if (previousState == ControllerState.Dead && currentState == ControllerState.EnteringDeviceConfigurationMode)
            {
                this.handleEnteringDeviceConfigurationMode(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.Dead && currentState == ControllerState.EnteringFullRunningMode)
            {
                this.handleStarting(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.EnteringDeviceConfigurationMode && currentState == ControllerState.DeviceConfigurationMode)
            {
                this.handleEnteredDeviceConfigurationMode(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.DeviceConfigurationMode && currentState == ControllerState.Dead)
            {
                this.handleExitedDeviceConfigurationMode(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.EnteringFullRunningMode && currentState == ControllerState.FullRunningMode)
            {
                this.handleStarted(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.FullRunningMode && currentState == ControllerState.Dead)
            {
                this.handleStopped(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.FullRunningMode && currentState == ControllerState.EnteringDeviceConfigurationMode)
            {
                this.handleStopped(controllerStateChangeEvent);
                this.handleEnteringDeviceConfigurationMode(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.FullRunningMode && currentState == ControllerState.Resetting)
            {
                this.handleResetting(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.Resetting && currentState == ControllerState.Dead)
            {
                this.handleStopped(controllerStateChangeEvent);
            }
            else if (previousState == ControllerState.Resetting && currentState == ControllerState.FullRunningMode)
            {
                this.handleResetDone(controllerStateChangeEvent);
            }
        }

        private void handleEnteringDeviceConfigurationMode(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            // Handle external events.
            this.Information.RaiseEnteringDeviceConfigurationMode(this, controllerStateChangeEvent);
        }

        /// <summary>
        /// Cached values are refreshed before the event is raised, so listeners see the axis and
        /// task sets for the new mode.
        /// </summary>
        private void handleEnteredDeviceConfigurationMode(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            // Handle internal stuff.
            this.refreshManager.Refresh();

            // Handle external events.
            this.Information.RaiseEnteredDeviceConfigurationMode(this, controllerStateChangeEvent);
        }

        private void handleExitedDeviceConfigurationMode(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            // Handle internal stuff.
            this.refreshManager.Refresh();

            // Handle external events.
            this.Information.RaiseExitedDeviceConfigurationMode(this, controllerStateChangeEvent);
        }

        private void handleStarting(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            // Handle external events.
            this.Information.RaiseControllerStartingEvent(this, controllerStateChangeEvent);
        }

        /// <summary>
        /// isStarting is cleared in finally, so a failing refresh or a handler that throws still
        /// releases Start.
        /// </summary>
        private void handleStarted(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                // Handle internal stuff.
                this.refreshManager.Refresh();

                // Handle external events.
                this.Information.RaiseControllerStartedEvent(this, controllerStateChangeEvent);
            }
            finally
            {
                lock (this.controllerStateLock)
                {
                    this.isStarting = false;
                }
            }
        }

        private void handleStopped(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                // Handle internal managers.
                this.refreshManager.Refresh();

                // Handle external events.
                this.Information.RaiseControllerStoppedEvent(this, controllerStateChangeEvent);
            }
            finally
            {
                lock (this.controllerStateLock)
                {
                    this.isStopping = false;
                }
            }
        }

        private void handleResetting(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            this.Information.RaiseControllerResettingEvent(this, controllerStateChangeEvent);
        }

        private void handleResetDone(OnControllerStateChangedEvent controllerStateChangeEvent)
        {
            try
            {
                // Handle internal managers.
                this.refreshManager.Refresh();

                // Handle external events.
                this.Information.RaiseControllerResetEvent(this, controllerStateChangeEvent);
            }
            finally
            {
                lock (this.controllerStateLock)
                {
                    this.isResetting = false;
                }
            }
        }

        internal AxisSet GetAxisSet()
        {
            return this.refreshableAxisSet.Value;
        }

        internal TaskSet GetTaskSet()
        {
            return this.refreshableTaskSet.Value;
        }

        internal AxisSet GetConfiguredAxisSet()
        {
            return this.refreshableConfiguredAxisSet.Value;
        }

        internal CompilerIncludeAndImportCache GetCompilerIncludeAndImportCache()
        {
            return this.refreshableCompilerIncludeAndImportCache.Value;
        }
    }
}
