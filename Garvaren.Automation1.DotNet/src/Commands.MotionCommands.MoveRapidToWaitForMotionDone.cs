/*
 * Turns calls on the nested MotionCommands class into text commands and hands each one to
 * commandExecuter. The commands cover rapid moves, clearing and setting position offsets, and
 * waiting for in-position or motion-done. Every method runs the same sequence: reject a null
 * array, check each axis against refreshableAxisSet.Value, build the command string with
 * culture-invariant formatting, then call Execute. The overloads differ in only three ways: an int
 * axis becomes "@n" while a string name is copied as given; one axis is passed or an array; and
 * Execute gets no task argument, a task index or a task name. Beyond the shared axis set and
 * executer, no state carries over between calls.
 */
using System;
using System.Linq;
using static System.FormattableString;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class MotionCommands
        {
            /// <summary>
            /// Performs a point-to-point move for all active axes at the rapid speed of each axis.
            /// </summary>
            /// <param name="axes">An array of axes to move.</param>
            /// <param name="distances">An array of distances/positions to move.</param>
            /// <param name="speeds">An array of speeds, where each value corresponds to a move distance in the distances array.</param>
            public void MoveRapid(int[] axes, double[] distances, double[] speeds, int executionTaskIndex)
            {
                // A null array is rejected here, before the loop below enumerates it; otherwise
                // the loop would fail with a NullReferenceException that does not name the
                // parameter. An empty array passes and produces an empty "[]" list in the command.
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    // Each axis is checked before anything is built, so if a check throws, no
                    // command reaches the executer. This loop runs before the distances and speeds
                    // null checks, so a bad axis is reported ahead of a null distances or speeds
                    // array.
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                // Distances and speeds are only null-checked. Their lengths are not compared with
                // axes or with each other, so mismatched arrays pass straight through into the
                // command text.
                if (distances == null) { throw new ArgumentNullException(nameof(distances)); }
                if (speeds == null) { throw new ArgumentNullException(nameof(speeds)); }
                
                // Builds three bracketed lists. For example, axes {0, 2}, distances {10, 20.5} and
                // speeds {100, 50} give "MoveRapid([@0, @2], [10, 20.5], [100, 50])". Each double
                // uses G17 so the text round-trips to the same double; 0.1, for example, becomes
                // "0.10000000000000001". Invariant keeps '.' as the decimal separator whatever the
                // current culture is.
                var command = Invariant($"MoveRapid([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{String.Join(", ", speeds.Select(a => Invariant($"{a:G17}")))}])");
                // The task index is passed to the executer unchanged; this method does not check
                // it.
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Performs a point-to-point move for all active axes at the rapid speed of each axis.
            /// </summary>
            /// <param name="axes">An array of axes to move.</param>
            /// <param name="distances">An array of distances/positions to move.</param>
            /// <param name="speeds">An array of speeds, where each value corresponds to a move distance in the distances array.</param>
            public void MoveRapid(string[] axes, double[] distances, double[] speeds, int executionTaskIndex)
            {
                // Same null rule as the index overload, but names are validated instead of
                // indexes.
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    // Names are checked by the axis set. The same string is then written into the
                    // command as-is, with no quoting and no "@" prefix.
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                if (distances == null) { throw new ArgumentNullException(nameof(distances)); }
                if (speeds == null) { throw new ArgumentNullException(nameof(speeds)); }
                
                // For example, axes {"X", "Y"}, distances {1, 2} and speeds {10, 20} give
                // "MoveRapid([X, Y], [1, 2], [10, 20])". Because names are emitted verbatim, any
                // name ValidateAxisName accepts ends up in the text exactly as passed.
                var command = Invariant($"MoveRapid([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{String.Join(", ", speeds.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Performs a point-to-point move for all active axes at the rapid speed of each axis.
            /// </summary>
            /// <param name="axes">An array of axes to move.</param>
            /// <param name="distances">An array of distances/positions to move.</param>
            /// <param name="speeds">An array of speeds, where each value corresponds to a move distance in the distances array.</param>
            public void MoveRapid(int[] axes, double[] distances, double[] speeds, string executionTaskName)
            {
                // Identical to the index and task-index overload up to the final call; only the
                // task is chosen by name.
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                if (distances == null) { throw new ArgumentNullException(nameof(distances)); }
                if (speeds == null) { throw new ArgumentNullException(nameof(speeds)); }
                
                // The command text matches the task-index overload exactly. The task choice
                // travels outside the string, as the second Execute argument.
                var command = Invariant($"MoveRapid([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{String.Join(", ", speeds.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Performs a point-to-point move for all active axes at the rapid speed of each axis.
            /// </summary>
            /// <param name="axes">An array of axes to move.</param>
            /// <param name="distances">An array of distances/positions to move.</param>
            /// <param name="speeds">An array of speeds, where each value corresponds to a move distance in the distances array.</param>
            public void MoveRapid(string[] axes, double[] distances, double[] speeds, string executionTaskName)
            {
                // Takes name axes and a named task. Null handling and the validate-then-null-check
                // order match the other MoveRapid overloads.
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                if (distances == null) { throw new ArgumentNullException(nameof(distances)); }
                if (speeds == null) { throw new ArgumentNullException(nameof(speeds)); }
                
                // Builds the same text as the name and task-index overload. executionTaskName is
                // forwarded to Execute without any check here.
                var command = Invariant($"MoveRapid([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{String.Join(", ", speeds.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// A single int axis needs no null check, but the index is still validated before the
            /// command is built.
            /// </summary>
            public void PositionOffsetClear(int axis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                // A single axis is written without brackets, so axis 3 gives
                // "PositionOffsetClear(@3)". The array overloads, by contrast, always wrap their
                // axes in "[...]".
                var command = Invariant($"PositionOffsetClear(@{axis})");
                // No task argument is given, so the executer's single-argument Execute decides
                // where the command runs.
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// A null name is not rejected here; it goes straight to ValidateAxisName, so that
            /// check decides how null is handled.
            /// </summary>
            public void PositionOffsetClear(string axis)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                // For axis "X" the command is "PositionOffsetClear(X)".
                var command = Invariant($"PositionOffsetClear({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Same command text as the index overload above; only the task index is added to the
            /// Execute call.
            /// </summary>
            public void PositionOffsetClear(int axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"PositionOffsetClear(@{axis})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Takes a name axis with a task index and builds, for example,
            /// "PositionOffsetClear(Z)".
            /// </summary>
            public void PositionOffsetClear(string axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"PositionOffsetClear({axis})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Sends the index-axis command to a task chosen by name, with text identical to the
            /// task-less form.
            /// </summary>
            public void PositionOffsetClear(int axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"PositionOffsetClear(@{axis})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Sends the name-axis command to a task chosen by name, with text identical to the
            /// task-less form.
            /// </summary>
            public void PositionOffsetClear(string axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"PositionOffsetClear({axis})");
                commandExecuter.Execute(command, executionTaskName);
            }

            public void PositionOffsetClear(int[] axes)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                
                // Even a one-element array is bracketed, so {1} gives "PositionOffsetClear([@1])"
                // rather than the single-axis form.
                var command = Invariant($"PositionOffsetClear([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Each name must pass ValidateAxisName before the bracketed list is joined with ", ".
            /// </summary>
            public void PositionOffsetClear(string[] axes)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                
                // For example, {"X", "Y"} gives "PositionOffsetClear([X, Y])".
                var command = Invariant($"PositionOffsetClear([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Same as the index-array overload, with the task index forwarded to Execute.
            /// </summary>
            public void PositionOffsetClear(int[] axes, int executionTaskIndex)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                
                var command = Invariant($"PositionOffsetClear([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}])");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Takes a name array with a task index; validation and text match the task-less
            /// name-array overload.
            /// </summary>
            public void PositionOffsetClear(string[] axes, int executionTaskIndex)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                
                var command = Invariant($"PositionOffsetClear([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}])");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Takes an index array for a named task; validation and text match the task-less
            /// index-array overload.
            /// </summary>
            public void PositionOffsetClear(int[] axes, string executionTaskName)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                
                var command = Invariant($"PositionOffsetClear([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Takes a name array for a named task; validation and text match the task-less
            /// name-array overload.
            /// </summary>
            public void PositionOffsetClear(string[] axes, string executionTaskName)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                
                var command = Invariant($"PositionOffsetClear([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Sends a program position along with the axis. Only the axis is validated; the double
            /// is written as given, and under the invariant culture NaN and infinities come out as
            /// "NaN" and "Infinity".
            /// </summary>
            public void PositionOffsetSet(int axis, double programPosition)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                // For example, axis 0 with 12.5 gives "PositionOffsetSet(@0, 12.5)". The value
                // after the comma is formatted with G17 under the invariant culture.
                var command = Invariant($"PositionOffsetSet(@{axis}, {programPosition:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name form: for example, "X" with -3 gives "PositionOffsetSet(X, -3)".
            /// </summary>
            public void PositionOffsetSet(string axis, double programPosition)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"PositionOffsetSet({axis}, {programPosition:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Takes an index axis and a task index; the text is identical to the task-less
            /// overload.
            /// </summary>
            public void PositionOffsetSet(int axis, double programPosition, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"PositionOffsetSet(@{axis}, {programPosition:G17})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            public void PositionOffsetSet(string axis, double programPosition, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"PositionOffsetSet({axis}, {programPosition:G17})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Takes an index axis and a named task; only the Execute argument differs from the
            /// task-less form.
            /// </summary>
            public void PositionOffsetSet(int axis, double programPosition, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"PositionOffsetSet(@{axis}, {programPosition:G17})");
                commandExecuter.Execute(command, executionTaskName);
            }

            public void PositionOffsetSet(string axis, double programPosition, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"PositionOffsetSet({axis}, {programPosition:G17})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Pairs axes with positions purely by order. The axes are validated first, then the
            /// positions are null-checked, and the two lengths are never compared.
            /// </summary>
            public void PositionOffsetSet(int[] axes, double[] programPositions)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                // This check comes after the axis loop, so an invalid axis is reported before a
                // null positions array.
                if (programPositions == null) { throw new ArgumentNullException(nameof(programPositions)); }
                
                // For example, axes {0, 1} with positions {5, 0.25} give "PositionOffsetSet([@0,
                // @1], [5, 0.25])".
                var command = Invariant($"PositionOffsetSet([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{String.Join(", ", programPositions.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name-array form: for example, {"X", "Y"} with {5, 6} gives "PositionOffsetSet([X,
            /// Y], [5, 6])".
            /// </summary>
            public void PositionOffsetSet(string[] axes, double[] programPositions)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                if (programPositions == null) { throw new ArgumentNullException(nameof(programPositions)); }
                
                var command = Invariant($"PositionOffsetSet([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{String.Join(", ", programPositions.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Takes index arrays with a task index; checks and text are the same as the task-less
            /// array overload.
            /// </summary>
            public void PositionOffsetSet(int[] axes, double[] programPositions, int executionTaskIndex)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                if (programPositions == null) { throw new ArgumentNullException(nameof(programPositions)); }
                
                var command = Invariant($"PositionOffsetSet([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{String.Join(", ", programPositions.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Takes name arrays with a task index; checks and text are the same as the task-less
            /// name-array overload.
            /// </summary>
            public void PositionOffsetSet(string[] axes, double[] programPositions, int executionTaskIndex)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                if (programPositions == null) { throw new ArgumentNullException(nameof(programPositions)); }
                
                var command = Invariant($"PositionOffsetSet([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{String.Join(", ", programPositions.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Takes index arrays for a named task; only the final Execute argument differs.
            /// </summary>
            public void PositionOffsetSet(int[] axes, double[] programPositions, string executionTaskName)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                if (programPositions == null) { throw new ArgumentNullException(nameof(programPositions)); }
                
                var command = Invariant($"PositionOffsetSet([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{String.Join(", ", programPositions.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Takes name arrays for a named task; only the final Execute argument differs.
            /// </summary>
            public void PositionOffsetSet(string[] axes, double[] programPositions, string executionTaskName)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                if (programPositions == null) { throw new ArgumentNullException(nameof(programPositions)); }
                
                var command = Invariant($"PositionOffsetSet([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{String.Join(", ", programPositions.Select(a => Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This method does no waiting itself; it validates the axis, builds the wait command
            /// and returns once Execute returns. Any blocking therefore depends on how the executer
            /// carries out the command.
            /// </summary>
            public void WaitForInPosition(int axis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                // For example, axis 2 gives "WaitForInPosition(@2)".
                var command = Invariant($"WaitForInPosition(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name form: for example, "X" gives "WaitForInPosition(X)".
            /// </summary>
            public void WaitForInPosition(string axis)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"WaitForInPosition({axis})");
                commandExecuter.Execute(command);
            }

            public void WaitForInPosition(int axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"WaitForInPosition(@{axis})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            public void WaitForInPosition(string axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"WaitForInPosition({axis})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            public void WaitForInPosition(int axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"WaitForInPosition(@{axis})");
                commandExecuter.Execute(command, executionTaskName);
            }

            public void WaitForInPosition(string axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"WaitForInPosition({axis})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Validates every index before building the command. An empty array produces
            /// "WaitForInPosition([])".
            /// </summary>
            public void WaitForInPosition(int[] axes)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                
                // For example, {0, 3} gives "WaitForInPosition([@0, @3])".
                var command = Invariant($"WaitForInPosition([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name array: for example, {"X", "Z"} gives "WaitForInPosition([X, Z])".
            /// </summary>
            public void WaitForInPosition(string[] axes)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                
                var command = Invariant($"WaitForInPosition([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Takes an index array with a task index; the text matches the task-less array form.
            /// </summary>
            public void WaitForInPosition(int[] axes, int executionTaskIndex)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                
                var command = Invariant($"WaitForInPosition([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}])");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            public void WaitForInPosition(string[] axes, int executionTaskIndex)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                
                var command = Invariant($"WaitForInPosition([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}])");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Takes an index array for a named task; the text matches the task-less array form.
            /// </summary>
            public void WaitForInPosition(int[] axes, string executionTaskName)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (int a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                
                var command = Invariant($"WaitForInPosition([{String.Join(", ", axes.Select(a => Invariant($"@{a}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            public void WaitForInPosition(string[] axes, string executionTaskName)
            {
                if (axes == null) { throw new ArgumentNullException(nameof(axes)); }
                foreach (string a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(a);
                }
                
                var command = Invariant($"WaitForInPosition([{String.Join(", ", axes.Select(a => Invariant($"{a}")))}])");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Executes a command that waits for motion to end that was started from the same task
            /// </summary>
            /// <param name="axis">Axis index to wait for</param>
            public void WaitForMotionDone(int axis)
            {
                // As with WaitForInPosition, the wait is not performed here. The method only
                // validates the axis, builds the command and hands it to Execute with no task
                // argument.
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                // For example, axis 5 gives "WaitForMotionDone(@5)".
                var command = Invariant($"WaitForMotionDone(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Executes a command that waits for motion to end that was started from the same task
            /// </summary>
            /// <param name="axis">Axis name to wait for</param>
            public void WaitForMotionDone(string axis)
            {
                // Name form: for example, "X" gives "WaitForMotionDone(X)".
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"WaitForMotionDone({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Executes a command that waits for motion to end that was started from the same task
            /// </summary>
            /// <param name="axis">Axis index to wait for</param>
            public void WaitForMotionDone(int axis, int executionTaskIndex)
            {
                // The task index is forwarded unchanged; the command text is the same as the
                // task-less index overload.
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"WaitForMotionDone(@{axis})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Executes a command that waits for motion to end that was started from the same task
            /// </summary>
            /// <param name="axis">Axis name to wait for</param>
            public void WaitForMotionDone(string axis, int executionTaskIndex)
            {
                // Takes a name axis with a task index; for example, "Y" gives
                // "WaitForMotionDone(Y)".
                refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = Invariant($"WaitForMotionDone({axis})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Executes a command that waits for motion to end that was started from the same task
            /// </summary>
            /// <param name="axis">Axis index to wait for</param>
            public void WaitForMotionDone(int axis, string executionTaskName)
            {
                // Routes the index-axis wait to a named task; the command text is the same as the
                // task-less index overload.
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = Invariant($"WaitForMotionDone(@{axis})");
                commandExecuter.Execute(command, executionTaskName);
            }

        }
    }
}
