/*
 * Tests the A3200-to-Automation1 parameter migration on a generated three-axis A3200 file in a
 * per-test temporary folder. One test calls the program's private migrateA3200Parameters through
 * reflection and opens the .mcd it writes. It checks that names, speeds and the command port land
 * in the new parameters, and that a second run picks a new file name instead of overwriting the
 * first. The other test runs Migrator directly on an older file version and checks the version
 * warning, the motor type and commutation mapping for each axis, and that an axis missing from the
 * file keeps its defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using A3200ParametersToAutomation1;
using A3200ParametersToAutomation1.BitfieldParameters;
using Garvaren.A3200.Parameters;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.DotNetInternal;
using Xunit;

namespace Garvaren.Tests
{
	public class MigrationTests : IDisposable
	{
		/// <summary>
		/// Namespace of the configuration root in the generated A3200 file.
		/// </summary>
		const string Ns = "http://www.controller.example/xsd/Controller/Parameters/2009/";
		readonly string dir = Path.Combine(Path.GetTempPath(), "a3200-001-" + Guid.NewGuid().ToString("N"));

		public MigrationTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { Directory.Delete(dir, true); }

		// Three axes: AutoMSET with one cycle per rev, commutation search, DC brush.
		string WriteFile(string version)
		{
			// The input name sets the output name: migrating stage.prma yields stage.mcd in the
			// same folder.
			string path = Path.Combine(dir, "stage.prma");
			File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
				"<configuration xmlns=\"" + Ns + "\"><Parameters architecture=\"A3200\">" +
				"<Controller><P n=\"CommandPort\">8001</P></Controller><Axes>" +
				"<Axis number=\"0\" exists=\"true\"><P n=\"AxisName\">X</P><P n=\"MotorType\">1</P><P n=\"CyclesPerRev\">1</P><P n=\"DefaultSpeed\">25</P></Axis>" +
				"<Axis number=\"1\" exists=\"true\"><P n=\"AxisName\">Y</P><P n=\"MotorType\">7</P><P n=\"CyclesPerRev\">2</P><P n=\"AutoMsetCurrent\">1.5</P></Axis>" +
				"<Axis number=\"2\" exists=\"true\"><P n=\"AxisName\">Z</P><P n=\"MotorType\">2</P></Axis>" +
				"</Axes><Tasks /></Parameters>" +
				"<Data><FileInfo><InterfaceVersion>" + version + "</InterfaceVersion></FileInfo></Data></configuration>");
			return path;
		}

		// Program's own migration of one file, as Main calls it.
		static string Migrate(string path, List<string> warnings)
		{
			// The method is private and static, so it is found by name with NonPublic and Static
			// binding and invoked with a null target; warnings.Add is passed as its Action<string>
			// callback.
			return (string)typeof(Program).GetMethod("migrateA3200Parameters", BindingFlags.NonPublic | BindingFlags.Static)
				.Invoke(null, new object[] { path, (Action<string>)warnings.Add });
		}

		[Fact]
		public void ProgramWritesMcdWhoseParametersHoldTheMigratedValues()
		{
			string path = WriteFile("6.4.0.0");
			var warnings = new List<string>();

			string mcdPath = Migrate(path, warnings);

			// The output sits next to the input, with the extension changed to .mcd.
			Assert.Equal(Path.Combine(dir, "stage.mcd"), mcdPath);
			Assert.Empty(warnings);
			MachineControllerDefinition mcd;
			using (var stream = File.OpenRead(mcdPath))
				mcd = MachineControllerDefinition.ReadFromStream(stream);
			// The definition holds the parameters as raw bytes, which are parsed back into
			// ConfiguredParameters so the migrated values can be read.
			var parameters = new ConfiguredParameters(mcd.ConfigurationFiles[ConfigurationFileType.Parameters]);
			Assert.Equal("Y", parameters.Axes[1].Identification.AxisName.Value);
			// DefaultSpeed 25 on axis X becomes DefaultAxisSpeed, and the controller's CommandPort
			// 8001 becomes AsciiInterfacePort.
			Assert.Equal(25, parameters.Axes[0].Motion.DefaultAxisSpeed.Value);
			Assert.Equal(8001, parameters.System.Communication.AsciiInterfacePort.Value);

			// The first .mcd is kept: the next run writes "stage (1).mcd".
			Assert.Equal(Path.Combine(dir, "stage (1).mcd"), Migrate(path, warnings));
			// The second run must leave the first output in place.
			Assert.True(File.Exists(mcdPath));
		}

		[Fact]
		public void MotorTypesAxesAndFileVersionFollowTheMigrationRules()
		{
			var warnings = new List<string>();

			// Migrator takes the parsed ParameterFile and a warning callback and returns the
			// migrated parameters without writing any file.
			var parameters = new Migrator(new ParameterFile(WriteFile("6.3.0.0")), warnings.Add).Migrate();

			Assert.Equal(new[] { "The A3200 parameter file is not saved in A3200 6.04, migration might not work." }, warnings);
			// AutoMSET, one cycle per rev: motor type 0, initialized by AutoMSET.
			var setup = new CommutationInitializationSetup { RawValue = (uint)parameters.Axes[0].Motor.CommutationInitializationSetup.Value };
			Assert.Equal(0, parameters.Axes[0].Motor.MotorType.Value);
			Assert.Equal(CommutationInitializationSetup.InitializationMethod.AutoMSET, setup.InitializationMethodValue);
			// Commutation search: motor type 1, initialized by a search with the old AutoMSET current.
			setup.RawValue = (uint)parameters.Axes[1].Motor.CommutationInitializationSetup.Value;
			// Axis Y's motor type 7 with AutoMsetCurrent 1.5 maps to motor type 1 and a
			// CommutationSearchCurrent of 1.5.
			Assert.Equal(1, parameters.Axes[1].Motor.MotorType.Value);
			Assert.Equal(CommutationInitializationSetup.InitializationMethod.CommutationSearch, setup.InitializationMethodValue);
			Assert.Equal(1.5f, parameters.Axes[1].Motor.CommutationSearchCurrent.Value);
			// DC brush keeps its number; an axis the file does not hold keeps its defaults.
			Assert.Equal(2, parameters.Axes[2].Motor.MotorType.Value);
			// Axis 3 exists in the migrated parameters even though the file defines only axes 0 to
			// 2.
			Assert.Equal(parameters.Axes[3].Identification.AxisName.DefaultValue, parameters.Axes[3].Identification.AxisName.Value);
		}
	}
}
