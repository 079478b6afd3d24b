// Example for part 005 (Garvaren.A3200.LabVIEW): does LabVIEW's part and no more. It connects
// through Network as LabVIEW would, builds the command categories on the connected controller
// (RootCommands for all axes, AxesRootCommands for chosen axes), runs a command of each category
// (axis enable, a move, an I/O read, a status read, ...), polls one diagnostics packet through
// DiagPacketPoller and disconnects, printing what came back. The controller here is the native
// stand-in in stubs/Garvaren.A3200/native.
using System;
using OnOff = Garvaren.A3200.Commands.OnOff;
using PsoMode = Garvaren.A3200.Commands.PsoMode;
using RegisterType = Garvaren.A3200.Commands.RegisterType;
using GearingTrackingMode = Garvaren.A3200.Commands.GearingTrackingMode;
using AxisStatusSignal = Garvaren.A3200.Status.AxisStatusSignal;
using Garvaren.A3200.LabVIEW;
using Garvaren.A3200.LabVIEW.Commands;

namespace Garvaren.Examples
{
	internal static class A3200LabVIEWExample
	{
		internal static void Run()
		{
			var network = new Network();
			network.Connect();
			Garvaren.A3200.Controller controller = network.Controller;
			Console.WriteLine("connected: " + network.AlreadyConnected + ", axes: " + string.Join(" ", new ControllerProperties(controller).AxisNames()));

			// Task 1 runs the commands; task 0 is the library task.
			var root = new RootCommands(controller, 1);
			Run("AcknowledgeAll", () => root.AcknowledgeAll(false));
			Run("Motion.Enable(@0)", () => root.Motion.Enable(false, new[] { 0 }));
			Run("Motion.Setup.Absolute", () => root.Motion.Setup.Absolute(false));
			Run("Motion.MoveAbs(@0, 10, speed 5)", () => root.Motion.MoveAbs(false, 0, 10.0, 5.0));
			Run("Motion.Advanced.MoveToLimCW(@0)", () => root.Motion.Advanced.MoveToLimCW(false, 0));
			Run("Motion.Fiber.Centroid1D", () => root.Motion.Fiber.Centroid1D(false));
			Run("Units.Primary", () => root.Units.Primary(false));
			Run("Tasks.MFO(100)", () => root.Tasks.MFO(false, 100.0));
			Run("Tuning.SetGain(@0)", () => root.Tuning.SetGain(false, 0, 1.0, 2.0, 3.0, 4.0));
			Run("Advanced.Analog.AnalogControlOff(@0)", () => root.Advanced.Analog.AnalogControlOff(false, 0));
			Run("Gearing.GearSetup(@0 follows @0)", () => root.Gearing.GearSetup(false, 0, 0, GearingTrackingMode.PositionFeedback));
			Run("DataAcquisition.ArraySetup(@0, 0, 100)", () => root.DataAcquisition.ArraySetup(false, 0, 0, 100));
			Run("PSO.Control(@0, Off)", () => root.PSO.Control(false, 0, PsoMode.Off));

			var axes = new AxesRootCommands(controller, 1, new[] { 0 });
			Run("Axes(0).Motion.Disable", () => axes.Motion.Disable(false));
			Run("Axes(0).IO.Brake(On)", () => axes.IO.Brake(false, OnOff.On));

			Console.WriteLine("IO.DigitalInput(word 0, @0): " + root.IO.DigitalInput(false, 0, 0));
			Console.WriteLine("IO.AnalogInput(channel 0, @0): " + root.IO.AnalogInput(false, 0, 0));
			Console.WriteLine("Modbus.ReadRegisterInt16(MasterInputWords, 0): " + root.Modbus.ReadRegisterInt16(false, RegisterType.MasterInputWords, 0));
			Console.WriteLine("Status.AxisStatus(@0, PositionFeedback): " + root.Status.AxisStatus(false, 0, AxisStatusSignal.PositionFeedback));

			ControllerDiagPacket packet = new DiagPacketPoller(controller).Retrieve();
			Console.WriteLine("diagnostics: " + packet.Count + " axes, axis 0 status: " + packet.GetAxisStatusString(packet[0].AxisStatus));

			network.Disconnect();
			Console.WriteLine("disconnected: " + !network.AlreadyConnected);
		}

		static void Run(string name, Action command)
		{
			command();
			Console.WriteLine(name + ": done");
		}
	}
}
