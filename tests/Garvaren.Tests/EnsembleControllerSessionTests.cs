/*
 * Covers the Ensemble Controller connection: Connect returns the connected controllers, the tests
 * use the first, and Dispose disconnects after every test so each starts unconnected. The first
 * test checks axis numbers and drive links, commands addressed by axis name, and a global double
 * register before disconnecting. The others check that duplicate axis names block commands, and
 * that setting RequiredAxes keeps the RequireUniqueNumbers flag already set.
 */
using System;
using System.Linq;
using Garvaren.Ensemble;
using Xunit;

namespace Garvaren.Tests
{
    // Part 006's controller session through the native stand-in (stubs/Garvaren.Ensemble/native),
    // which reports one controller with two drives of one axis each.
    [Collection("Ensemble stand-in")]
    public class EnsembleControllerSessionTests : IDisposable
    {
        public void Dispose() { Controller.Disconnect(); }

        [Fact]
        public void ConnectReadsAxesAndDrivesRunsCommandsAndDisconnects()
        {
            Controller controller = Controller.Connect()[0];
            Assert.True(controller.IsConnected);
            Assert.Equal(new[] { 0, 1 }, controller.Information.Axes.Select(axis => axis.Number).ToArray());
            Assert.Equal(2, controller.Information.Drives.Count);
            // An axis refers to the same Drive object that the drive list holds, so axis 1 and
            // drive 1 are identical.
            Assert.Same(controller.Information.Drives[1], controller.Information.Axes[1].Drive);

            controller.Parameters.Axes[0].AxisName = "X";
            controller.Parameters.Axes[1].AxisName = "Y";
            // Commands.Axes resolves the names just set through Parameters, so they must be
            // assigned before this call.
            controller.Commands.Axes["X", "Y"].Motion.Enable();
            controller.Commands.Register.WriteDoubleGlobal(7, 3.25);
            Assert.Equal(3.25, controller.Commands.Register.ReadDoubleGlobal(7));
            // The Ethernet status is compared with the enum's zero value.
            Assert.Equal((Garvaren.Ensemble.Commands.EthernetStatus)0, controller.Commands.Status.EtherStatus());

            Controller.Disconnect();
            Assert.False(controller.IsConnected);
            // Disconnecting empties the static list as well as marking this controller
            // unconnected.
            Assert.Equal(0, Controller.ConnectedControllers.Count);
        }

        [Fact]
        public void CommandsNeedUniqueAxisNames()
        {
            Controller controller = Controller.Connect()[0];
            controller.Parameters.Axes[0].AxisName = "X";
            controller.Parameters.Axes[1].AxisName = "X";
            // With both axes named "X", even a command addressed by axis number 0 throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => controller.Commands.Motion.Enable(0));
        }

        [Fact]
        public void SettingRequiredAxesKeepsTheUniqueNumbersFlag()
        {
            Controller controller = Controller.Connect()[0];
            controller.Parameters.Axes.RequireUniqueNumbers = true;
            // Assigned after RequireUniqueNumbers, so the next assertion shows that this setter
            // leaves the flag true.
            controller.Parameters.Axes.RequiredAxes = AxisMask.A0 | AxisMask.A1;
            Assert.True(controller.Parameters.Axes.RequireUniqueNumbers);
            Assert.Equal(AxisMask.A0 | AxisMask.A1, controller.Parameters.Axes.RequiredAxes);
        }
    }
}
