// Example for part 006 (Garvaren.Ensemble): connects to the controller through the native
// stand-in (stubs/Garvaren.Ensemble/native), names and enables its axes, reads their status,
// sets a global variable and reads it back, and disconnects, printing what came back.
using System;
using Garvaren.Ensemble;
using Garvaren.Ensemble.Status;

namespace Garvaren.Examples
{
	internal static class EnsembleExample
	{
		internal static void Run()
		{
			Controller controller = Controller.Connect()[0];
			Console.WriteLine("connected: " + controller.Information.Name + ", axes: " + controller.Information.Axes.Count);

			controller.Parameters.Axes[0].AxisName = "X";
			controller.Parameters.Axes[1].AxisName = "Y";
			controller.Commands.Axes["X", "Y"].Motion.Enable();
			Console.WriteLine("enabled X and Y");

			ControllerDiagPacket diagnostics = controller.DataCollection.RetrieveDiagnostics();
			foreach (AxisDiagPacket axis in diagnostics)
			{
				Console.WriteLine(axis.AxisName + ": position command " + axis.PositionCommand + ", status " + axis.AxisStatus);
			}

			controller.Commands.Register.WriteDoubleGlobal(7, 3.25);
			Console.WriteLine("DGLOBAL(7) after writing 3.25: " + controller.Commands.Register.ReadDoubleGlobal(7));

			Controller.Disconnect();
			Console.WriteLine("disconnected: " + !controller.IsConnected);
		}
	}
}
