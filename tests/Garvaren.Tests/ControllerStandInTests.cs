/*
 * Starts a controller on a free loopback port with a temporary working directory and connects to
 * it. The test checks that a parameter set written with SetConfiguration is read back with
 * GetConfiguration, with unchanged values left at their defaults. After Disconnect, reading
 * IsConfigurationSet throws ControllerDisconnectedException. The working directory is deleted once
 * the using block has disposed the started controller.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.DotNet;
using Garvaren.Stubs;
using Xunit;

namespace Garvaren.Tests
{
	/// <summary>
	/// Parts 003 and 004 against the controller stand-in (stubs/Garvaren.Automation1/ControllerStandIn),
	/// started here on a free port.
	/// </summary>
	public class ControllerStandInTests
	{
		[Fact]
		public void ConfiguredParametersWrittenAreReadBackUntilDisconnect()
		{
			// Port 0 makes the operating system choose a free port, which is released again before
			// the controller binds it.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string workingDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

			using (ControllerStandIn.Start(port, workingDirectory))
			{
				Controller controller = Controller.Connect("127.0.0.1", port);
				// A new working directory starts without a configuration, so nothing is set before
				// the first write.
				Assert.False(controller.Configuration.Parameters.IsConfigurationSet);

				var parameters = new ConfiguredParameters();
				parameters.Axes[2].Motion.DefaultAxisSpeed.Value = 42;
				controller.Configuration.Parameters.SetConfiguration(parameters);
				ConfiguredParameters readBack = controller.Configuration.Parameters.GetConfiguration();
				Assert.Equal(42, readBack.Axes[2].Motion.DefaultAxisSpeed.Value);
				// Axis 1 was left untouched, so it reads back its default value.
				Assert.Equal(readBack.Axes[1].Motion.DefaultAxisSpeed.DefaultValue, readBack.Axes[1].Motion.DefaultAxisSpeed.Value);

				controller.Disconnect();
				Assert.Throws<ControllerDisconnectedException>(() => controller.Configuration.Parameters.IsConfigurationSet);
			}
			Directory.Delete(workingDirectory, true);
		}
	}
}
