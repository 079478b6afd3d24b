/*
 * Exposes one typed Configuration wrapper per controller configuration file. All wrappers share
 * one Requester, and each pairs a file type and display name with a factory that turns raw file
 * bytes into the matching object. It also asks the server for installed HyperWire cards and
 * converts the protocol device records into InstalledHyperWireCard values. For an incoming batch
 * of file changes, RaiseChangedEvent picks at most one change per file type, builds one event args
 * object through the ControllerEventArgsCreator and raises Changed. Two static helpers read
 * integers from XML and report failure instead of throwing on bad text.
 */
namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Garvaren.Automation1.Communication;
	using Garvaren.Automation1.Communication.Requests.Server;

	/// <summary>
	/// A class for viewing and editing Automation1 controller configuration files
	/// </summary>
	public sealed class ControllerConfiguration : IControllerConfiguration
	{
		/// <summary>
		/// Shared by every Configuration wrapper built in the constructor and used directly for the
		/// HyperWire card query.
		/// </summary>
		private readonly Requester requester;
		/// <summary>
		/// Used only by RaiseChangedEvent to build the combined event args.
		/// </summary>
		private readonly ControllerEventArgsCreator controllerEventArgsCreator;

		internal ControllerConfiguration(Requester requester, ControllerEventArgsCreator controllerEventArgsCreator)
		{
			// These checks run before any wrapper is built, so every wrapper receives a non-null
			// requester.
			this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
			this.controllerEventArgsCreator = controllerEventArgsCreator ?? throw new ArgumentNullException(nameof(controllerEventArgsCreator));
			// Each factory lambda is stored by the wrapper and called later with the file's bytes,
			// so a parse failure surfaces when the file is read, not here.
			this.ControllerName = new Configuration<ControllerName>(requester, ConfigurationFileType.Names, "Controller Name", bytes => new ControllerName(bytes));
			this.Parameters = new Configuration<ConfiguredParameters>(requester, ConfigurationFileType.Parameters, "Parameters", bytes => new ConfiguredParameters(bytes));
			this.HyperWireCommunication = new Configuration<HyperWireCommunication>(requester, ConfigurationFileType.HyperWireCommunication, "HyperWire Communication", bytes => new HyperWireCommunication(bytes));
			this.HyperWireCard = new Configuration<ConfiguredHyperWireCard>(requester, ConfigurationFileType.HyperWireCard, "HyperWire Card", bytes => new ConfiguredHyperWireCard(bytes));
			// The four calibration wrappers share the CalibrationFile type and differ only in the
			// file type and display name they pass.
			this.Calibration1DFile = new Configuration<CalibrationFile>(requester, ConfigurationFileType.Calibration1DFile, "Calibration 1D File", bytes => new CalibrationFile(bytes));
			this.Calibration2DFile = new Configuration<CalibrationFile>(requester, ConfigurationFileType.Calibration2DFile, "Calibration 2D File", bytes => new CalibrationFile(bytes));
			this.Galvo2DCalibrationFile = new Configuration<CalibrationFile>(requester, ConfigurationFileType.Galvo2DCalibrationFile, "Galvo 2D Calibration File", bytes => new CalibrationFile(bytes));
			this.GalvoPowerCorrectionFile = new Configuration<CalibrationFile>(requester, ConfigurationFileType.GalvoPowerCorrectionFile, "Galvo Power Correction File", bytes => new CalibrationFile(bytes));
			this.ProgramAutomation = new Configuration<ConfiguredProgramAutomation>(requester, ConfigurationFileType.ProgramAutomation, "Program Automation", bytes => new ConfiguredProgramAutomation(bytes));
			this.ControllerStartUp = new Configuration<ConfiguredControllerStartUp>(requester, ConfigurationFileType.StartUp, "Controller Start-up", bytes => new ConfiguredControllerStartUp(bytes));
			this.AeroScriptMappings = new Configuration<ConfiguredAeroScriptMappings>(requester, ConfigurationFileType.AeroScriptMappings, "AeroScript Mappings", bytes => new ConfiguredAeroScriptMappings(bytes));
		}

		/// <summary>
		/// Occurs when a controller configuration file is changed.
		/// </summary>
		public event EventHandler<ConfigurationChangedEventArgs> Changed;

		/// <summary>
		/// Gets the <see cref="ControllerName"/>.
		/// </summary>
		public Configuration<ControllerName> ControllerName { get; }

		/// <summary>
		/// Gets the <see cref="ConfiguredParameters"/>.
		/// </summary>
		public Configuration<ConfiguredParameters> Parameters { get; }

		/// <summary>
		/// Gets the <see cref="HyperWireCommunication"/>.
		/// </summary>
		public Configuration<HyperWireCommunication> HyperWireCommunication { get; }

		/// <summary>
		/// Gets the <see cref="ConfiguredHyperWireCard"/>.
		/// </summary>
		public Configuration<ConfiguredHyperWireCard> HyperWireCard { get; }

		/// <summary>
		/// Gets the 1D Galvo <see cref="CalibrationFile"/>.
		/// </summary>
		public Configuration<CalibrationFile> Calibration1DFile { get; }

		/// <summary>
		/// Gets the 2D Linear <see cref="CalibrationFile"/>.
		/// </summary>
		public Configuration<CalibrationFile> Calibration2DFile { get; }

		/// <summary>
		/// Gets the 2D Galvo <see cref="CalibrationFile"/>.
		/// </summary>
		public Configuration<CalibrationFile> Galvo2DCalibrationFile { get; }

		/// <summary>
		/// Gets the Galvo Power Correction <see cref="CalibrationFile"/>.
		/// </summary>
		public Configuration<CalibrationFile> GalvoPowerCorrectionFile { get; }

		/// <summary>
		/// Gets the <see cref="ConfiguredProgramAutomation"/>.
		/// </summary>
		public Configuration<ConfiguredProgramAutomation> ProgramAutomation { get; }

		/// <summary>
		/// Gets the <see cref="ConfiguredControllerStartUp"/>.
		/// </summary>
		public Configuration<ConfiguredControllerStartUp> ControllerStartUp { get; }

		/// <summary>
		/// Built like the public wrappers but kept internal, so only this assembly reads or writes
		/// the AeroScript mappings file.
		/// </summary>
		internal Configuration<ConfiguredAeroScriptMappings> AeroScriptMappings { get; }

		/// <summary>
		/// Gets a list of all the installed HyperWire cards.
		/// </summary>
		/// <returns>A list of all installed HyperWire cards.</returns>
		public IReadOnlyList<InstalledHyperWireCard> GetAllInstalledHyperWireCards()
		{
			var request = new GetAvailableHyperWireCardsRequest();
			// The call returns the response object directly, so this method blocks until the
			// server replies.
			GetAvailableHyperWireCardsResponse response = this.requester.Send.ServerGetAvailableHyperWireCards(request);

			var availableDevices = new List<InstalledHyperWireCard>();
			// If the server reports no devices the loop does nothing and an empty list is
			// returned.
			foreach (ProtocolHardwareDevice device in response.AvailableDevices)
			{
				// Convert.ToInt32 throws OverflowException for a value outside the Int32 range
				// rather than wrapping. In that case the whole call fails instead of skipping the
				// one device.
				availableDevices.Add(
				new InstalledHyperWireCard(
					Convert.ToInt32(device.Config.DeviceNumber),
					Convert.ToInt32(device.Config.BusNumber),
					Convert.ToInt32(device.Config.FunctionNumber),
					Convert.ToInt32(device.Config.DeviceId),
					Convert.ToInt32(device.Config.VendorId),
					Convert.ToBoolean(device.IsUnderRtosControl)));
			}

			return availableDevices;
		}

		/// <summary>
		/// Turns a batch of file changes into one Changed event whose arguments hold a slot for
		/// each listed file type.
		/// </summary>
		internal void RaiseChangedEvent(Controller controller, ConfigurationFileChange[] changes)
		{
			if (controller is null)
			{
				throw new ArgumentNullException(nameof(controller));
			}

			if (changes is null)
			{
				throw new ArgumentNullException(nameof(changes));
			}

			// An empty batch raises no event at all.
			if (changes.Count() > 0)
			{
				// Each SingleOrDefault returns null when the batch has no change of that type, and
				// throws InvalidOperationException if the batch holds two of the same type. For
				// example, a batch holding only a Parameters change passes CreateFrom of that
				// change as the second argument and CreateFrom(null) everywhere else. A change
				// whose type is not queried here is not passed on. The argument order must match
				// the creator's parameter order.
				this.onChanged(
					this.controllerEventArgsCreator.CreateConfigurationChangedEventArgs(
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.Names)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.Parameters)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.HyperWireCommunication)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.HyperWireCard)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.Calibration1DFile)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.Calibration2DFile)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.Galvo2DCalibrationFile)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.GalvoPowerCorrectionFile)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.AxisMapping)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.SafetySetup)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.AuxInput)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.ProgramAutomation)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.AuxOutput)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.AeroScriptInteractiveCommand)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.StartUp)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.AeroScriptMappings)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.Sm1kUpgradeSettings)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.OsConfig)),
						ConfigurationChange.CreateFrom(changes.SingleOrDefault(change => change.FileType.Value == ConfigurationFileType.AtiIfcConfig))));
			}
		}

		/// <summary>
		/// The null-conditional invoke reads the delegate once, so it does nothing when no handlers
		/// are attached. Handlers run synchronously on the caller's thread and receive a null
		/// sender.
		/// </summary>
		private void onChanged(ConfigurationChangedEventArgs e)
		{
			Changed?.Invoke(null, e);
		}

		/// <summary>
		/// The explicit int conversion of an XAttribute parses with XmlConvert, so the result does
		/// not depend on the current culture. For example, "42" gives true and 42, while "4.2",
		/// "abc", whitespace or a null attribute give false and 0. Only FormatException is caught,
		/// so a value beyond the Int32 range still throws OverflowException.
		/// </summary>
		internal static bool TryGetIntCultureInvariant(System.Xml.Linq.XAttribute xAttribute, out int value)
		{
			var val = 0;
			var result = false;
			if (xAttribute != null && !string.IsNullOrWhiteSpace(xAttribute.Value))
			{
				try
				{
					val = (int)xAttribute;
					result = true;
				}
				catch (FormatException)
				{
					// swallow and return failure result
				}
			}

			// The out value is 0 on every failure path, so callers must check the return value
			// instead of testing for 0.
			value = val;
			return result;
		}

		/// <summary>
		/// Works the same way as the attribute overload, but XElement.Value joins the text of all
		/// descendants, so text in child elements becomes part of the parsed string.
		/// </summary>
		internal static bool TryGetIntCultureInvariant(System.Xml.Linq.XElement xElement, out int value)
		{
			var val = 0;
			var result = false;
			if (xElement != null && !string.IsNullOrWhiteSpace(xElement.Value))
			{
				try
				{
					val = (int)xElement;
					result = true;
				}
				catch (FormatException)
				{
					// swallow and return failure result
				}
			}

			value = val;
			return result;
		}
	}
}
