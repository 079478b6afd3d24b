using Garvaren.Ensemble.LabVIEW;
using Xunit;

namespace Garvaren.Tests
{
    // Runs against the native stand-in for EnsembleCore64 (stubs/Garvaren.Ensemble/native), built
    // into the test output with its Garvaren.Ensemble.dll.config. The library's connection is one per
    // process, so tests that connect share one collection and do not run side by side.
    [Collection("Ensemble stand-in")]
    public class EnsembleLabVIEWTests
    {
        [Fact]
        public void ConnectWriteAndReadGlobalRegisterThenDisconnect()
        {
            var controller = new Controller();
            try
            {
                Garvaren.Ensemble.Controller library = controller;
                library.Parameters.Axes[0].AxisName = "X";
                library.Parameters.Axes[1].AxisName = "Y";
                Assert.Equal(2, controller.Information.Axes.Count);

                controller.Root.Register.WriteIntegerGlobal(false, 3, 42);
                controller.Root.Register.WriteDoubleGlobal(false, 4, 2.5);

                Assert.Equal(42, controller.Root.Register.ReadIntegerGlobal(false, 3));
                Assert.Equal(2.5, controller.Root.Register.ReadDoubleGlobal(false, 4));
                Assert.Equal((Garvaren.Ensemble.Commands.EthernetStatus)0, controller.Root.Status.EtherStatus(false));
            }
            finally
            {
                controller.Disconnect();
            }
            Assert.False(((Garvaren.Ensemble.Controller)controller).IsConnected);
        }
    }
}
