// Example for parts 004 (Garvaren.Automation1.DotNet) and 010 (Garvaren.Automation1.DotNetInternal):
// the Compiler compiles a small AeroScript program file, and AeroScriptSymbols reads the same
// program's symbols, printing what came back. The controller is an offline one made from an empty
// machine controller definition that holds the program file; the compiler is the plain native
// stand-in in stubs/Garvaren.Automation1.DotNet/native (libautomation1compiler.so beside the
// assemblies, with the dllmap in Garvaren.Automation1.DotNetInternal.dll.config). The stand-in
// compiles any source to an empty result and answers symbol queries empty.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.DotNetInternal;

namespace Garvaren.Examples
{
	internal static class CompilerExample
	{
		internal static void Run()
		{
			const string programFile = "/Main.ascript";
			const string source = "program\n\tvar $count as integer = 3\n\tMoveLinear(X, 10, 5)\nend\n";

			var definition = MachineControllerDefinition.CreateEmptyPcBased();
			definition.UserFiles[programFile] = Encoding.UTF8.GetBytes(source);
			var stream = new MemoryStream();
			definition.WriteToStream(stream);
			stream.Position = 0;
			string workingDirectory = Path.Combine(Path.GetTempPath(), "CompilerExample");
			Directory.CreateDirectory(workingDirectory);
			Controller controller = OfflineController.GoOffline(workingDirectory, stream);
			// The compiler takes its axis names from the configured parameters: the defaults are set here.
			controller.Configuration.Parameters.SetConfiguration(new ConfiguredParameters());

			CompiledAeroScript compiled = controller.Compiler.CompileControllerFile(programFile);
			Console.WriteLine("compiled " + compiled.AeroScriptSourceFileName + ": library " + compiled.IsAeroScriptLibrary
				+ ", " + compiled.CompiledBytes.Length + " bytes, " + compiled.CompilerWarnings.Count + " warnings");

			AeroScriptProgramInformation information = AeroScriptSymbols.GetAeroScriptProgramInformation(
				new[] { "X", "Y" }, new string[0], programFile, source, false, () => controller.Files);
			Console.WriteLine("symbols: " + information.Variables.Count() + " variables, " + information.Functions.Count() + " functions, "
				+ information.Properties.Count() + " properties, " + information.Enumerations.Count() + " enumerations, "
				+ information.Structs.Count() + " structs, " + information.Labels.Count() + " labels, " + information.ParseErrors.Count() + " parse errors");
		}
	}
}
