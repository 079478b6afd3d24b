using System;
using Garvaren.Common;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.DataCollection;
using Garvaren.Ensemble.FileSystem;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Status;
using Garvaren.Ensemble.Tasks;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Garvaren.Ensemble
{
	/// <summary>
	/// Represents a controller object.
	/// </summary>
	public class Controller : INamed<String>
	{
		#region Group Controlling
		/// <summary>
		/// Mutex.
		/// </summary>
		private static object mutex = new object();

		/// <summary>
		/// List of connected controllers.
		/// </summary>
		private static NamedConstantCollection<Controller, String> connectedControllers = new NamedConstantCollection<Controller, String>();

		/// <summary>
		/// Identifies and connects to all found controllers.
		/// </summary>
		/// <returns>The collection of connected controllers</returns>
		public static INamedConstantCollection<Controller, String> Connect()
		{
			// Any existing session is torn down first, so Controller objects from before this call
			// stop working.
			Disconnect();

			Int32 numberControllers = 0;
			IntPtr pointer = IntPtr.Zero;
			Wrapper.dllOpenNetwork(out pointer, out numberControllers);

			List<Controller> controllers = new List<Controller>();
			IntPtr current = pointer;
			Int32 maxCnum = 0;
			for (Int32 index = 0; index < numberControllers; index++) {
				ConnectionInfo info = (ConnectionInfo) Marshal.PtrToStructure(current, typeof(ConnectionInfo));
				controllers.Add(new Controller(info));

				// The highest controller number sizes the poller queues, which are indexed by
				// controller number; hence the +1.
				maxCnum = Math.Max(maxCnum, info.ControllerNumber);

				current = InternalUtilities.IncrementPointer(current, typeof(ConnectionInfo));
			}
			// The native list is freed after every entry has been marshalled into managed copies.
			Wrapper.dllFreeOpenNetworkAllocation(pointer, numberControllers);

			// Subtraction is safe here only while controller numbers stay far from the Int32
			// limits.
			controllers.Sort(delegate (Controller one, Controller two) { return one.Number - two.Number; });
			lock (mutex) {
				Controller.connectedControllers = new NamedConstantCollection<Controller, String>(controllers.ToArray());
				DiagPacketPoller.Threader.Spooler.InitQueue(maxCnum + 1);
				TaskStatesPoller.Threader.Spooler.InitQueue(maxCnum + 1);
				CallbacksPoller.Threader.Spooler.InitQueue(maxCnum + 1);
				return Controller.connectedControllers;
			}
		}
		
		/// <summary>
		/// static NetworkSetup data container.
		/// </summary>
		private static NetworkSetup setup = new NetworkSetup();

		/// <summary>
		/// Gets the configuration data for a connection to new controllers.
		/// </summary>
		public static NetworkSetup Configuration
		{
			get { return Controller.setup; }
		}

		/// <summary>
		/// Disconnect from all controllers currently connected to and instantiated by this library.  After a call to disconnect all Controller objects
		/// previously available will not work correctly anymore.  You must call Connect again to establish communications and to get new, valid Controller objects.
		/// </summary>
		public static void Disconnect()
		{
			// Pollers are stopped before controllers are disconnected and the queues are reset to
			// size 0.
			DiagPacketPoller.Threader.StopAll();
			TaskStatesPoller.Threader.StopAll();
			CallbacksPoller.Threader.StopAll();

			lock (mutex) {
				foreach (Controller controller in Controller.connectedControllers) {
					// A controller already marked disconnected skips the unsubscribe step, which
					// needs working communications.
					controller.Disconnect(!controller.IsConnected);
				}
				Controller.connectedControllers = new NamedConstantCollection<Controller, String>();
				DiagPacketPoller.Threader.Spooler.InitQueue(0);
				TaskStatesPoller.Threader.Spooler.InitQueue(0);
				CallbacksPoller.Threader.Spooler.InitQueue(0);
			}
			// The native network is closed outside the lock, after every controller has been
			// marked disconnected.
			Wrapper.dllCloseNetwork();
		}

		/// <summary>
		/// Gets access to the connected controllers.
		/// </summary>
		public static INamedConstantCollection<Controller, String> ConnectedControllers
		{
			get { return Controller.connectedControllers; }
		}

		/// <summary>
		/// Identifies the controllers available over Ethernet and USB.
		/// </summary>
		/// <returns>The collection of found network nodes.</returns>
		public static INamedConstantCollection<NetworkNode, String> Identify()
		{
			List<NetworkNode> nodes = new List<NetworkNode>();

			ThreadStart ethernet = null;
			{
				Boolean ethernetRan = false;
				ethernet = delegate() {
					// The flag makes each search run at most once, so the retry in the catch never
					// repeats the Ethernet search or a USB search that already started.
					if (ethernetRan) return;
					ethernetRan = true;

					IntPtr pointer = IntPtr.Zero;
					Int32 numFound = 0;
					Wrapper.dllIdentifyNetwork(out pointer, out numFound);
					try {
						IntPtr current = pointer;
						for (Int32 index = 0; index < numFound; index++) {
							IdentifyNetworkInfo info = (IdentifyNetworkInfo) Marshal.PtrToStructure(current, typeof(IdentifyNetworkInfo));
							nodes.Add(new NetworkNode(info, CommunicationType.Ethernet));

							current = InternalUtilities.IncrementPointer(current, typeof(IdentifyNetworkInfo));
						}
					} finally {
						Wrapper.dllFreeIdentifyNetworkAllocation(pointer, numFound);
					}
				};
			}

			ThreadStart usb = null;
			{
				Boolean usbRan = false;
				usb = delegate() {
					if (usbRan) return;
					usbRan = true;

					IntPtr pointer = IntPtr.Zero;
					Int32 numFound = 0;
					Wrapper.dllUsbIdentifyNetwork(out pointer, out numFound);
					try {
						IntPtr current = pointer;
						for (Int32 index = 0; index < numFound; index++) {
							IdentifyNetworkInfo info = (IdentifyNetworkInfo) Marshal.PtrToStructure(current, typeof(IdentifyNetworkInfo));
							nodes.Add(new NetworkNode(info, CommunicationType.Usb));

							current = InternalUtilities.IncrementPointer(current, typeof(IdentifyNetworkInfo));
						}
					} finally {
						Wrapper.dllFreeIdentifyNetworkAllocation(pointer, numFound);
					}
				};
			}

			// If Ethernet fails, USB is still tried. The error is rethrown only when no node at
			// all was found; partial results win over the error.
			try {
				ethernet();
				usb();
			} catch {
				try {
					usb();
				} catch {
					if (nodes.Count == 0) throw;
				}

				if (nodes.Count == 0) throw;
			}

			return new NamedConstantCollection<Garvaren.Ensemble.Communication.NetworkNode, String>(nodes.ToArray());
		}
		#endregion

		#region Active Controller
		/// <summary>
		/// static EthernetSettings data container.
		/// </summary>
		private static EthernetSettings settings = new EthernetSettings();

		/// <summary>
		/// Provides access to the current settings.
		/// </summary>
		internal static EthernetSettings EthernetSettings
		{
			get { return Controller.settings; }
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="connInfo">Information from the connection.</param>
		internal Controller(ConnectionInfo connInfo)
		{
			this.connectionInfo = connInfo;

			this.information = new ControllerInformation(this);
			this.parameters = new ControllerParameters(this, new ControllerParameterCreator(this));
			this.dataCollection = new Data(this);
			// The root commands select every axis reported by the controller information at
			// construction time.
			this.commands = new RootCommands(this, 0, new AxisSelectionEnumerator(this, this.Information.Axes.Mask, "connInfo"));
			this.tasks = new TasksCollection(this);
			this.controlCenter = new ControlCenter(this);
			this.fileManager = new FileManager(this, 0x3FF);

			this.Information.ControllerResetPre += delegate(object sender, ControllerEventArgs eventArgs)
			{
				eventArgs.Controller.Information.invalidateData();
				eventArgs.Controller.Parameters.InvalidateCache();
				foreach (AxisInfo info in eventArgs.Controller.Information.Axes) {
					info.invalidateData();
				}
			};
		}

		/// <summary>
		/// Connection info.
		/// </summary>
		private ConnectionInfo connectionInfo;

		/// <summary>
		/// Provides access to the connection info.
		/// </summary>
		internal ConnectionInfo ConnectionInfo
		{
			get { return this.connectionInfo; }
		}

		/// <summary>
		/// The Controller's information object.
		/// </summary>
		private ControllerInformation information;

		/// <summary>
		/// Gets the information of the connected controller.
		/// </summary>
		public ControllerInformation Information
		{
			get { return this.information; }
		}

		/// <summary>
		/// Gets if the controller is connected.
		/// </summary>
		public Boolean IsConnected
		{
			// Disconnect sets the number to Int32.MinValue, which marks the controller as not
			// connected.
			get { return this.Number >= 0; }
		}

		/// <summary>
		/// Implements <see cref="Garvaren.Common.INamed&lt;E&gt;" />.
		/// </summary>
		string INamed<string>.Name
		{
			get { return this.information.Name; }
		}
		
		/// <summary>
		/// Unique internal number identifying the controller.
		/// </summary>
		internal Int32 Number
		{
			get { return this.connectionInfo.ControllerNumber; }
			set { this.connectionInfo.ControllerNumber = value; }
		}

		/// <summary>
		///	Fires when connection status changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler IsConnectedChanged;

		/// <summary>
		/// Raises the <see cref="Controller.IsConnectedChanged" /> event.
		/// </summary>
		private void OnIsConnectedChanged()
		{
			System.ComponentModel.PropertyChangedEventHandler handler = this.IsConnectedChanged;
			if (handler != null) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs("IsConnected"));
			}
		}

		/// <summary>
		/// Gets access to controller parameters
		/// </summary>
		private ControllerParameters parameters;

		/// <summary>
		/// Provides access to parameters directly connected to the controller.
		/// </summary>
		public ControllerParameters Parameters
		{
			get { return this.parameters; }
		}

		/// <summary>
		/// Gets access to controller data collection
		/// </summary>
		private Data dataCollection;

		/// <summary>
		/// Gets access to controller data collection
		/// </summary>
		public Data DataCollection
		{
			get { return this.dataCollection; }
		}

		/// <summary>
		/// Gets access root commands.
		/// </summary>
		private RootCommands commands;

		/// <summary>
		/// Gets access to the root commands.
		/// </summary>
		public RootCommands Commands
		{
			get { return this.commands; }
		}

		/// <summary>
		/// Gets tasks collection.
		/// </summary>
		private TasksCollection tasks;

		/// <summary>
		/// Provides access to the tasks collection.
		/// </summary>
		public TasksCollection Tasks
		{
			get { return this.tasks; }
		}

		/// <summary>
		/// Gets control center.
		/// </summary>
		private ControlCenter controlCenter;

		/// <summary>
		/// Provides access to the control center.
		/// </summary>
		public ControlCenter ControlCenter
		{
			get { return this.controlCenter; }
		}

		/// <summary>
		/// Gets file manager.
		/// </summary>
		private FileManager fileManager;

		/// <summary>
		/// Gets access to the file manager.
		/// </summary>
		public FileManager FileManager
		{
			get { return this.fileManager; }
		}

		/// <summary>
		/// Disconnects the common communication interface.  Does not disturb the current internal number.
		/// </summary>
		/// <param name="noCommunications">False, if communications work.</param>
		internal void Disconnect(Boolean noCommunications)
		{
			if (this.controlCenter != null) {
				this.controlCenter.Disable();
			}

			if (this.information != null) {
				this.information.stopResetThread();
			}

			// Both branches clear the number; only the communicating branch also unsubscribes
			// first.
			if (noCommunications == true) {
				this.Number = Int32.MinValue;
			} else {
				if (this.controlCenter != null) {
					this.ControlCenter.UnsubscribeAll();
				}

				this.Number = Int32.MinValue;
			}

			this.OnIsConnectedChanged();
		}
		#endregion Methods

		#region General Control
		/// <summary>
		/// Reset the controller.
		/// </summary>
		public void Reset()
		{
			this.Reset(false);
		}

		/// <summary>
		/// Issue a reset to the controller.
		/// </summary>
		/// <param name="restartPrograms">Determines if the programs should be restarted after the reset.</param>
		public void Reset(Boolean restartPrograms)
		{
			Wrapper.dllRebootDriveNum(this, restartPrograms ? 1 : 0);
		}

		/// <summary>
		/// Changes the device communications password.
		/// </summary>
		/// <param name="oldPassword">Old password</param>
		/// <param name="newPassword">New password</param>
		public void ChangePassword(String oldPassword, String newPassword)
		{
			Wrapper.dllSetPassword(this, new StringBuilder(oldPassword), new StringBuilder(newPassword));
		}

		/// <summary>
		/// Re-enumerates the onboard axes for the controller.  The top level commands are then updated to include only the new axes available.
		/// </summary>
		public void EnumerateAxes()
		{
			lock (this) {
				Int32 axisReEnumed = 0;
				AxisMismatch axisMismatch = AxisMismatch.None;

				Garvaren.Ensemble.Core.Wrapper.dllReEnumerateAxisMap(this, out axisReEnumed, out axisMismatch);
				// After re-enumeration this object is marked disconnected, so a new Connect is
				// needed to obtain working controllers.
				this.Disconnect(true);
			}
		}
		#endregion

	}//Controller
}//namespace
