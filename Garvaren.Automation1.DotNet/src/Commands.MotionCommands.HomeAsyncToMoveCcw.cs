using System;
using System.Linq;
namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class MotionCommands
        {
            /// <summary>
            ///This command automatically homes the specified axes, in the specified order, using their configured homing sequence.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void HomeAsync(int[] axes, int executionTaskIndex)
            {
                // The array itself must be non-null, but this is checked before any element is
                // validated, and no element checks run for an empty array.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                // Duplicate indexes are not rejected here; each one is validated and emitted
                // again. refreshableAxisSet.Value is read once per axis inside the loop.
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                // Each index is prefixed with "@", and the order given is kept, which sets the
                // homing order. Axes {2, 0} give "HomeAsync([@2, @0])". An empty array passes
                // validation and sends "HomeAsync([])".
                string commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                // Execute is reached only after the null check and every axis validation have
                // passed.
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///This command automatically homes the specified axes, in the specified order, using their configured homing sequence.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void HomeAsync(string[] axes, int executionTaskIndex)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    // Each name is validated before the command is built, so one unknown name
                    // stops the whole call and nothing is sent.
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                // Names are joined as given, without "@", so {"X", "Z"} gives "HomeAsync([X, Z])".
                // The inner Invariant call only copies each string, because a string has no
                // culture-dependent formatting.
                string commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///This command automatically homes the specified axes, in the specified order, using their configured homing sequence.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void HomeAsync(int[] axes, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                string commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                // The task is chosen by name here, so the command text is identical to the index
                // overload and only the Execute call differs.
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///This command automatically homes the specified axes, in the specified order, using their configured homing sequence.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void HomeAsync(string[] axes, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                string commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                // Both the axes and the task are named. The order of the names decides the order
                // in which the axes are homed.
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins a point-to-point linear move to the specified endpoint.
            /// </summary>
            /// <param name="axis">The axis that the command should be applied to.</param>
            /// <param name="position">Sets the desired position of the axis.</param>
            /// <param name="speed">The speed of the move.</param>
            public void MoveAbsolute(int axis, double position, double speed)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // G17 writes enough digits for the double to round-trip exactly, so 0.1 becomes
                // "0.10000000000000001" while 1.5 stays "1.5". The invariant culture always uses
                // "." as the decimal separator, so a comma locale cannot split one number into two
                // arguments.
                string commandString = FormattableString.Invariant($"MoveAbsolute(@{axis}, {position:G17}, {speed:G17})");
                // This overload has no task argument and goes through the single-argument Execute.
                // For axis 3, position 12.5 and speed 4, the command is "MoveAbsolute(@3, 12.5,
                // 4)".
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins a point-to-point linear move to the specified endpoint.
            /// </summary>
            /// <param name="axis">The axis that the command should be applied to.</param>
            /// <param name="position">Sets the desired position of the axis.</param>
            /// <param name="speed">The speed of the move.</param>
            public void MoveAbsolute(string axis, double position, double speed)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                // The name is placed unquoted and without "@", unlike the index overloads, which
                // prefix "@". Axis "X" with position 1 and speed 2 gives "MoveAbsolute(X, 1, 2)".
                string commandString = FormattableString.Invariant($"MoveAbsolute({axis}, {position:G17}, {speed:G17})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins a point-to-point linear move to the specified endpoint.
            /// </summary>
            /// <param name="axis">The axis that the command should be applied to.</param>
            /// <param name="position">Sets the desired position of the axis.</param>
            /// <param name="speed">The speed of the move.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveAbsolute(int axis, double position, double speed, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"MoveAbsolute(@{axis}, {position:G17}, {speed:G17})");
                // The position and speed are not range-checked here; only the axis is validated
                // before the command is sent.
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins a point-to-point linear move to the specified endpoint.
            /// </summary>
            /// <param name="axis">The axis that the command should be applied to.</param>
            /// <param name="position">Sets the desired position of the axis.</param>
            /// <param name="speed">The speed of the move.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveAbsolute(string axis, double position, double speed, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                // Here the task is chosen by index, which makes the four-argument call distinct
                // from the string-task overload. An int literal for the task selects this
                // overload.
                string commandString = FormattableString.Invariant($"MoveAbsolute({axis}, {position:G17}, {speed:G17})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins a point-to-point linear move to the specified endpoint.
            /// </summary>
            /// <param name="axis">The axis that the command should be applied to.</param>
            /// <param name="position">Sets the desired position of the axis.</param>
            /// <param name="speed">The speed of the move.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveAbsolute(int axis, double position, double speed, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // This overload is the same as the task-less index overload except that Execute is
                // given a task name.
                string commandString = FormattableString.Invariant($"MoveAbsolute(@{axis}, {position:G17}, {speed:G17})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins a point-to-point linear move to the specified endpoint.
            /// </summary>
            /// <param name="axis">The axis that the command should be applied to.</param>
            /// <param name="position">Sets the desired position of the axis.</param>
            /// <param name="speed">The speed of the move.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveAbsolute(string axis, double position, double speed, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"MoveAbsolute({axis}, {position:G17}, {speed:G17})");
                // Both the axis and the task are given by name. The task name is passed through
                // without validation in this method.
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins point-to-point linear moves to the specified endpoints, starting all axes simultaneously.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="positions">An array of individual axis positions to set within the given array of axes.</param>
            /// <param name="speeds">The speeds of the individual axes.</param>
            public void MoveAbsolute(int[] axes, double[] positions, double[] speeds)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                // Nothing is sent until every axis has passed validation. If the third axis fails,
                // the controller receives no part of the move.
                foreach (int axis in axes)
                {
                    // All axes are validated before positions and speeds are checked for null. An
                    // invalid axis is reported even when positions or speeds is also null.
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (positions is null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                if (speeds is null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // The lengths of axes, positions and speeds are never compared here, so mismatched
                // arrays still produce a command. Each list keeps the caller's order: axes {0, 2},
                // positions {1.5, -3} and speeds {10, 20} give "MoveAbsolute([@0, @2], [1.5, -3],
                // [10, 20])".
                string commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins point-to-point linear moves to the specified endpoints, starting all axes simultaneously.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="positions">An array of individual axis positions to set within the given array of axes.</param>
            /// <param name="speeds">The speeds of the individual axes.</param>
            public void MoveAbsolute(string[] axes, double[] positions, double[] speeds)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (positions is null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                if (speeds is null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // Axis names are inserted verbatim without the "@" prefix, so the text of a name
                // goes into the command exactly as validated. With axes {"X", "Y"}, positions {1,
                // 2} and speeds {5, 5}, the command is "MoveAbsolute([X, Y], [1, 2], [5, 5])".
                string commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins point-to-point linear moves to the specified endpoints, starting all axes simultaneously.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="positions">An array of individual axis positions to set within the given array of axes.</param>
            /// <param name="speeds">The speeds of the individual axes.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveAbsolute(int[] axes, double[] positions, double[] speeds, int executionTaskIndex)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (positions is null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                if (speeds is null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // Same layout as the task-less array overload. Empty axes, positions and speeds
                // arrays still send "MoveAbsolute([], [], [])".
                string commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins point-to-point linear moves to the specified endpoints, starting all axes simultaneously.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="positions">An array of individual axis positions to set within the given array of axes.</param>
            /// <param name="speeds">The speeds of the individual axes.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveAbsolute(string[] axes, double[] positions, double[] speeds, int executionTaskIndex)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (positions is null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                if (speeds is null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // The name lists are unprefixed here, so an array holding both names and indexes
                // cannot be mixed in one call; each overload emits one style only.
                string commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins point-to-point linear moves to the specified endpoints, starting all axes simultaneously.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="positions">An array of individual axis positions to set within the given array of axes.</param>
            /// <param name="speeds">The speeds of the individual axes.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveAbsolute(int[] axes, double[] positions, double[] speeds, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (positions is null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                if (speeds is null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // The order of all three lists is preserved. Reordering one array without the
                // others pairs positions and speeds with different axes.
                string commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins point-to-point linear moves to the specified endpoints, starting all axes simultaneously.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="positions">An array of individual axis positions to set within the given array of axes.</param>
            /// <param name="speeds">The speeds of the individual axes.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveAbsolute(string[] axes, double[] positions, double[] speeds, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (positions is null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                if (speeds is null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // Arrays are read only while the string is built, so changing them after the call
                // has no effect on the command that was sent.
                string commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            public void MoveCcw(int[] axes, double[] distances, double radius)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                // distances may have any length relative to axes; only null is rejected, and only
                // after all axes have been validated.
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // The radius is appended as a bare scalar after the two lists, and its sign is not
                // checked here. Axes {0, 1}, distances {10, 0} and radius 5 give "MoveCcw([@0,
                // @1], [10, 0], 5)".
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            public void MoveCcw(string[] axes, double[] distances, double radius)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // The name form of the same arc: {"X", "Y"}, {10, 0} and radius 5 give
                // "MoveCcw([X, Y], [10, 0], 5)".
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveCcw(int[] axes, double[] distances, double radius, int executionTaskIndex)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Same text as the overload without a task; only the Execute target changes. An
                // int literal in the fourth position of a MoveCcw call lands here rather than in
                // the coordinatedSpeed overload.
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveCcw(string[] axes, double[] distances, double radius, int executionTaskIndex)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Built exactly like the task-less name overload, then routed to the task chosen
                // by index.
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveCcw(int[] axes, double[] distances, double radius, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Here the task is selected by name. A string fourth argument cannot bind to the
                // coordinatedSpeed overloads, so this binding is unambiguous.
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveCcw(string[] axes, double[] distances, double radius, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                // The arc has no speed argument here, so the coordinated speed is left to whatever
                // the controller applies by default.
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="coordinatedSpeed">Desired speed along the arc tangent.</param>
            public void MoveCcw(int[] axes, double[] distances, double radius, double coordinatedSpeed)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Overload resolution matters here: MoveCcw(axes, distances, radius, 5) binds to
                // the int executionTaskIndex overload, because an int argument matches int
                // exactly. A caller who wants a coordinated speed of 5 must pass 5.0 or a double
                // variable to reach this overload.
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                // With axes {0, 1}, distances {0, 10}, radius 5 and speed 2.0, the command is
                // "MoveCcw([@0, @1], [0, 10], 5, 2)". G17 prints 2.0 as "2".
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="coordinatedSpeed">Desired speed along the arc tangent.</param>
            public void MoveCcw(string[] axes, double[] distances, double radius, double coordinatedSpeed)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                // This overload sends the command without a task argument, so it goes through the
                // single-argument Execute. A whole-number speed written as an int literal would
                // select the executionTaskIndex overload instead of this one.
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="coordinatedSpeed">Desired speed along the arc tangent.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveCcw(int[] axes, double[] distances, double radius, double coordinatedSpeed, int executionTaskIndex)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                // Every axis is validated before distances is null-checked. A bad axis with null
                // distances therefore reports the axis error, not an ArgumentNullException for
                // distances.
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                // Here the fourth argument is a double speed and the fifth is the task index.
                // MoveCcw(axes, distances, 2.0, 5) therefore binds to the four-argument task
                // overload with a radius of 2.0, not to this one.
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="coordinatedSpeed">Desired speed along the arc tangent.</param>
            /// <param name="executionTaskIndex">The index of the execution task in which to execute the command.</param>
            public void MoveCcw(string[] axes, double[] distances, double radius, double coordinatedSpeed, int executionTaskIndex)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // The speed follows the radius as a fourth argument. {"X", "Y"}, {4, 4}, radius 4
                // and speed 2.5 give "MoveCcw([X, Y], [4, 4], 4, 2.5)".
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis indexes that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="coordinatedSpeed">Desired speed along the arc tangent.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveCcw(int[] axes, double[] distances, double radius, double coordinatedSpeed, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (int axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // The speed is not checked for sign or zero here; whatever double is passed,
                // including NaN, is written in G17 form.
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            ///Begins a counterclockwise arc move for the selected axes, relative to the current position.
            /// </summary>
            /// <param name="axes">A list of axis names that the specified command will apply to.</param>
            /// <param name="distances">An array of  individual axis distances (relative coordinates from starting point) specifying the arc end point location.</param>
            /// <param name="radius">Positive radius scalar for counterclockwise arc moves.</param>
            /// <param name="coordinatedSpeed">Desired speed along the arc tangent.</param>
            /// <param name="executionTaskName">The name of the execution task in which to execute the command.</param>
            public void MoveCcw(string[] axes, double[] distances, double radius, double coordinatedSpeed, string executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
                foreach (string axis in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(axis);
                }
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // The name and task-name form of the arc with speed. Its argument order is axes,
                // distances, radius, speed, then task.
                string commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }
        }
    }
}
