using System;
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.File;
using Garvaren.Automation1.DotNet;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// *Preview Feature* A class to create a controller pre-loaded with a <see cref="MachineControllerDefinition"/>
	/// </summary>
	/// <remarks>
	/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
	/// </remarks>
	public static class OfflineController
	{

		/// <summary>
		/// *Preview Feature* Creates a <see cref="Controller"/> using the specified <see cref="MachineControllerDefinition"/> as initial state.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <param name="workingDirectory">Working directory to store the simulated files.</param>
		/// <param name="machineControllerDefinitionStream">Machine controller definition stream that contains saved user files, configuration files, and controller type.</param>
		/// <exception cref="InvalidOperationException">
		/// Thrown if the controller has already been initialized (i.e. <see cref="Controller.Initialize"/> has been called).
		/// </exception>
		public static Controller GoOffline(string workingDirectory, Stream machineControllerDefinitionStream)
		{
			// A blank or whitespace path is rejected with ArgumentNullException, even when the
			// string is not null.
			if (string.IsNullOrWhiteSpace(workingDirectory))
			{
				throw new ArgumentNullException(nameof(workingDirectory));
			}
			if (machineControllerDefinitionStream == null)
			{
				throw new ArgumentNullException(nameof(machineControllerDefinitionStream));
			}
			// The stream goes to OfflineRequestLayer after it has been read, so it has to support
			// writing and seeking as well as reading.
			if (!machineControllerDefinitionStream.CanSeek || !machineControllerDefinitionStream.CanWrite || !machineControllerDefinitionStream.CanRead)
			{
				throw new ArgumentException("machineControllerDefinitionStream must be have read, write, and seek capabilities.");
			}

			// The archive is parsed first, so that the controller type is known before the request
			// layer is built.
			MachineControllerDefinition machineControllerDefinition = MachineControllerDefinition.ReadFromStream(machineControllerDefinitionStream);
			OfflineRequestLayer offlineRequestLayer = new OfflineRequestLayer(workingDirectory, machineControllerDefinitionStream, machineControllerDefinition.ControllerType);
			// The controller has no address, and its port is int.MinValue. All of its requests go
			// through the offline layer.
			Controller controller = new Controller(offlineRequestLayer, string.Empty, int.MinValue);
			// The handler is attached before the upload so that the upload's own file changes also
			// raise events.
			offlineRequestLayer.OnFileSystemChangedEventHandler = fileSystemChangedEvent =>
			{
				// Each raise is wrapped on its own, so a subscriber that throws in the file
				// handler does not stop the configuration event.
				try
				{
					controller.Files.RaiseChangedEvent(controller, fileSystemChangedEvent.UserFileChanges);
				}
				catch { }
				try
				{
					controller.Configuration.RaiseChangedEvent(controller, fileSystemChangedEvent.ConfigurationFileChanges);
				}
				catch { }
			};

			// The controller is reset to a full restore of the archive, so whatever was already in
			// the working directory is replaced.
			machineControllerDefinition.UploadToController(controller, true);
			return controller;
		}
	}
}
