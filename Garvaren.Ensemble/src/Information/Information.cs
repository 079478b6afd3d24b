/*
 * Builds a cached description of a connected controller: firmware version, initialization data and
 * master component type are read lazily by getData, while the axes and drives are read once by
 * init. The constructor runs getData, then init, then starts a background waiter on two named
 * system events; when they signal, it raises the resetting and reset event trios. invalidateData
 * clears only the lazily read values, so the next Version, Initialization, MasterType or IsEpaq
 * access queries the controller again. Axes, Drives and AxisMismatch are never refreshed.
 * DriveInformation exposes subsets of the shared axis collection, and InitializationInformation
 * queries the fatal error string on every read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading;
using Garvaren.Common.Collections;
using Garvaren.Ensemble;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Firmware;
using Garvaren.Ensemble.Status;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Information
{
	/// <summary>Describes information about a controller.</summary>
	public class ControllerInformation
	{
		private Controller controller;
		/// <summary>
		/// Stays null if opening the named events fails; stopResetThread checks for that.
		/// </summary>
		private readonly Thread resetResettingThread;
		private ControllerVersion controllerVersion;
		private InitializationInformation initialization;
		private INamedMaskedConstantCollection<AxisInfo, string, AxisMask> axes;
		private ReadOnlyCollection<DriveInformation> drives;
		private AxisMismatch axisMismatch;
		/// <summary>
		/// Shared with the waiter thread; setting KeepRunning false makes it leave its polling
		/// loops within about one 100 ms timeout.
		/// </summary>
		private readonly InternalUtilities.KeepRunningContainer resetResettingThreadKeepRunning = new InternalUtilities.KeepRunningContainer();
		/// <summary>
		/// Nullable so that null can mark the value as not yet read, together with
		/// controllerVersion.
		/// </summary>
		private ComponentType? componentType;

		#region Constructors

		internal ControllerInformation(Controller controller) {
			this.controller = controller;
			this.getData();
			this.init(controller);
			// The handlers run on the waiter thread, not the caller's, with the controller as
			// sender; a null event with no subscribers is skipped.
			Action<EventHandler<ControllerEventArgs>> raiseEvent = (eventToRaise) => { if (eventToRaise != null) eventToRaise(this.controller, new ControllerEventArgs(this.controller)); };
			// Internal Pre handlers run before public subscribers and Post handlers run after
			// them, in that order.
			ThreadStart resettingAction = () => {
				raiseEvent(this.ControllerResettingPre);
				raiseEvent(this.ControllerResetting);
				raiseEvent(this.ControllerResettingPost);
			};
			ThreadStart resetAction = () => {
				raiseEvent(this.ControllerResetPre);
				raiseEvent(this.ControllerReset);
				raiseEvent(this.ControllerResetPost);
			};
			try {
				// The event names are built from the controller name and communication type, so
				// each controller connection watches its own pair; both must already exist or
				// OpenExisting throws.
				this.resetResettingThread = InternalUtilities.ControllerResetWaiter(
					string.Format("{0}_Resetting_{1}_{2}", "Ensemble", this.Name, this.CommunicationType),
					string.Format("{0}_Reset_{1}_{2}", "Ensemble", this.Name, this.CommunicationType),
					resettingAction, resetAction,
					100,
					this.resetResettingThreadKeepRunning
				);
			}
			catch (System.Threading.WaitHandleCannotBeOpenedException e) {
				// The message joins "opening" and the exception text with a '|' separator.
				ExceptionResolver.ResolveThrow(Ensemble.Core.ErrorCode.SemaphoreFailure, string.Format("{1}{0}{2}", '|', "opening", e.Message)); 
			}
		}

		#endregion

		#region Events

		internal event EventHandler<ControllerEventArgs> ControllerResettingPre;

		/// <summary>Raised when the controller starts resetting.</summary>
		public event EventHandler<ControllerEventArgs> ControllerResetting;

		internal event EventHandler<ControllerEventArgs> ControllerResettingPost;

		internal event EventHandler<ControllerEventArgs> ControllerResetPre;

		/// <summary>Raised when the controller has been reset.</summary>
		public event EventHandler<ControllerEventArgs> ControllerReset;

		internal event EventHandler<ControllerEventArgs> ControllerResetPost;

		#endregion

		#region Properties

		/// <summary>Name of the controller.</summary>
		public string Name {
			get { return this.controller.ConnectionInfo.ControllerName; }
		}

		/// <summary>Communication type used to reach the controller.</summary>
		public CommunicationType CommunicationType {
			get { return (CommunicationType)this.controller.ConnectionInfo.CommType; }
		}

		/// <summary>Firmware version of the controller.</summary>
		public ControllerVersion Version {
			get {
				// Reloads only when invalidateData has cleared the cache; otherwise the cached
				// instance is returned.
				this.getData();
				return this.controllerVersion;
			}
		}

		/// <summary>Initialization information of the controller.</summary>
		public InitializationInformation Initialization {
			get {
				this.getData();
				return this.initialization;
			}
		}

		/// <summary>Component type of the master drive.</summary>
		public ComponentType MasterType {
			get {
				this.getData();
				// getData always assigns componentType when it reloads, so Value is set here.
				return this.componentType.Value;
			}
		}

		/// <summary>All available axes for the controller.</summary>
		public INamedMaskedConstantCollection<AxisInfo, string, AxisMask> Axes {
			get { return this.axes; }
		}

		/// <summary>Drive information for the controller.</summary>
		public ReadOnlyCollection<DriveInformation> Drives {
			get { return this.drives; }
		}

		/// <summary>Indicates whether the current controller is an E-PAQ or not.</summary>
		/// <returns>True if controller is an E-PAQ.</returns>
		public bool IsEpaq {
			// Reads MasterType, so it may trigger a controller query.
			get { return this.MasterType == ComponentType.Control; }
		}

		/// <summary>Each bit denotes the presence of an axis or not.</summary>
		public AxisMismatch AxisMismatch {
			get { return this.axisMismatch; }
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Blocks until the waiter thread exits; the waiter's finally block may still raise the
		/// reset events once if it was waiting for the reset signal.
		/// </summary>
		internal void stopResetThread() {
			if (this.resetResettingThread != null) {
				this.resetResettingThreadKeepRunning.KeepRunning = false;
				this.resetResettingThread.Join();
			}
		}

		/// <summary>
		/// controllerVersion is the cache key in getData, so clearing it forces all three values to
		/// be reloaded together.
		/// </summary>
		internal void invalidateData() {
			this.controllerVersion = null;
			this.initialization = null;
			this.componentType = null;
		}

		#endregion

		#region Private Constructing

		private void getData() {
			if (this.controllerVersion == null) {
				ControllerInfo info = default(ControllerInfo);
				Wrapper.dllDriveInfo(this.controller, 1023, ref info);
				this.componentType = info.componentType;
				// The build number is read from controller RAM, separately from the drive info
				// query.
				int buildVersion = new Firmware.Debug(this.controller).ReadMem<int>(Global.BuildVersionRAMLocation);
				this.controllerVersion = new ControllerVersion(info, buildVersion);
				this.initialization = new InitializationInformation(this.controller);
			}
		}

		private void init(Controller controller) {
			int axisMismatch, fatalAxisMask;
			// One call returns both the fatal axis mask used for the axis collection and the
			// mismatch bits.
			Wrapper.dllInterDriveReset(controller, out fatalAxisMask, out axisMismatch);
			this.axisMismatch = (AxisMismatch)axisMismatch;

			// Ten AxisInfo objects, indexes 0 to 9, are created whatever the mask holds.
			AxisInfo[] ai = new AxisInfo[10];
			for (int i = 0; i < ai.Length; i++) {
				ai[i] = new AxisInfo(controller, i);
			}
			this.axes = new NamedMaskedConstantCollection<AxisInfo, string, AxisMask>(ai, (AxisMask)fatalAxisMask);

			List<DriveInformation> ds = new List<DriveInformation>();
			int numDrives = 0;
			Wrapper.dllGetNumberDrives(controller, ref numDrives);
			for (int i = 0; i < numDrives; i++) {
				int currentDriveAxisMask = 0;
				ControllerInfo driveInfo = default(ControllerInfo);
				Wrapper.dllGetDriveIndexInfo(controller, i, ref currentDriveAxisMask, ref driveInfo);
				// Each drive gets a view of the same AxisInfo objects, remasked with that drive's
				// axis mask, and never a separate copy.
				ds.Add(new DriveInformation(this.axes.Remask((AxisMask)currentDriveAxisMask), driveInfo.componentType));
			}
			this.drives = ds.AsReadOnly();
		}

		#endregion

	}
}

namespace Garvaren.Ensemble.Information
{
	/// <summary>Describes initialization information.</summary>
	public class InitializationInformation
	{
		private readonly Controller controller;

		#region Constructors

		internal InitializationInformation(Controller controller) {
			this.controller = controller;
		}

		#endregion

		/// <summary>Gets the fault information for the controller.</summary>
		/// <value>Fault information.</value>
		public ErrorInformation Warning {
			get {
				// Queried on every access; the result is not cached.
				FatalErrorInfo fei = default(FatalErrorInfo); Wrapper.dllGetFatalErrorString(this.controller, ref fei);
				return new ErrorInformation(fei);
			}
		}
	}
}

namespace Garvaren.Ensemble.Information
{
	/// <summary>
	/// <para>Describes information about a single drive.</para></summary>
	public class DriveInformation
	{
		private readonly INamedMaskedConstantCollection<AxisInfo, string, AxisMask> axes;
		private readonly ComponentType driveType;

		#region Constructors

		/// <summary>Constructs a drive information object.</summary>
		/// <param name="axes">Axes information.</param>
		/// <param name="driveType">Type of the drive.</param>
		internal DriveInformation(INamedMaskedConstantCollection<AxisInfo, string, AxisMask> axes, ComponentType driveType) {
			if (axes == null) throw new ArgumentNullException("axes");
			this.axes = axes;
			// Back-links each axis to this drive; if two drive masks share an axis, the drive
			// built last wins.
			foreach (AxisInfo axis in axes) axis.Drive = this;
			this.driveType = driveType;
		}

		#endregion

		#region Properties

		/// <summary>Axes of this drive.</summary>
		public INamedMaskedConstantCollection<AxisInfo, string, AxisMask> Axes {
			get { return this.axes; }
		}

		/// <summary>Type of the drive.</summary>
		public ComponentType Type {
			get { return this.driveType; }
		}

		/// <summary>Firmware version of the drive. <c>null</c> if there are not axes.</summary>
		public ControllerVersion Version {
			get {
				// Takes the version from the first axis in the masked set; an empty set gives
				// null.
				foreach (AxisInfo axis in this.Axes) return axis.AxisVersion;
				return null;
			}
		}

		/// <summary>IO board state of the drive</summary>
		public bool IOBoardPresent {
			get {
				// Takes the first axis's value; an empty set falls through and throws instead of
				// returning a default.
				foreach (AxisInfo axis in this.axes) return axis.IOBoardPresent;
				throw new Exception(Resources.ErrorInvalidAxesSet);
			}
		}

		#endregion
	}
}
