// Example for part 004 (Garvaren.Automation1.DotNet), which talks to the controller through part
// 003: connects to the controller stand-in (stubs/Garvaren.Automation1/ControllerStandIn) at
// 127.0.0.1 and the port given, reads its information and status, runs commands for an axis,
// reads, changes, writes and reads back the configured parameters, sets a global variable and
// reads it back, writes, lists, reads and deletes a user file, collects data and disconnects,
// printing what came back; then connects to a port where nothing listens.
using System;
using System.Net;
using System.Net.Sockets;
using Garvaren.Automation1.DotNet;

namespace Garvaren.Examples
{
	internal static class Automation1Example
	{
		internal static void Run(int port)
		{
			Controller controller = Controller.Connect("127.0.0.1", port);
			Console.WriteLine("connected to " + controller.Information.Host + ":" + controller.Information.Port + ", name '" + controller.Information.Name
				+ "', serial number '" + controller.Information.SerialNumber + "', version " + controller.Information.Version);

			// The same configuration is read twice: enumerated here before the move, then indexed
			// by item and axis after it.
			var statusItems = new StatusItemConfiguration();
			statusItems.Axis.Add(AxisStatusItem.AxisStatus, 0);
			statusItems.Axis.Add(AxisStatusItem.PositionCommand, 0);
			foreach (AxisStatusItemResult result in controller.Runtime.Status.GetStatusItems(statusItems).Axis)
			{
				Console.WriteLine("status of " + result.AxisName + ": " + result.StatusItemName + " " + result.Value);
			}

			controller.Runtime.Commands.Motion.Enable(0);
			Console.WriteLine("Enable(@0) done");
			controller.Runtime.Commands.Motion.MoveAbsolute(0, 10, 5);
			Console.WriteLine("MoveAbsolute(@0, 10, 5) done; position command now "
				+ controller.Runtime.Status.GetStatusItems(statusItems).Axis[AxisStatusItem.PositionCommand, 0].Value + " (the stand-in moves nothing)");

			ConfiguredParameters parameters;
			// When TryGetConfiguration returns false, a fresh ConfiguredParameters is used
			// instead, so the steps below work whether or not parameters were ever written to the
			// controller.
			if (!controller.Configuration.Parameters.TryGetConfiguration(out parameters))
			{
				Console.WriteLine("no parameters configured yet: starting from the defaults");
				parameters = new ConfiguredParameters();
			}
			Console.WriteLine("configured DefaultAxisSpeed of axis 0: " + parameters.Axes[0].Motion.DefaultAxisSpeed.Value);
			// The change is made in the local object only; SetConfiguration writes the whole
			// object and the read-back fetches a fresh one, so a read value of 5 prints written 10
			// and, if stored, read back 10.
			parameters.Axes[0].Motion.DefaultAxisSpeed.Value += 5;
			controller.Configuration.Parameters.SetConfiguration(parameters);
			Console.WriteLine("written " + parameters.Axes[0].Motion.DefaultAxisSpeed.Value + ", read back: "
				+ controller.Configuration.Parameters.GetConfiguration().Axes[0].Motion.DefaultAxisSpeed.Value);

			controller.Runtime.Variables.Global.SetReal(7, 3.25);
			Console.WriteLine("global real 7 after setting 3.25: " + controller.Runtime.Variables.Global.GetReal(7));

			// The files are listed once after writing and once after deleting, so the two lines
			// differ by example.txt.
			controller.Files.WriteText("example.txt", "written by the example");
			Console.WriteLine("user files: " + string.Join(", ", controller.Files.GetFiles()));
			Console.WriteLine("example.txt reads: " + controller.Files.ReadText("example.txt"));
			controller.Files.Delete("example.txt");
			Console.WriteLine("user files after deleting it: " + string.Join(", ", controller.Files.GetFiles()));

			// The configuration asks for 5 points at 1 kHz, and GetResults requests the same 5
			// points for the one position command signal of axis 0.
			var dataCollection = new DataCollectionConfiguration(5, DataCollectionFrequency.Frequency1kHz);
			dataCollection.Axis.Add(AxisDataSignal.PositionCommand, 0);
			controller.Runtime.DataCollection.Start(DataCollectionMode.Snapshot, dataCollection);
			foreach (AxisDataCollectionResult result in controller.Runtime.DataCollection.GetResults(dataCollection, 5).Axis)
			{
				Console.WriteLine("collected " + result.AxisName + " " + result.DataSignalName + ": " + string.Join(" ", result.Points));
			}

			controller.Disconnect();
			Console.WriteLine("disconnected");

			// Binding to port 0 lets the system pick a free loopback port; stopping the listener
			// releases it, so the later connect finds nothing listening there.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int freePort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			try
			{
				// Only ControllerCommunicationException is caught and printed; any other exception
				// leaves Run.
				Controller.Connect("127.0.0.1", freePort);
			}
			catch (Garvaren.Automation1.Communication.ControllerCommunicationException error)
			{
				Console.WriteLine("connect to port " + freePort + ", where nothing listens: " + error.GetType().Name + " " + error.Error + ": " + error.Message);
			}
		}
	}
}
