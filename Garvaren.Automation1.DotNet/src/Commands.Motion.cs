/*
 * Turns typed motion requests into controller command text and hands that text to an executer.
 * Each public method of the nested MotionCommands class follows the same three steps. First it
 * checks its arguments, validating every axis index or axis name against the axis set in
 * refreshableAxisSet. Then it builds a MoveLinear or MoveRapid string with culture-invariant
 * formatting, and finally it passes that string to commandExecuter.Execute. Overloads differ only
 * in how axes are written (an index with an @ prefix, or a name inserted verbatim), whether one
 * axis or parallel arrays are given, which speed arguments are appended, and whether the command
 * goes with no task, by task index or by task name.
 */
namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;

    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class MotionCommands
        {
            /// <summary>
            /// Sends a multi-axis linear move by axis name, with no speed and no task routing. The
            /// text is MoveLinear followed by two bracketed lists: the names joined with ", " and
            /// the distances formatted G17. For example, axes {"X", "Y"} with distances {10.0, 2.5}
            /// produce MoveLinear([X, Y], [10, 2.5]).
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances)
            {
                // The null check comes before the loop because iterating a null array would throw
                // NullReferenceException rather than an ArgumentNullException naming the
                // parameter.
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    // Every name is validated before anything is sent, so one rejected axis aborts
                    // the whole move and no command reaches the executer. An empty array skips
                    // this loop and yields an empty [] list in the command.
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Distances are checked only after the axes have been validated. A call with both
                // an unknown axis and a null distances array therefore reports the axis problem
                // first.
                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                // Invariant formatting keeps the decimal separator a period under any thread
                // culture. Under a comma-decimal culture, 2.5 would otherwise render as 2,5 and be
                // indistinguishable from the list's own separators. G17 writes enough significant
                // digits for the value to round-trip exactly, so 0.1 becomes 0.10000000000000001,
                // while whole values stay short and 10.0 is written as 10.
                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                // The single-argument Execute overload is used because this variant names no
                // execution task.
                this.commandExecuter.Execute(command);
            }

            public void MoveLinear(int[] axes, double[] distances, int executionTaskIndex)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    // Indices go through ValidateAxisIndex rather than ValidateAxisName. The
                    // executionTaskIndex argument is not checked in this method; it is passed to
                    // Execute unchanged.
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                // The @ prefix is what marks an index in the command text, as opposed to an axis
                // name. Without it, index 0 would be emitted as a bare 0.
                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Builds the same text as the name-based two-array form without a task. The only
            /// difference is that executionTaskIndex is forwarded to Execute after the command is
            /// built.
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances, int executionTaskIndex)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Index-based axes routed by task name. The task name is forwarded to Execute as given
            /// and is not checked in this method.
            /// </summary>
            public void MoveLinear(int[] axes, double[] distances, string executionTaskName)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Name-based axes routed by task name. Both the axis names and the task name are
            /// strings, so only the parameter position separates them: the task name is last.
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances, string executionTaskName)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            public void MoveLinear(int axis, double distance, double coordinatedSpeed)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name-based single-axis form. Once ValidateAxisName accepts the name, it is inserted
            /// exactly as passed. Axis "Z" with distance -0.25 and speed 20 yields MoveLinear(Z,
            /// -0.25, 20).
            /// </summary>
            public void MoveLinear(string axis, double distance, double coordinatedSpeed)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Emits the same text as the index-based single-axis form with speed, and sends it
            /// with executionTaskIndex.
            /// </summary>
            public void MoveLinear(int axis, double distance, double coordinatedSpeed, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Name-based single-axis move with speed, routed by task index. The command text is
            /// identical to the untasked form.
            /// </summary>
            public void MoveLinear(string axis, double distance, double coordinatedSpeed, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Index-based single-axis move with speed, routed by task name. The task name affects
            /// only the Execute call, not the text.
            /// </summary>
            public void MoveLinear(int axis, double distance, double coordinatedSpeed, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Name-based single-axis move with speed, routed by task name. Validation still
            /// happens before the string is built, so a rejected name sends nothing.
            /// </summary>
            public void MoveLinear(string axis, double distance, double coordinatedSpeed, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            public void MoveLinear(int[] axes, double[] distances, double coordinatedSpeed)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                // Only the distances are formatted element by element. coordinatedSpeed is
                // formatted once, with the same G17 specifier, outside the brackets.
                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name-based counterpart of the multi-axis form with a shared speed, sent without task
            /// routing.
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances, double coordinatedSpeed)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Index-based multi-axis move with a shared speed, routed by task index. It emits the
            /// same text as the untasked index form.
            /// </summary>
            public void MoveLinear(int[] axes, double[] distances, double coordinatedSpeed, int executionTaskIndex)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Name-based multi-axis move with a shared speed, routed by task index.
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances, double coordinatedSpeed, int executionTaskIndex)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Index-based multi-axis move with a shared speed, routed by task name.
            /// </summary>
            public void MoveLinear(int[] axes, double[] distances, double coordinatedSpeed, string executionTaskName)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Name-based multi-axis move with a shared speed, routed by task name. Checks run in
            /// the same order as every array form: the axes null check, then each axis, then
            /// distances.
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances, double coordinatedSpeed, string executionTaskName)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            public void MoveRapid(int axis, double distance)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name-based rapid move. Axis "X" with distance 12.5 becomes MoveRapid(X, 12.5).
            /// </summary>
            public void MoveRapid(string axis, double distance)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Index-based rapid move routed by task index. The task index appears only in the
            /// Execute call, never in the command text.
            /// </summary>
            public void MoveRapid(int axis, double distance, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Name-based rapid move routed by task index, with the same text as the untasked name
            /// form.
            /// </summary>
            public void MoveRapid(string axis, double distance, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Index-based rapid move routed by task name.
            /// </summary>
            public void MoveRapid(int axis, double distance, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Name-based rapid move routed by task name.
            /// </summary>
            public void MoveRapid(string axis, double distance, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            public void MoveRapid(int[] axes, double[] distances)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                // Each element lambda calls FormattableString.Invariant itself. This keeps the
                // per-item formatting culture-independent too, since the outer Invariant call only
                // governs the holes of its own string.
                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name-based multi-axis rapid move without speeds or task routing.
            /// </summary>
            public void MoveRapid(string[] axes, double[] distances)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Index-based multi-axis rapid move routed by task index.
            /// </summary>
            public void MoveRapid(int[] axes, double[] distances, int executionTaskIndex)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Name-based multi-axis rapid move routed by task index.
            /// </summary>
            public void MoveRapid(string[] axes, double[] distances, int executionTaskIndex)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Index-based multi-axis rapid move routed by task name.
            /// </summary>
            public void MoveRapid(int[] axes, double[] distances, string executionTaskName)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Name-based multi-axis rapid move routed by task name. As in every array form, an
            /// empty axes array passes validation and produces an empty [] list.
            /// </summary>
            public void MoveRapid(string[] axes, double[] distances, string executionTaskName)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));

                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            public void MoveRapid(int axis, double distance, double speed)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name-based rapid move with speed, sent without task routing.
            /// </summary>
            public void MoveRapid(string axis, double distance, double speed)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Index-based rapid move with speed, routed by task index.
            /// </summary>
            public void MoveRapid(int axis, double distance, double speed, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Name-based rapid move with speed, routed by task index.
            /// </summary>
            public void MoveRapid(string axis, double distance, double speed, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Index-based rapid move with speed, routed by task name.
            /// </summary>
            public void MoveRapid(int axis, double distance, double speed, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Name-based rapid move with speed, routed by task name.
            /// </summary>
            public void MoveRapid(string axis, double distance, double speed, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            public void MoveRapid(int[] axes, double[] distances, double[] speeds)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (int axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));
                // Speeds are checked last, after distances, so a call with both arrays null
                // reports distances.
                if (speeds == null)
                    throw new ArgumentNullException(nameof(speeds));

                // The speeds list is built the same way as the distances list, with G17 per
                // element inside its own brackets, so the command carries three bracketed lists.
                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((int a) => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Name-based three-array rapid move. The names go into the first list verbatim after
            /// validation.
            /// </summary>
            public void MoveRapid(string[] axes, double[] distances, double[] speeds)
            {
                if (axes == null)
                    throw new ArgumentNullException(nameof(axes));
                foreach (string axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                if (distances == null)
                    throw new ArgumentNullException(nameof(distances));
                if (speeds == null)
                    throw new ArgumentNullException(nameof(speeds));

                string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select((string a) => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select((double a) => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select((double a) => FormattableString.Invariant($"{a:G17}")))}])");
                // Sent with the single-argument Execute, so this form names no execution task.
                this.commandExecuter.Execute(command);
            }
        }
    }
}
