namespace Garvaren.A3200.Firmware
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using Garvaren.A3200.Configuration;
	using Garvaren.A3200.Exceptions;
	using Garvaren.A3200.Information;
	using Garvaren.A3200.Properties;
	using Garvaren.A3200.SystemDLLWrapper;

	/// <summary>
	/// Class for managing loading firmware.
	/// !!Do not use in conjunction with other controller connections!!
	/// </summary>
	public class FirmwareLoader : IDisposable
	{
		/// <summary>
		/// Standard controller firmware file extension.
		/// </summary>
		private const string firmwareFileExtension = ".loda";

		/// <summary>
		/// Hyperwire card firmware file extension.
		/// </summary>
		private const string cardFirmwareFileExtension = ".lodh";

		/// <summary>
		/// The handle to the standard controller.
		/// </summary>
		private IntPtr handle;

		/// <summary>
		/// True if firmware has been loaded in to the controller and can be committed.
		/// </summary>
		private bool firmwareLoaded;

		/// <summary>
		/// Delegate used to loading the firmware.
		/// </summary>
		/// <param name="handle">The handle.</param>
		/// <param name="driveMask">The mask of drives to command.</param>
		/// <param name="firmwareFile">The standard controller firmware file.</param>
		/// <returns>The error information.</returns>
		private delegate ErrorData FirmwareLoadExecutionProvider(IntPtr handle, int driveMask, string firmwareFile);

		/// <summary>
		/// Delegate used to commit firmware to flash.
		/// </summary>
		/// <param name="handle">The handle.</param>
		/// <param name="driveMask">The mask of drives to command.</param>
		/// <returns>The error information.</returns>
		private delegate ErrorData FirmwareCommitExecutionProvider(IntPtr handle, int driveMask);

		/// <summary>
		/// Delegate used to commit the hyperwire card firmware.
		/// </summary>
		/// <param name="handle">The handle.</param>
		/// <param name="firmwareFile">The hyperwire card firmware file.</param>
		/// <returns>The error information.</returns>
		private delegate ErrorData CardFirmwareLoadAndCommitExecutionProvider(IntPtr handle, string firmwareFile);

		/// <summary>
		/// Delegate used for retrieving the progress from the firmware loader.
		/// </summary>
		/// <param name="handle">The handle.</param>
		/// <param name="isExecuting">True if the firmware is loading.</param>
		/// <param name="percentProgress">The overall progress.</param>
		/// <returns>The error information.</returns>
		private delegate ErrorData FirmwareProgressProvider(IntPtr handle, ref bool isExecuting, ref double percentProgress);

		/// <summary>
		/// The list of identified drives.
		/// </summary>
		private readonly List<DriveInformation> drives = new List<DriveInformation>();

		/// <summary>
		/// The drives being committed.
		/// </summary>
		private IEnumerable<DriveInformation> drivesToCommit;

		/// <summary>
		/// The mask of the drives currently being committed.
		/// </summary>
		private int commitDrivesMask;

		/// <summary>
		/// If true disposing has been performed.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// The <see cref="DriveCommunicationType"/>.
		/// </summary>
		private readonly DriveCommunicationType driveCommunicationType;

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareLoader"/> class.
		/// </summary>
		public FirmwareLoader()
		{
			// Gets the handle to the current controller.
			IntPtr controllerHandle = IntPtr.Zero;
			int errorNumber = 0;
            ExceptionResolver.ResolveThrow(Wrapper.AerSysConnectSimple(ref controllerHandle, ref errorNumber));
			// The handle is stored before the server calls, so if any later step in this
			// constructor throws, the finalizer still has a handle to stop and disconnect.
			this.handle = controllerHandle;

            // The server is killed and restarted in async-only mode on this connection, which is
            // why this class must not be used alongside other controller connections.
            ExceptionResolver.ResolveThrow(Wrapper.AerSysServerKill(controllerHandle));
            ExceptionResolver.ResolveThrow(Wrapper.AerSysServerStartAsyncOnly(controllerHandle));

			// The ref argument must be definitely assigned first. A readonly field can be passed
			// by ref only inside a constructor.
			this.driveCommunicationType = DriveCommunicationType.NoCard;
            ExceptionResolver.ResolveThrow(Wrapper.AerStatusGetDriveCommunicationType(this.handle, ref this.driveCommunicationType));

			// This must follow the communication type query, because identifyDrives reads
			// DriveCommunicationType to decide whether to read card information.
			IEnumerable<DriveInformation> identifiedDrives = this.identifyDrives();
			this.drives.AddRange(identifiedDrives);
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="FirmwareLoader"/> class. 
		/// </summary>
		~FirmwareLoader()
		{
			// Dispose(bool) does the same work for both arguments, so the finalizer also stops and
			// disconnects the controller.
			this.Dispose(false);
		}

		/// <summary>
		/// Gets the drive communication type.
		/// </summary>
		public DriveCommunicationType DriveCommunicationType
		{
			get
			{
				return this.driveCommunicationType;
			}
		}

		/// <summary>
		/// Gets the list of identified drives.
		/// </summary>
		public ReadOnlyCollection<DriveInformation> Drives
		{
			get
			{
				// AsReadOnly wraps the live list, so a wrapper returned earlier shows the new
				// contents after IdentifyDrives refreshes the list.
				return this.drives.AsReadOnly();
			}
		}

        /// <summary>
        /// Gets the hyper wire card information.
        /// </summary>
        public Information.HyperWireCardInformation HyperWireCardInformation { get; private set; }

        /// <inheritdoc />
        public void Dispose()
		{
			this.Dispose(true);
			// The disposed flag already stops a second disconnect when Dispose is called twice.
			// Suppressing finalization also stops the finalizer from repeating it.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Performs actual disposing.
		/// </summary>
		/// <param name="disposing">If true managed resources can be disposed, otherwise only unmanaged resources can be disposed.</param>
		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
                // The controller is stopped before it is disconnected. The wrapper results are not
                // resolved here, so controller errors never throw from Dispose.
                Wrapper.AerSysStop(this.handle, true);
                Wrapper.AerSysDisconnect(this.handle);

				this.disposed = true;
			}
		}

		/// <summary>
		/// Identifies the drives.
		/// </summary>
		/// <returns>The list of identified drives.</returns>
		private IEnumerable<DriveInformation> identifyDrives()
		{
			// isReset is always true, so every identification also resets the drives.
			bool isReset = true;
			bool isHyperWire = this.DriveCommunicationType == DriveCommunicationType.HyperWire;
			LOADER_IDENTIFY loaderIdentify = new LOADER_IDENTIFY();
			CARDLOADER_INFO cardInformation = new CARDLOADER_INFO();
            ExceptionResolver.ResolveThrow(Wrapper.AerLoaderResetAndIdentify(this.handle, isReset, isHyperWire, ref loaderIdentify, ref cardInformation));

			List<HyperWireChannelConfigurator.DriveCommunicationInformation> driveInformation =
				HyperWireChannelConfigurator.CreateDriveCommunicationInformation(null, loaderIdentify);

			// Card information exists only on HyperWire systems. Otherwise the property is null,
			// and callers must check for that.
			this.HyperWireCardInformation = isHyperWire
				? new Information.HyperWireCardInformation(
					new Version(
						cardInformation.dwFirmwareVersionMajor,
						cardInformation.dwFirmwareVersionMinor,
						cardInformation.dwFirmwareVersionPatch,
						cardInformation.dwFirmwareVersionBuild))
				: null;

            List<DriveInformation> identifiedDrives = new List<DriveInformation>();
			foreach (HyperWireChannelConfigurator.DriveCommunicationInformation drive in driveInformation)
			{
				identifiedDrives.Add(new DriveInformation(
					drive.PreviousCommunicationChannel,
					drive.DriveType,
					drive.FirmwareVersion,
					drive.NodeNumber,
					drive.NodesMask));
			}

			return identifiedDrives;
		}

		/// <summary>
		/// Identifies the drives.
		/// </summary>
		/// <returns>The list of drives.</returns>
		public ReadOnlyCollection<DriveInformation> IdentifyDrives()
		{
			// Identification runs before Clear, so if it throws, the previously identified drives
			// stay in the list.
			IEnumerable<DriveInformation> identifiedDrives = this.identifyDrives();
			this.drives.Clear();
			this.drives.AddRange(identifiedDrives);

			return this.drives.AsReadOnly();
		}

		/// <summary>
		/// Loads the specified drives.
		/// </summary>
		/// <param name="drivesToCommit">The collection of drives to command.</param>
		/// <param name="firmwareFilePath">The full path of the firmware file.</param>
		public void Load(IEnumerable<DriveInformation> drivesToCommit, string firmwareFilePath)
		{
			this.Load(drivesToCommit, firmwareFilePath, null);
		}

		/// <summary>
		/// Loads the specified drives.
		/// </summary>
		/// <param name="drivesToCommit">The collection of drives to command.</param>
		/// <param name="firmwareFilePath">The full path of the firmware file.</param>
		/// <param name="eventHandler">The event handler for <see cref="IProvideProgress.ProgressChanged"/> events.</param>
		public void Load(IEnumerable<DriveInformation> drivesToCommit, string firmwareFilePath, ProgressChangedEventHandler eventHandler)
		{
			if (drivesToCommit == null)
			{
				throw new ArgumentNullException("drivesToCommit");
			}


			// This is cleared first so that a load that throws leaves Commit refusing to run.
			this.firmwareLoaded = false;
			this.drivesToCommit = drivesToCommit;
			// The mask is computed once here and reused by Commit. For example, node masks 0x1 and
			// 0x4 give 0x5. An empty collection gives a mask of 0.
			this.commitDrivesMask = this.getDriveMask();

			Action<ProgressChangedEventArgs> progress = null;
			if (eventHandler != null)
			{
				// The handler is wrapped so that progress events report this loader as the sender.
				progress = args => eventHandler.Invoke(this, args);
			}

			Load(this.handle, this.commitDrivesMask, firmwareFilePath, progress);

			// This is reached only if the static Load returned without throwing.
			this.firmwareLoaded = true;
		}

		/// <summary>
		/// Loads the specified firmware.
		/// </summary>
		/// <param name="controllerHandle">The handle to a controller instance, not a motion interface provider instance.</param>
		/// <param name="commitDrivesMask">The mask of drives to work with.</param>
		/// <param name="firmwareFilePath">The full path of the firmware file.</param>
		/// <param name="progressChanged">The action to  perform when progress of the operation is known.</param>
		internal static void Load(IntPtr controllerHandle, int commitDrivesMask, string firmwareFilePath, Action<ProgressChangedEventArgs> progressChanged)
		{
			if (controllerHandle == IntPtr.Zero)
			{
				throw new ArgumentException(Resources.ControllerNotConnectedException, "controllerHandle");
			}

			// File.Exists returns false for a null or empty path, so a missing path also ends up
			// as FileNotFoundException.
			if (!File.Exists(firmwareFilePath))
			{
				throw new FileNotFoundException(Resources.FirmwareFileNotFoundException, firmwareFilePath);
			}

			// The extension is lowercased, so ".LODA" is accepted as well.
			if (Path.GetExtension(firmwareFilePath).ToLowerInvariant() != firmwareFileExtension)
			{
				throw new ArgumentException(Resources.WrongFirmwareFileExtensionException, "firmwareFilePath");
			}

			// The culture is captured on the calling thread because BeginInvoke runs the delegate
			// on a thread-pool thread, which has its own culture.
			CultureInfo callingThreadUICulture = Thread.CurrentThread.CurrentUICulture;
			FirmwareLoadExecutionProvider provider = (hAerCtrl, nodeMask, lodFileName) =>
			{
				CultureInfo previousThreadUICulture = Thread.CurrentThread.CurrentUICulture;

				try
				{
					// This sucks, we need to set the UI culture appropriately and cannot rely on the default, which could be an unsupported language.
					Thread.CurrentThread.CurrentUICulture = callingThreadUICulture;
                    return Wrapper.AerLoaderFirmwareLoad(hAerCtrl, nodeMask, lodFileName);
				}
				finally
				{
					// Pool threads are reused, so the worker's own culture is put back.
					Thread.CurrentThread.CurrentUICulture = previousThreadUICulture;
				}
			};

			// blocking call, but allows for UI updates
			IAsyncResult loadResult = provider.BeginInvoke(controllerHandle, commitDrivesMask, firmwareFilePath, null, null);
            // This polls on the calling thread, so progress callbacks run on the caller's thread
            // while the load runs on the worker.
            waitWithEvents(Wrapper.AerLoaderGetFirmwareLoadProgress, controllerHandle, loadResult, progressChanged);

            // EndInvoke blocks until the worker finishes, even if the polling loop stopped early.
            // It rethrows any exception from the worker, and its ErrorData is resolved only here.
            ExceptionResolver.ResolveThrow(provider.EndInvoke(loadResult));
		}

		/// <summary>
		/// Commits the firmware to flash.
		/// </summary>
		public void Commit()
		{
			this.Commit(null);
		}

		/// <summary>
		/// Commits the firmware to flash.
		/// </summary>
		/// <param name="eventHandler">The event handler for <see cref="IProvideProgress.ProgressChanged"/> events.</param>
		public void Commit(ProgressChangedEventHandler eventHandler)
		{
			if (!this.firmwareLoaded)
			{
				throw new InvalidOperationException(Resources.FirmwareNotLoadedException);
			}

			Action<ProgressChangedEventArgs> progress = null;
			if (eventHandler != null)
			{
				progress = args => eventHandler.Invoke(this, args);
			}

			try
			{
				// This uses the mask from the last Load, not the current contents of the
				// collection passed to it.
				Commit(this.handle, this.commitDrivesMask, progress);
			}
			finally
			{
				// The flag is cleared even when the commit fails, so every commit needs a fresh
				// Load first.
				this.firmwareLoaded = false;
			}
		}

		/// <summary>
		/// Commits the firmware currently loaded in to RAM on the controller.
		/// </summary>
		/// <param name="controllerHandle">The handle of type AERCTRLHANDLE. Do not use the handle of the motion interface instance.</param>
		/// <param name="commitDrivesMask">The mask of nodes to burn too.</param>
		/// <param name="progressChanged">The action to perform when progress of the operation changes.</param>
		internal static void Commit(IntPtr controllerHandle, int commitDrivesMask, Action<ProgressChangedEventArgs> progressChanged)
		{
			if (controllerHandle == IntPtr.Zero)
			{
				throw new ArgumentException(Resources.ControllerNotConnectedException, "controllerHandle");
			}

			CultureInfo callingThreadUICulture = Thread.CurrentThread.CurrentUICulture;
			FirmwareCommitExecutionProvider provider = (hAerCtrl, nodeMask) => 
			{
				CultureInfo previousThreadUICulture = Thread.CurrentThread.CurrentUICulture;

				try
				{
					// This sucks, we need to set the UI culture appropriately and cannot rely on the default, which could be an unsupported language.
					Thread.CurrentThread.CurrentUICulture = callingThreadUICulture;
                    return Wrapper.AerLoaderFirmwareBurn(hAerCtrl, nodeMask);
				}
				finally
				{
					Thread.CurrentThread.CurrentUICulture = previousThreadUICulture;
				}
			};

			// blocking call, but allows for UI updates
			IAsyncResult result = provider.BeginInvoke(controllerHandle, commitDrivesMask, null, null);
            waitWithEvents(Wrapper.AerLoaderGetFirmwareBurnProgress, controllerHandle, result, progressChanged);

            ExceptionResolver.ResolveThrow(provider.EndInvoke(result));
		}

		/// <summary>
		/// Load and commit hyperwire card firmware file.
		/// </summary>
		/// <param name="firmwareFilePath">The full path of the firmware file.</param>
		public void LoadAndCommitHyperWireCard(string firmwareFilePath)
		{
			this.LoadAndCommitHyperWireCard(firmwareFilePath, null);
		}

		/// <summary>
		/// Load and commit hyperwire card firmware file.
		/// </summary>
		/// <param name="firmwareFilePath">The full path of the firmware file.</param>
		/// <param name="eventHandler">The event handler for <see cref="IProvideProgress.ProgressChanged"/> events.</param>
		public void LoadAndCommitHyperWireCard(string firmwareFilePath, ProgressChangedEventHandler eventHandler)
		{
			if (this.DriveCommunicationType != DriveCommunicationType.HyperWire)
			{
				throw new InvalidOperationException(Resources.FirmwareNoHyperWireCard);
			}

			Action<ProgressChangedEventArgs> progress = null;
			if (eventHandler != null)
			{
				progress = args => eventHandler.Invoke(this, args);
			}

			LoadAndCommitHyperWireCard(this.handle, firmwareFilePath, progress);
		}

		/// <summary>
		/// Load and commit hyperwire card firmware file.
		/// </summary>
		/// <param name="controllerHandle">The handle of type AERCTRLHANDLE. Do not use the handle of the motion interface instance.</param>
		/// <param name="firmwareFilePath">The full path of the firmware file.</param>
		/// <param name="progressChanged">The action to perform on progress updates.</param>
		internal static void LoadAndCommitHyperWireCard(IntPtr controllerHandle, string firmwareFilePath, Action<ProgressChangedEventArgs> progressChanged)
		{
			if (controllerHandle == IntPtr.Zero)
			{
				throw new ArgumentException(Resources.ControllerNotConnectedException, "controllerHandle");
			}

			if (!File.Exists(firmwareFilePath))
			{
				throw new FileNotFoundException(Resources.FirmwareFileNotFoundException, firmwareFilePath);
			}

			// The extension is compared case-insensitively, like the lowercase comparison used for
			// controller firmware.
			if (!string.Equals(Path.GetExtension(firmwareFilePath), cardFirmwareFileExtension, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException(Resources.WrongFirmwareFileExtensionException, "firmwareFilePath");
			}

			CultureInfo callingThreadUICulture = Thread.CurrentThread.CurrentUICulture;
			CardFirmwareLoadAndCommitExecutionProvider provider = (hAerCtrl, lodhFileName) =>
			{
				CultureInfo previousThreadUICulture = Thread.CurrentThread.CurrentUICulture;

				try
				{
					// This sucks, we need to set the UI culture appropriately and cannot rely on the default, which could be an unsupported language.
					Thread.CurrentThread.CurrentUICulture = callingThreadUICulture;
					bool forceLoaderBurn = false;
                    return Wrapper.AerCardLoaderLoadAndBurn(hAerCtrl, lodhFileName, ref forceLoaderBurn);
				}
				finally
				{
					Thread.CurrentThread.CurrentUICulture = previousThreadUICulture;
				}
			};

			// blocking call, but allows for UI updates
			IAsyncResult result = provider.BeginInvoke(controllerHandle, firmwareFilePath, null, null);
            waitWithEvents(Wrapper.AerCardLoaderGetProgress, controllerHandle, result, progressChanged);

            ExceptionResolver.ResolveThrow(provider.EndInvoke(result));
		}

		/// <summary>
		/// Checks if a pc restart is required after the commit. (if true, a power cycle of the controller is required, if false - a power cycle of the slave drives is enough).
		/// </summary>
		/// <param name="hyperwireCardFirmwareFilePath">The firmware file of the hyperwire card.</param>
		/// <returns>True if a pc restart is required after the commit has been performed.</returns>
		public bool CheckIfPCRestartRequired(string hyperwireCardFirmwareFilePath)
		{
			if (this.DriveCommunicationType != DriveCommunicationType.HyperWire)
			{
				throw new InvalidOperationException(Resources.FirmwareNoHyperWireCard);
			}

			return CheckIfPCRestartIsRequired(this.handle, hyperwireCardFirmwareFilePath);
		}

		/// <summary>
		/// Checks if a pc restart is required after the commit. (if true, a power cycle of the controller is required, if false - a power cycle of the slave drives is enough).
		/// </summary>
		/// <param name="controllerHandle">The handle of type AERCTRLHANDLE. Do not use the handle of the motion interface instance.</param>
		/// <param name="hyperwireCardFirmwareFilePath">The firmware file of the hyperwire card.</param>
		/// <returns>True if a pc restart is required after the commit has been performed.</returns>
		internal static bool CheckIfPCRestartIsRequired(IntPtr controllerHandle, string hyperwireCardFirmwareFilePath)
		{
			if (controllerHandle == IntPtr.Zero)
			{
				throw new ArgumentException(Resources.ControllerNotConnectedException, "controllerHandle");
			}

			if (!File.Exists(hyperwireCardFirmwareFilePath))
			{
				throw new FileNotFoundException(Resources.FirmwareFileNotFoundException, hyperwireCardFirmwareFilePath);
			}

			if (!string.Equals(Path.GetExtension(hyperwireCardFirmwareFilePath), cardFirmwareFileExtension, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException(Resources.WrongFirmwareFileExtensionException, "hyperwireCardFirmwareFilePath");
			}

			bool isPcRestartRequired = false;
            // The controller compares the card firmware in the file with what is installed. The
            // result is meaningful only when the call succeeds; otherwise ResolveThrow throws.
            ExceptionResolver.ResolveThrow(Wrapper.AerCardLoaderCheckVersion(controllerHandle, hyperwireCardFirmwareFilePath, ref isPcRestartRequired));

			return isPcRestartRequired;
		}

		/// <summary>
		/// Waits with out of thread events.
		/// </summary>
		/// <param name="progressProviderDelegate">The method depenedent delegate to update progress.</param>
		/// <param name="controllerHandle">The handle to a controller instance, not a motion interface provider instance.</param>
		/// <param name="asyncResult">The <see cref="IAsyncResult"/></param>
		/// <param name="progressChanged">The action used to update the progress.</param>
		private static void waitWithEvents(FirmwareProgressProvider progressProviderDelegate, IntPtr controllerHandle, IAsyncResult asyncResult, Action<ProgressChangedEventArgs> progressChanged)
		{
			bool isExecuting = false;
			double percentProgress = 0;
			
			// Starting at -1 means the first reading is reported even when it is 0.
			int previous = -1;
			int current = 0;
			do
			{
				// Completion is checked before polling, so a finished operation always forces 100
				// and ends the loop, even if the controller never reported full progress.
				if (asyncResult.IsCompleted)
				{
					current = 100;
				}
				else
				{
					progressProviderDelegate.Invoke(controllerHandle, ref isExecuting, ref percentProgress);
					// While the controller reports that it is not executing, the last value is
					// kept.
					if (isExecuting)
					{
						// The value is a fraction that is truncated to a percentage. For example,
						// 0.375 becomes 37. A reading of 1.0 or more also ends the loop before the
						// worker completes.
						current = (int)(percentProgress * 100);
					}
				}

				// Only rises are reported. previous is updated on every pass, though, so after a
				// drop the next rise is reported again.
				if (progressChanged != null && current > previous)
				{
					progressChanged(new ProgressChangedEventArgs(current, null));
				}

				previous = current;

				try
				{
					// Sleep long enough for we don't flood the controllers socket interface, but short enough to provide adequate UI responsiveness.
					Thread.Sleep(10);
				}
				catch (ThreadInterruptedException)
				{
					// Eat this, it's ok.
				}
			}
			while (current < 100);
		}

		/// <summary>
		/// Gets the drive mask for the drives to commit.
		/// </summary>
		/// <returns>The drive mask.</returns>
		private int getDriveMask()
		{
			int driveMask = 0;
            foreach (DriveInformation drive in this.drivesToCommit)
            {
                // Masks are ORed, so drives that are duplicated or share nodes set each bit only
                // once.
                driveMask |= drive.NodesMask;
            }

            return driveMask;
		}
    }
}
