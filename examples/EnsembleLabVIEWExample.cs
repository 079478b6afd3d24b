// Example for part 009 (Garvaren.Ensemble.LabVIEW): does LabVIEW's part and no more. It creates
// the LabVIEW-facing controller as LabVIEW would, runs a command of each command category (axis
// enable, moves, I/O and register reads, a status read, ...), reads one diagnostics packet and
// disconnects, printing what came back. The controller here is the native stand-in in
// stubs/Garvaren.Ensemble/native (libEnsembleCore64.so beside Garvaren.Ensemble.dll, with the
// dllmap in Garvaren.Ensemble.dll.config).
using System;
using OnOff = Garvaren.Ensemble.Commands.OnOff;
using PsoMode = Garvaren.Ensemble.Commands.PsoMode;
using ModeType = Garvaren.Ensemble.Commands.ModeType;
using Garvaren.Ensemble.LabVIEW;
using Garvaren.Ensemble.LabVIEW.Commands;

namespace Garvaren.Examples
{
	internal static class EnsembleLabVIEWExample
	{
		internal static void Run()
		{
			var controller = new Controller();
			// The stand-in's axes come unnamed; a controller's axes carry the names they were set up with.
			Garvaren.Ensemble.Controller library = controller;
			library.Parameters.Axes[0].AxisName = "X";
			library.Parameters.Axes[1].AxisName = "Y";
			Console.WriteLine("connected: " + controller.Information.Name + ", axes: " + controller.Information.Axes.Count);

			RootCommands root = controller.Root;
			Run("AcknowledgeAll", () => root.AcknowledgeAll(false));
			Run("Motion.Enable(@0 @1)", () => root.Motion.Enable(false, new[] { 0, 1 }));
			Run("Motion.Setup.Absolute", () => root.Motion.Setup.Absolute(false));
			Run("Motion.MoveInc(@0, 10, speed 5)", () => root.Motion.MoveInc(false, 0, 10.0, 5.0));
			Run("Motion.Advanced.MoveToLimCW(@1)", () => root.Motion.Advanced.MoveToLimCW(false, 1));
			Run("SelectAxes(0, 1).Motion.MoveAbs(1.5, -2.5)", () => controller.SelectAxes(new[] { 0, 1 }).Motion.MoveAbs(false, new[] { 1.5, -2.5 }));
			Run("SelectAxes(1).IO.Brake(On)", () => controller.SelectAxes(new[] { 1 }).IO.Brake(false, OnOff.On));
			Run("Tuning.SetGain(@0)", () => root.Tuning.SetGain(false, 0, 1.0, 2.0, 3.0, 4.0));
			Run("Advanced.Analog.AnalogControlOff(@0)", () => root.Advanced.Analog.AnalogControlOff(false, 0));
			Run("DataAcquisition.ArraySetup(@0, 100)", () => root.DataAcquisition.ArraySetup(false, 0, 100));
			Run("PSO.Control(@0, Off)", () => root.PSO.Control(false, 0, PsoMode.Off));

			Console.WriteLine("IO.DigitalInput(@0, port 0): " + root.IO.DigitalInput(false, 0, 0));
			Console.WriteLine("IO.AnalogInput(@1, channel 0): " + root.IO.AnalogInput(false, 1, 0));
			root.Register.WriteIntegerGlobal(false, 3, 42);
			Console.WriteLine("Register IGLOBAL(3) after writing 42: " + root.Register.ReadIntegerGlobal(false, 3));
			Console.WriteLine("Status.GetMode(RampMode): " + root.Status.GetMode(false, ModeType.RampMode));

			ControllerDiagPacket packet = controller.RetrieveDiagnostics();
			Console.WriteLine("diagnostics: " + packet.Count + " axes, axis 0 status: " + packet.GetAxisStatusString(packet[0].AxisStatus));

			controller.Disconnect();
			Console.WriteLine("disconnected");
		}

		static void Run(string name, Action command)
		{
			command();
			Console.WriteLine(name + ": done");
		}
	}
}
