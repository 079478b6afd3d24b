/*
 * Exercises the A3200 Controller's process-wide connection. Each test connects through the static
 * Connect, and Dispose disconnects afterwards so the next test in the shared collection starts
 * unconnected. The tests cover axis lookup by name and by mask, enabling an axis, and writing then
 * reading a global double. They also cover progress reporting from data collection and removal by
 * name in a custom diagnostics configuration, which needs no connection.
 */
using System;
using System.Collections.Generic;
using Garvaren.A3200;
using Garvaren.A3200.DataCollection;
using Garvaren.A3200.Status;
using Garvaren.A3200.Status.Custom;
using Xunit;

namespace Garvaren.Tests
{
    // Part 002's controller session through the native stand-in (stubs/Garvaren.A3200/native),
    // which reports 32 drives of one axis each, none of them named yet. The library's connection is
    // one per process, so the tests that connect share one collection.
    [Collection("A3200 stand-in")]
    public class A3200ControllerSessionTests : IDisposable
    {
        /// <summary>
        /// Runs after every test, including the one that has already disconnected by itself.
        /// </summary>
        public void Dispose() { Controller.Disconnect(); }

        [Fact]
        public void ConnectReadsAxesRunsCommandsAndDisconnects()
        {
            Controller controller = Controller.Connect();
            Assert.Same(controller, Controller.ConnectedController);
            Assert.True(Controller.IsRunning);
            Assert.Equal(32, controller.Information.Axes.Count);
            // All 32 axes are present, so the mask reported for them equals AxisMask.All.
            Assert.Equal(AxisMask.All, controller.Information.Axes.Mask);
            // The axis named "Axis_2" has number 1, one less than the number in its name.
            Assert.Equal(1, controller.Information.Axes["Axis_2"].Number);

            controller.Commands.Motion.Enable("Axis_1");
            controller.Variables.Global.Doubles[3].Value = 2.5;
            Assert.Equal(2.5, controller.Variables.Global.Doubles[3].Value);

            Controller.Disconnect();
            Assert.Null(Controller.ConnectedController);
        }

        [Fact]
        public void CommandsNeedAxesTheControllerNames()
        {
            Controller controller = Controller.Connect();
            // "Z" is not one of the controller's axis names, so the lookup throws instead of
            // returning an empty selection.
            Assert.Throws<ArgumentException>(() => controller.Commands.Axes["Z"]);
        }

        [Fact]
        public void GetDataReportsProgressOfCollectedPoints()
        {
            Controller controller = Controller.Connect();
            controller.DataCollection.Configuration.PointsToCollect = 10;
            controller.DataCollection.Configuration.Axis.Add(AxisDataSignal.PositionFeedback, 0, 0);
            controller.DataCollection.Start();
            var reported = new List<int>();
            // GetData asks for the same 10 points the configuration collects, and the callback is
            // given progress as a percentage; at least one report must reach 100.
            controller.DataCollection.GetData(10, (s, e) => reported.Add(e.ProgressPercentage));
            Assert.Contains(100, reported);
        }

        [Fact]
        public void RemovingByNameSkipsEntriesAddedByIndex()
        {
            var config = new CustomDiagnosticsConfiguration();
            config.Axis.Add(AxisStatusSignal.PositionFeedback, 0);
            config.Axis.Add(AxisStatusSignal.PositionFeedback, "X");
            // The same signal is added once by index 0 and once by name "X"; Remove by name must
            // pass over the index entry, find the named one and return true.
            Assert.True(config.Axis.Remove(AxisStatusSignal.PositionFeedback, "X"));
        }
    }
}
