using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class MotionCommands
        {
            /// <summary>
            /// MoveCcw(int[] axes, double[] distances, double[] center)
            /// This command starts an axis set counter-clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            public void MoveCcw(Int32[] axes, Double[] distances, Double[] center)
            {
                // Checks run in a fixed order: axes for null, each axis, then distances, then
                // center. The first failure decides which exception the caller sees.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Every axis is checked before the other arguments, so an invalid axis is reported
                // even when distances or center is also null. Nothing is built or sent unless all
                // axes pass. Checks run in array order and stop at the first failing entry. An
                // empty array skips the loop entirely and is written as "[]".
                foreach (var tempInt32 in axes)
                {
                    // The axis set is reached through Value once for every element.
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                // distances is only checked for null. Its length is not compared with axes, so
                // whatever count is given is written into the command as it is.
                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                // center is likewise only null-checked, not length-checked. NaN, infinities and
                // negative values in either array are not rejected here; invariant G17 writes them
                // as "NaN", "Infinity" and "-2.5".
                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                // Each element is wrapped in its own FormattableString.Invariant because
                // String.Join receives already finished strings, and the outer Invariant never
                // reaches inside the lambdas. Under a culture with a comma decimal separator, 1.5
                // would otherwise come out as "1,5" and split into two list items after the ", "
                // separator. G17 keeps enough digits for the same double to be read back: 0.1 is
                // written as "0.10000000000000001" and 10.0 as "10". Example: axes {0, 1},
                // distances {10, 0} and center {5, 0} give "MoveCcw([@0, @1], [10, 0], [5, 0])".
                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                // With no task argument the command goes to the default task.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCcw(string[] axes, double[] distances, double[] center)
            /// This command starts an axis set counter-clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            public void MoveCcw(String[] axes, Double[] distances, Double[] center)
            {
                // The string form follows the same check order as the index form, validating names
                // instead of indices.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Each name is checked with ValidateAxisName before any other argument is looked
                // at. An empty array validates nothing and becomes "[]".
                foreach (var tempStr in axes)
                {
                    // The same name check is repeated for every entry, so a single bad name stops
                    // the whole call before any text is built.
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                // Index overloads prefix each axis with "@", but names are copied in bare, without
                // "@" or quotes. Axes {"X", "Y"} with distances {10, 0} and center {5, 0} give
                // "MoveCcw([X, Y], [10, 0], [5, 0])".
                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCcw(int[] axes, double[] distances, double[] center, int executionTaskIndex)
            /// This command starts an axis set counter-clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="executionTaskIndex">The task index to execute the command. The task index in a given range.</param>
            public void MoveCcw(Int32[] axes, Double[] distances, Double[] center, Int32 executionTaskIndex)
            {
                // An integer literal passed as the fourth argument binds to this overload, because
                // an exact Int32 match beats the implicit int-to-double conversion. So
                // MoveCcw(axes, d, c, 10) runs on task 10 rather than at speed 10. Write 10.0 or
                // cast to double to reach the coordinatedSpeed overload.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                // executionTaskIndex is not range-checked here. It goes to Execute as given,
                // together with the same text the default-task overload builds.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// MoveCcw(string[] axes, double[] distances, double[] center, int executionTaskIndex)
            /// This command starts an axis set counter-clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="executionTaskIndex">The task index to execute the command. The task index in a given range.</param>
            public void MoveCcw(String[] axes, Double[] distances, Double[] center, Int32 executionTaskIndex)
            {
                // As with the index form, an int literal as the fourth argument binds here and is
                // taken as a task index, not a speed.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                // The text is identical to the default-task string overload; only the target task
                // differs.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// MoveCcw(int[] axes, double[] distances, double[] center, string executionTaskName)
            /// This command starts an axis set counter-clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="executionTaskName">The task name to execute the command.</param>
            public void MoveCcw(Int32[] axes, Double[] distances, Double[] center, String executionTaskName)
            {
                // executionTaskName is not checked here, not even for null. It is passed to
                // Execute unchanged after the axes and arrays have been validated.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                // Same command text as the default-task form, sent to the task named by
                // executionTaskName.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// MoveCcw(string[] axes, double[] distances, double[] center, string executionTaskName)
            /// This command starts an axis set counter-clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="executionTaskName">The task name to execute the command.</param>
            public void MoveCcw(String[] axes, Double[] distances, Double[] center, String executionTaskName)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                // Names as given, sent to the named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// MoveCcw(int[] axes, double[] distances, double[] center, double coordinatedSpeed)
            /// This command starts an axis set counter-clockwise coordinated circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            public void MoveCcw(Int32[] axes, Double[] distances, Double[] center, Double coordinatedSpeed)
            {
                // This overload is chosen only when the fourth argument is already a double. An
                // int such as 10 selects the executionTaskIndex overload and is taken as a task,
                // not a speed.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                // coordinatedSpeed sits directly in the outer Invariant, so it needs no inner
                // wrapper of its own. It is appended after the center list: a speed of 2.5 gives
                // "MoveCcw([@0, @1], [10, 0], [5, 0], 2.5)". Zero or negative speeds are not
                // rejected here.
                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCcw(string[] axes, double[] distances, double[] center, double coordinatedSpeed)
            /// This command starts an axis set counter-clockwise coordinated circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            public void MoveCcw(String[] axes, Double[] distances, Double[] center, Double coordinatedSpeed)
            {
                // Only a double fourth argument reaches this overload. An int picks the
                // executionTaskIndex overload.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                // Same layout as the index form, with bare names: "MoveCcw([X, Y], [10, 0], [5,
                // 0], 2.5)".
                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCcw(int[] axes, double[] distances, double[] center, double coordinatedSpeed, int executionTaskIndex)
            /// This command starts an axis set counter-clockwise coordinated circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            /// <param name="executionTaskIndex">The task index to execute the command. The task index in a given range.</param>
            public void MoveCcw(Int32[] axes, Double[] distances, Double[] center, Double coordinatedSpeed, Int32 executionTaskIndex)
            {
                // Five arguments with a trailing int leave no overload ambiguity. The fourth is
                // always the speed and the fifth the task index.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                // A speed of 2.5 on task 1 sends "MoveCcw([@0, @1], [10, 0], [5, 0], 2.5)" to task
                // 1. The task number does not appear in the text.
                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// MoveCcw(string[] axes, double[] distances, double[] center, double coordinatedSpeed, int executionTaskIndex)
            /// This command starts an axis set counter-clockwise coordinated circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            /// <param name="executionTaskIndex">The task index to execute the command. The task index in a given range.</param>
            public void MoveCcw(String[] axes, Double[] distances, Double[] center, Double coordinatedSpeed, Int32 executionTaskIndex)
            {
                // As in the index form, the fourth argument is the speed and the fifth the task
                // index.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// MoveCcw(int[] axes, double[] distances, double[] center, double coordinatedSpeed, string executionTaskName)
            /// This command starts an axis set counter-clockwise coordinated circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            /// <param name="executionTaskName">The task name to execute the command.</param>
            public void MoveCcw(Int32[] axes, Double[] distances, Double[] center, Double coordinatedSpeed, String executionTaskName)
            {
                // The task name travels outside the command text. Only axes, distances, center and
                // speed are formatted.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// MoveCcw(string[] axes, double[] distances, double[] center, double coordinatedSpeed, string executionTaskName)
            /// This command starts an axis set counter-clockwise coordinated circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by <c>Distance</c>. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="center">New-Value for the X and Y axes of the new arc center. Units are command units and are relative to the current X and Y axis positions. See remarks for more information.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            /// <param name="executionTaskName">The task name to execute the command.</param>
            public void MoveCcw(String[] axes, Double[] distances, Double[] center, Double coordinatedSpeed, String executionTaskName)
            {
                // executionTaskName is passed unchanged, and null is not rejected here.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                if (center is null)
                {
                    throw new ArgumentNullException(nameof(center));
                }

                string command = FormattableString.Invariant($"MoveCcw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// MoveCw(int[] axes, double[] distances, double radius)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            public void MoveCw(Int32[] axes, Double[] distances, Double radius)
            {
                // MoveCw takes a scalar radius instead of a center array, so only axes and
                // distances need null checks. Axes are still validated before distances is looked
                // at.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                // radius is formatted with G17 under the outer Invariant, like the distances:
                // radius 5 gives "MoveCw([@0, @1], [10, 0], 5)". A zero, negative or NaN radius is
                // written as given.
                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCw(string[] axes, double[] distances, double radius)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            public void MoveCw(String[] axes, Double[] distances, Double radius)
            {
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                // Names go in bare: "MoveCw([X, Y], [10, 0], 5)".
                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCw(int[] axes, double[] distances, double radius, int executionTaskIndex)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            /// <param name="executionTaskIndex">The task index to execute the command. The task index in a given range.</param>
            public void MoveCw(Int32[] axes, Double[] distances, Double radius, Int32 executionTaskIndex)
            {
                // An integer literal as the fourth argument binds here and is read as a task
                // index, not a coordinated speed. MoveCw(axes, d, 5.0, 3) runs on task 3, while
                // MoveCw(axes, d, 5.0, 3.0) sends a speed of 3.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// MoveCw(string[] axes, double[] distances, double radius, int executionTaskIndex)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            /// <param name="executionTaskIndex">The task index to execute the command. The task index in a given range.</param>
            public void MoveCw(String[] axes, Double[] distances, Double radius, Int32 executionTaskIndex)
            {
                // An int fourth argument selects this overload over the coordinatedSpeed one, so
                // it is read as a task index.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// MoveCw(int[] axes, double[] distances, double radius, string executionTaskName)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            /// <param name="executionTaskName">The task name to execute the command.</param>
            public void MoveCw(Int32[] axes, Double[] distances, Double radius, String executionTaskName)
            {
                // The task name is not checked here and is handed to Execute as given.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// MoveCw(string[] axes, double[] distances, double radius, string executionTaskName)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            /// <param name="executionTaskName">The task name to execute the command.</param>
            public void MoveCw(String[] axes, Double[] distances, Double radius, String executionTaskName)
            {
                // Bare names and a G17 radius, sent to the named task.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// MoveCw(int[] axes, double[] distances, double radius, double coordinatedSpeed)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            public void MoveCw(Int32[] axes, Double[] distances, Double radius, Double coordinatedSpeed)
            {
                // Reached only when the fourth argument is a double. An int literal selects the
                // executionTaskIndex overload instead, so a speed of 20 must be written as 20.0.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                // The radius comes before the speed. Radius 5 and speed 2.5 give "MoveCw([@0, @1],
                // [10, 0], 5, 2.5)", so swapping the two parameters would silently exchange their
                // meaning in the command text.
                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCw(string[] axes, double[] distances, double radius, double coordinatedSpeed)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            public void MoveCw(String[] axes, Double[] distances, Double radius, Double coordinatedSpeed)
            {
                // Only a double fourth argument reaches this overload. An int literal is taken as
                // a task index by the overload above.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempStr in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(tempStr);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                // Same order with bare names: "MoveCw([X, Y], [10, 0], 5, 2.5)".
                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// MoveCw(int[] axes, double[] distances, double radius, double coordinatedSpeed, int executionTaskIndex)
            /// This command starts an axis set clockwise circular motion task with the designated axis set. The first axis in the axis set will remain at its current position and the second axis in the axis set will move by the distance specified. The command adds this function to the task execution queue and then returns; it does not wait for the motion task to complete. To wait for the function to complete, use the <c>WaitForMotionDone</c> or <c>WaitForMotionDoneAsync</c> commands.
            /// </summary>
            /// <param name="axes">Axis parameter index for the X and Y axes of the move.</param>
            /// <param name="distances">Incremental distance for the first and second axes in the motion. One or both axes (depending on quadrant) will reach this distance at the end of the arc. See remarks for more information.</param>
            /// <param name="radius">New-Value for the radius of the arc. Units are command units.</param>
            /// <param name="coordinatedSpeed">Speed at which to distance travel for the entire coordinated motion.</param>
            /// <param name="executionTaskIndex">The task index to execute the command. The task index in a given range.</param>
            public void MoveCw(Int32[] axes, Double[] distances, Double radius, Double coordinatedSpeed, Int32 executionTaskIndex)
            {
                // With a trailing int, the fourth argument is unambiguously the speed and the
                // fifth the task index.
                if (axes is null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                foreach (var tempInt32 in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(tempInt32);
                }

                if (distances is null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }

                // Radius 5, speed 2.5 and task 2 send "MoveCw([@0, @1], [10, 0], 5, 2.5)" to task
                // 2. The task index is never part of the text.
                string command = FormattableString.Invariant($"MoveCw([{String.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
        }
    }
}
