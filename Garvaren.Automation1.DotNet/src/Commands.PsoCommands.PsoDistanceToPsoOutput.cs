using System;
using System.Linq;
namespace Garvaren.Automation1.DotNet 
{
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>The PSO command set.</summary>
        public sealed partial class PsoCommands
        {
            /// <summary>Configures the axes used by the PSO Distance functions. Configures two buffers for each axis. This command maps incoming axis positions to required PSO trigger positions.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="scaleFactors">Scale factor array.</param>
            public void PsoDistanceConfigureScaling(int axis, long[] scaleFactors, int executionTaskIndex)
            {
                // The axis is validated before the scale array is checked. A bad axis is therefore
                // reported even when scaleFactors is also null, and nothing is sent to the
                // controller when either check fails.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // A null array is rejected here, because string.Join over the Select would
                // otherwise fail later with a less specific exception. An empty array passes this
                // check.
                if (scaleFactors == null) throw new ArgumentNullException(nameof(scaleFactors));
                // Index overloads write the axis as "@" followed by the number, and name overloads
                // write the name bare. The "@" is what tells the two forms apart in the command
                // text. For example, axis 2 with factors {1000, -500} becomes
                // "PsoDistanceConfigureScaling(@2, [1000, -500])".
                string command = FormattableString.Invariant($"PsoDistanceConfigureScaling(@{axis}, [{string.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                // The command runs on the task at executionTaskIndex. The index is passed through
                // unchecked here.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Configures the axes used by the PSO Distance functions. Configures two buffers for each axis. This command maps incoming axis positions to required PSO trigger positions.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="scaleFactors">Scale factor array.</param>
            public void PsoDistanceConfigureScaling(string axis, long[] scaleFactors, int executionTaskIndex)
            {
                // The name is checked against the axis set that refreshableAxisSet.Value returns
                // at call time, so the set of valid names can differ between calls.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (scaleFactors == null) throw new ArgumentNullException(nameof(scaleFactors));
                // The axis name is inserted exactly as given. Only names accepted by
                // ValidateAxisName reach the command text. Each factor is written with the
                // invariant "D" format, so there are no group separators, negatives keep a leading
                // '-', and the elements are joined by ", ". An empty array is sent as "[]".
                string command = FormattableString.Invariant($"PsoDistanceConfigureScaling({axis}, [{string.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Configures the axes used by the PSO Distance functions. Configures two buffers for each axis. This command maps incoming axis positions to required PSO trigger positions.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="scaleFactors">Scale factor array.</param>
            public void PsoDistanceConfigureScaling(int axis, long[] scaleFactors, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (scaleFactors == null) throw new ArgumentNullException(nameof(scaleFactors));
                string command = FormattableString.Invariant($"PsoDistanceConfigureScaling(@{axis}, [{string.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                // The task is selected by name, and the name is passed through unchecked here.
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Configures the axes used by the PSO Distance functions. Configures two buffers for each axis. This command maps incoming axis positions to required PSO trigger positions.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="scaleFactors">Scale factor array.</param>
            public void PsoDistanceConfigureScaling(string axis, long[] scaleFactors, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (scaleFactors == null) throw new ArgumentNullException(nameof(scaleFactors));
                string command = FormattableString.Invariant($"PsoDistanceConfigureScaling({axis}, [{string.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Resets the positions used in Pso Distance functions relative to a position trigger. Link with one or Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOff(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // FormattableString.Invariant keeps the index digits independent of the current
                // culture, so the same call always builds the same text.
                string command = FormattableString.Invariant($"PsoDistanceCounterOff(@{axis})");
                // This overload passes no task argument to Execute. Which task runs the command is
                // left to the executer.
                this.commandExecuter.Execute(command);
            }
            /// <summary>Resets the positions used in Pso Distance functions relative to a position trigger. Link with one or Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOff(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOff({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Resets the positions used in Pso Distance functions relative to a position trigger. Link with one or Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOff(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Resets the positions used in Pso Distance functions relative to a position trigger. Link with one or Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOff(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOff({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Resets the positions used in Pso Distance functions relative to a position trigger. Link with one or Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOff(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Resets the positions used in Pso Distance functions relative to a position trigger. Link with one or Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOff(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOff({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables position recording locations using the PsoDistance buffers. Link with on of the Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOn(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables position recording locations using the PsoDistance buffers. Link with on of the Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOn(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables position recording locations using the PsoDistance buffers. Link with on of the Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOn(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables position recording locations using the PsoDistance buffers. Link with on of the Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOn(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables position recording locations using the PsoDistance buffers. Link with on of the Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOn(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables position recording locations using the PsoDistance buffers. Link with on of the Pso Event commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceCounterOn(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Disables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOff(int axis)
            {
                // Each On/Off pair sends a command with no arguments other than the axis, so
                // calling either one twice sends the same text twice.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Disables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOff(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Disables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOff(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Disables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOff(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Disables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOff(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Disables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOff(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOn(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOn(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOn(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOn(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOn(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables all Pso Distance generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoDistanceEventsOn(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Configures a Pso command based on the provided event mask.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="eventMask">Event mask.</param>
            public void PsoEventConfigureMask(int axis, long eventMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The mask is sent as a signed decimal through invariant "D" formatting. A mask
                // with the top bit set therefore goes out as a negative number, for example -1 is
                // written as "-1".
                string command = FormattableString.Invariant($"PsoEventConfigureMask(@{axis}, {eventMask:D})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Configures a Pso command based on the provided event mask.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="eventMask">Event mask.</param>
            public void PsoEventConfigureMask(string axis, long eventMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventConfigureMask({axis}, {eventMask:D})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Configures a Pso command based on the provided event mask.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="eventMask">Event mask.</param>
            public void PsoEventConfigureMask(int axis, long eventMask, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventConfigureMask(@{axis}, {eventMask:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Configures a Pso command based on the provided event mask.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="eventMask">Event mask.</param>
            public void PsoEventConfigureMask(string axis, long eventMask, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventConfigureMask({axis}, {eventMask:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Configures a Pso command based on the provided event mask.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="eventMask">Event mask.</param>
            public void PsoEventConfigureMask(int axis, long eventMask, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventConfigureMask(@{axis}, {eventMask:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Configures a Pso command based on the provided event mask.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="eventMask">Event mask.</param>
            public void PsoEventConfigureMask(string axis, long eventMask, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventConfigureMask({axis}, {eventMask:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Disables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOff(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Disables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOff(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Disables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOff(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Disables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOff(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Disables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOff(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Disables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOff(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOn(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOn(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOn(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOn(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOn(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables continuous mode for configured Pso commands.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventContinuousOn(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables the configured Pso commands for a single event.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventGenerateSingle(int axis)
            {
                // This method only sends the command text. Whether a mask or output was configured
                // beforehand is not checked here.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables the configured Pso commands for a single event.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventGenerateSingle(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables the configured Pso commands for a single event.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventGenerateSingle(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables the configured Pso commands for a single event.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventGenerateSingle(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables the configured Pso commands for a single event.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventGenerateSingle(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables the configured Pso commands for a single event.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoEventGenerateSingle(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Disables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOff(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Disables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOff(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Disables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOff(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Disables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOff(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Disables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOff(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Disables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOff(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOn(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOn(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Enables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOn(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOn(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Enables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOn(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Enables all Pso Laser Generators.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            public void PsoLaserEventsOn(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Associates a particular pin on the PSO output connector with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="output">Relevant PSO output pin.</param>
            public void PsoOutputConfigureOutput(int axis, PsoOutputPin output)
            {
                // The axis is validated before the enum value, so an invalid axis is the error
                // reported when both arguments are bad.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Enum.IsDefined accepts only declared members. An integer cast to PsoOutputPin
                // that matches no member, or an OR of several members that is not itself declared,
                // throws before anything is sent.
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(output), (long)output, typeof(PsoOutputPin)));
                // The "D" format sends the member's numeric value, not its name. Renaming a
                // PsoOutputPin member leaves the command unchanged, but renumbering one changes
                // what the controller receives.
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput(@{axis}, {output:D})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Associates a particular pin on the PSO output connector with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="output">Relevant PSO output pin.</param>
            public void PsoOutputConfigureOutput(string axis, PsoOutputPin output)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // The message is built with string.Format under the current culture. Only the
                // command text itself is forced to invariant formatting.
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(output), (long)output, typeof(PsoOutputPin)));
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput({axis}, {output:D})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Associates a particular pin on the PSO output connector with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="output">Relevant PSO output pin.</param>
            public void PsoOutputConfigureOutput(int axis, PsoOutputPin output, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(output), (long)output, typeof(PsoOutputPin)));
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput(@{axis}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Associates a particular pin on the PSO output connector with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="output">Relevant PSO output pin.</param>
            public void PsoOutputConfigureOutput(string axis, PsoOutputPin output, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(output), (long)output, typeof(PsoOutputPin)));
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput({axis}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            /// <summary>Associates a particular pin on the PSO output connector with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="output">Relevant PSO output pin.</param>
            public void PsoOutputConfigureOutput(int axis, PsoOutputPin output, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(output), (long)output, typeof(PsoOutputPin)));
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput(@{axis}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Associates a particular pin on the PSO output connector with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="output">Relevant PSO output pin.</param>
            public void PsoOutputConfigureOutput(string axis, PsoOutputPin output, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(output), (long)output, typeof(PsoOutputPin)));
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput({axis}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>Associates a particular source with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="outputSource">Type of device that triggers the output.</param>
            public void PsoOutputConfigureSource(int axis, PsoOutputSource outputSource)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Only declared PsoOutputSource members pass this check. The exception message
                // shows the rejected value cast to long, so an undefined value is reported as its
                // number.
                if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(outputSource), (long)outputSource, typeof(PsoOutputSource)));
                // The source is sent as its underlying number through "D", so the numeric values
                // of PsoOutputSource members must stay stable.
                string command = FormattableString.Invariant($"PsoOutputConfigureSource(@{axis}, {outputSource:D})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>Associates a particular source with a PSO output.</summary>
            /// <param name="axis">Selects the axis to operate on.</param>
            /// <param name="outputSource">Type of device that triggers the output.</param>
            public void PsoOutputConfigureSource(string axis, PsoOutputSource outputSource)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource)) throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(outputSource), (long)outputSource, typeof(PsoOutputSource)));
                string command = FormattableString.Invariant($"PsoOutputConfigureSource({axis}, {outputSource:D})");
                this.commandExecuter.Execute(command);
            }
        }
    }
}
