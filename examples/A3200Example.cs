// Example for part 002 (Garvaren.A3200): a controller session through the native stand-in
// (stubs/Garvaren.A3200/native): connects, enables an axis and moves it, reads status and a
// diagnostics packet, sets a global variable and reads it back, runs a task program, starts a data
// collection, registers a callback, and disconnects, printing what came back.
using System;
using System.IO;
using Garvaren.A3200;
using Garvaren.A3200.Callbacks;
using Garvaren.A3200.DataCollection;
using Garvaren.A3200.Status;

namespace Garvaren.Examples
{
	internal static class A3200Example
	{
		internal static void Run()
		{
			Controller controller = Controller.Connect();
			Console.WriteLine("connected: " + (Controller.ConnectedController == controller) + ", axes: " + controller.Information.Axes.Count + ", first: " + controller.Information.Axes[0].Name);

			string axis = controller.Information.Axes[0].Name;
			controller.Commands.Motion.Enable(axis);
			controller.Commands.Motion.Linear(axis, 10.0);
			Console.WriteLine("enabled " + axis + " and moved it 10");

			Console.WriteLine("status " + axis + " position feedback: " + controller.Commands.Status.AxisStatus(axis, AxisStatusSignal.PositionFeedback));
			ControllerDiagPacket diagnostics = controller.DataCollection.RetrieveDiagnostics();
			Console.WriteLine("diagnostics " + diagnostics[0].AxisName + ": position command " + diagnostics[0].PositionCommand + ", status " + diagnostics[0].AxisStatus);

			controller.Variables.Global.Doubles[3].Value = 2.5;
			Console.WriteLine("$global[3] after setting 2.5: " + controller.Variables.Global.Doubles[3].Value);

			string program = Path.Combine(Path.GetTempPath(), "A3200Example.pgm");
			File.WriteAllText(program, "DWELL 0.1\n");
			controller.Tasks[1].Program.Run(program);
			Console.WriteLine("task 1 after running " + Path.GetFileName(program) + ": " + controller.Tasks[1].State);

			controller.DataCollection.Configuration.PointsToCollect = 10;
			controller.DataCollection.Configuration.Axis.Add(AxisDataSignal.PositionFeedback, 0, 0);
			controller.DataCollection.Start();
			DataCollectionStatus collection = controller.DataCollection.Status;
			Console.WriteLine("data collection: " + collection.PointsCollected + " of " + collection.PointsAllocated + " points collected");

			CustomCallback callback = controller.Tasks[1].Callbacks.Custom[5];
			EventHandler<CallbackOccurredEventArgs> handler = (sender, e) => Console.WriteLine("callback 5 occurred");
			callback.CallbackOccurred += handler;
			Console.WriteLine("callback 5 of task 1 registered: " + callback.CanRegister);
			callback.CallbackOccurred -= handler;

			Controller.Disconnect();
			Console.WriteLine("disconnected: " + (Controller.ConnectedController == null));
		}
	}
}
