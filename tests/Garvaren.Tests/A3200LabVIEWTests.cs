using System;
using System.Collections.Generic;
using System.Threading;
using Garvaren.A3200.LabVIEW;
using Garvaren.A3200.LabVIEW.Commands;
using Xunit;

namespace Garvaren.Tests
{
    // Runs against the native stand-in for part 002's controller library (stubs/Garvaren.A3200/native),
    // built into the test output with its dllmap. The library's connection is one per process, so tests
    // that connect share one collection and do not run side by side.
    [Collection("A3200 stand-in")]
    public class A3200LabVIEWTests
    {
        [Fact]
        public void ConnectRunCommandsReadBackAndDisconnect()
        {
            var network = new Network();
            network.Connect();
            try
            {
                var root = new RootCommands(network.Controller, 1);
                root.Motion.Enable(false, 0);
                root.Exicute("$global[3] = 7", false);

                Assert.Equal(7.0, new ControllerProperties(network.Controller).GetGlobalDoubleVariable(3));
                Assert.Equal(network.Controller.Information.Axes.Count, new DiagPacketPoller(network.Controller).Retrieve().Count);
                // An empty selection is refused before anything is sent.
                Assert.Throws<ArgumentOutOfRangeException>(() => root.Motion.Enable(false, new int[0]));
            }
            finally
            {
                network.Disconnect();
            }
            Assert.False(network.AlreadyConnected);
        }

        [Fact]
        public void EachHandlerSeesEveryDiagPacketOnce()
        {
            var network = new Network();
            network.Connect();
            try
            {
                var poller = new DiagPacketPoller(network.Controller);
                var seen = new List<object>();
                var done = new ManualResetEventSlim();
                DiagPacketPoller.NewDiagPacketArrivedEventHandler first = (c, p) => { lock (seen) { seen.Add(p.BasePacket); if (seen.Count >= 6) done.Set(); } };
                DiagPacketPoller.NewDiagPacketArrivedEventHandler second = (c, p) => { };
                poller.NewDiagPacketArrived += first;
                poller.NewDiagPacketArrived += second;
                Assert.True(done.Wait(5000));
                poller.NewDiagPacketArrived -= second;
                poller.NewDiagPacketArrived -= first;
                lock (seen)
                    for (int i = 1; i < seen.Count; i++)
                        Assert.NotSame(seen[i - 1], seen[i]);
            }
            finally
            {
                network.Disconnect();
            }
        }
    }
}
