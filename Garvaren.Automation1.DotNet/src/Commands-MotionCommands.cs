namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;

    using Garvaren.Automation1.Communication;
    using Garvaren.Automation1.Communication.Requests.Smc;

    /// <summary>
    ///     Various commands that are not unique to a <see cref="Axis" /> or a <see cref="Task" />.
    /// </summary>
    public sealed partial class Commands
    {
        /// <summary>
        ///     Commands related to motion on the controller, specifically the <see cref="Axis" />.
        /// </summary>
        public sealed partial class MotionCommands
        {
            /// <summary>
            /// Abort and Disable send requests through the requester directly; Enable, Home and
            /// HomeAsync go through commandExecuter as AeroScript text.
            /// </summary>
            private readonly Requester requester;
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandExecuter commandExecuter;

            /// <summary>
            ///     Aborts motion on the provided <paramref name="axisName" /> based on its motion profile.
            /// </summary>
            /// <param name="axisName">
            ///     Name of the axis to use.  This is controller axis name, which is as it appears in the AeroStudio tree.  It may be different
            ///     than the actual axis name used when commanding the axis.
            /// </param>
            /// <exception cref="NameNotFoundException"><paramref name="axisName" /> does not exist on the controller.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axisName" /> produces an axis index outside the valid range of 0-9.</exception>
            public void Abort(string axisName)
            {
                // The single name is wrapped in an array so it goes through the same name-to-index
                // path as the array overload.
                this.Abort(new string[] { axisName });
            }

            /// <summary>
            ///     Aborts motion with the provided <paramref name="axisNames" /> based on their motion profiles.
            /// </summary>
            /// <param name="axisNames">
            ///     An array containing one or more names of axes to use.  These are controller axis names, which are as the appear in the AeroStudio tree.  They may
            ///     be different than the actual axis names used when commanding the axis.
            /// </param>
            /// <exception cref="ArgumentNullException"><paramref name="axisNames" /> is <c>null</c>.</exception>
            /// <exception cref="NameNotFoundException">An element of <paramref name="axisNames" /> does not exist on the controller.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axisNames" /> produces an axis index outside the valid range of 0-9.</exception>
            public void Abort(string[] axisNames)
            {
                // Names are mapped to indices using the current axis set; unknown names throw
                // there.
                this.Abort(this.refreshableAxisSet.Value.GetAxisIndicesFromAxisNames(axisNames));
            }

            /// <summary>
            ///     Aborts motion on the provided <paramref name="axisIndex" /> based on its motion profile.
            /// </summary>
            /// <param name="axisIndex">Zero-based index of the axis.</param>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axisIndex" /> is outside the valid range of 0-9.</exception>
            public void Abort(int axisIndex)
            {
                // The single index is wrapped in an array so it goes through the same validation
                // and mask path as the array overload.
                this.Abort(new int[] { axisIndex });
            }

            /// <summary>
            ///     Aborts motion with the provided <paramref name="axisIndices" /> based on their motion profiles.
            /// </summary>
            /// <param name="axisIndices">An array containing one or more zero-based indices of axes.</param>
            /// <exception cref="ArgumentNullException"><paramref name="axisIndices" /> is <c>null</c>.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axisIndices" /> is outside the valid range of 0-9.</exception>
            public void Abort(int[] axisIndices)
            {
                // ToList on a null array throws ArgumentNullException. Every index is validated
                // before any request is sent, so one bad index aborts nothing.
                axisIndices.ToList().ForEach(axisIndex => this.refreshableAxisSet.Value.ValidateAxisIndex(axisIndex));
                // Indices are folded into a single mask, so all listed axes go in one request;
                // repeated indices give the same mask as listing an index once.
                this.requester.Send.SmcMotionAbort(new MotionAbortRequest(RequestHelper.ConvertIndicesToMask(axisIndices)));
            }

            /// <summary>
            ///     Disables the provided <paramref name="axisName" /> based on its motion profile.
            /// </summary>
            /// <param name="axisName">
            ///     Name of the axis to use.  This is controller axis name, which is as it appears in the AeroStudio tree.  It may be different
            ///     than the actual axis name used when commanding the axis.
            /// </param>
            /// <exception cref="NameNotFoundException"><paramref name="axisName" /> does not exist on the controller.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axisName" /> produces an axis index outside the valid range of 0-9.</exception>
            public void Disable(string axisName)
            {
                // The single name is wrapped in an array so it goes through the same name-to-index
                // path as the array overload.
                this.Disable(new string[] { axisName });
            }

            /// <summary>
            ///     Disables the provided <paramref name="axisNames" /> based on their motion profiles.
            /// </summary>
            /// <param name="axisNames">
            ///     An array containing one or more names of axes to use.  These are controller axis names, which are as the appear in the AeroStudio tree.  They may
            ///     be different than the actual axis names used when commanding the axis.
            /// </param>
            /// <exception cref="ArgumentNullException"><paramref name="axisNames" /> is <c>null</c>.</exception>
            /// <exception cref="NameNotFoundException">An element of <paramref name="axisNames" /> does not exist on the controller.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axisNames" /> produces an axis index outside the valid range of 0-9.</exception>
            public void Disable(string[] axisNames)
            {
                // Names are mapped to indices using the current axis set; unknown names throw
                // there.
                this.Disable(this.refreshableAxisSet.Value.GetAxisIndicesFromAxisNames(axisNames));
            }

            /// <summary>
            ///     Disables the provided <paramref name="axisIndex" /> based on its motion profile.
            /// </summary>
            /// <param name="axisIndex">Zero-based index of the axis.</param>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axisIndex" /> is outside the valid range of 0-9.</exception>
            public void Disable(int axisIndex)
            {
                // The single index is wrapped in an array so it goes through the same validation
                // and mask path as the array overload.
                this.Disable(new int[] { axisIndex });
            }

            /// <summary>
            ///     Disables the provided <paramref name="axisIndices" /> based on their motion profiles.
            /// </summary>
            /// <param name="axisIndices">An array containing one or more zero-based indices of axes.</param>
            /// <exception cref="ArgumentNullException"><paramref name="axisIndices" /> is <c>null</c>.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axisIndices" /> is outside the valid range of 0-9.</exception>
            public void Disable(int[] axisIndices)
            {
                // A null array throws here, and all indices are validated before any request is
                // sent.
                axisIndices.ToList().ForEach(axisIndex => this.refreshableAxisSet.Value.ValidateAxisIndex(axisIndex));
                // One mask request disables all listed axes at once.
                this.requester.Send.SmcMotionDisableAxes(new MotionDisableAxesRequest(RequestHelper.ConvertIndicesToMask(axisIndices)));
            }

            /// <summary>
            /// All three dependencies are required; a null throws ArgumentNullException.
            /// </summary>
            internal MotionCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                this.requester = requester ?? throw new ArgumentNullException("requester");
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException("refreshableAxisSet");
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException("commandExecuter");
            }

            /// <overloads>
            ///     <summary>
            ///         Enables the given axes.
            ///     </summary>
            ///     <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            ///     <returns>None.</returns>
            ///     <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            ///     <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index is outside the valid range of 0-9.</exception>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            /// </overloads>
            public void Enable(int axis)
            {
                // Validated on the client, so an out-of-range index never becomes script text.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The "@" prefix marks an axis index in the script text. For example, axis 2 gives
                // "Enable(@2)", and the invariant culture keeps the digits culture-independent.
                var commandString = FormattableString.Invariant($"Enable(@{axis})");
                // Runs on the default task through Commands.Execute.
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Enables the given axes.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Enable(string axis)
            {
                // The name is validated first; it is then placed into the script text as written.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Names carry no "@" prefix. For example, "X" gives "Enable(X)".
                var commandString = FormattableString.Invariant($"Enable({axis})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Enables the given axes.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index or <paramref name="executionTaskIndex" /> index is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Enable(int axis, int executionTaskIndex)
            {
                // Only the axis is checked here; the task index is checked inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"Enable(@{axis})");
                // Execute rejects the reserved task or an invalid task index, which happens after
                // the axis check.
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Enables the given axes.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Enable(string axis, int executionTaskIndex)
            {
                // The axis name is validated first; the task is validated inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"Enable({axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Enables the given axes.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task name is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index or <paramref name="executionTaskName" /> index is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void Enable(int axis, string executionTaskName)
            {
                // The axis index is validated first; the task name is resolved inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"Enable(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>Enables the given axes.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void Enable(string axis, string executionTaskName)
            {
                // The name is validated first; the task name is resolved inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"Enable({axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <overloads>
            ///     <summary>
            ///         Enables the given set of axes.
            ///     </summary>
            ///     <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            ///     <returns>None.</returns>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            ///     <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axes" /> is outside the valid range of 0-9.</exception>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            ///     <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// </overloads>
            public void Enable(int[] axes)
            {
                // Checked explicitly because the foreach and Select below would otherwise fail
                // with NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Every element is validated before any text is built, so a bad element sends
                // nothing.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                // Builds a script array literal. For example, [0, 3] gives "Enable([@0, @3])". An
                // empty array gives "Enable([])", which is still sent.
                var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Enables the given set of axes.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            /// <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> A value of<paramref name="axes"/> is not a valid axis name.</exception>
            public void Enable(string[] axes)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Every name is validated before the command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Names are joined as written with no prefix. For example, ["X","Y"] gives
                // "Enable([X, Y])".
                var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Enables the given set of axes.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axes" /> is outside the valid range of 0-9 or <paramref name="executionTaskIndex" /> is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Enable(int[] axes, int executionTaskIndex)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Axis indices are checked here; the task is checked later inside Execute.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                // Uses the same "@" list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Enables the given set of axes.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> A value of<paramref name="axes"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Enable(string[] axes, int executionTaskIndex)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Every name is validated before the command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Uses the same unprefixed list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Enables the given set of axes.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task name is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axes" /> is outside the valid range of 0-9 or <paramref name="executionTaskName" /> is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void Enable(int[] axes, string executionTaskName)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Axes are checked first; the task name is resolved only inside Execute.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                // Uses the same "@" list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>Enables the given set of axes.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> A value of<paramref name="axes"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Enable(string[] axes, string executionTaskName)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Every name is validated before the command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Uses the same unprefixed list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <overloads>
            ///     <summary>
            ///         Moves the given axes until a controller-level homing profile is complete.
            ///     </summary>
            ///     <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            ///     <returns>None.</returns>
            ///     <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            ///     <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index is outside the valid range of 0-9.</exception>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            /// </overloads>
            public void Home(int axis)
            {
                // Home follows the same validate-then-format pattern as Enable; only the function
                // name differs.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // For example, axis 1 gives "Home(@1)"; Execute blocks until the controller
                // completes the command.
                var commandString = FormattableString.Invariant($"Home(@{axis})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Moves the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Home(string axis)
            {
                // The name is validated first, then placed into the script text as written.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Names carry no "@" prefix, the same as in Enable.
                var commandString = FormattableString.Invariant($"Home({axis})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Moves the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index or <paramref name="executionTaskIndex" /> index is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Home(int axis, int executionTaskIndex)
            {
                // Only the axis is checked here; the task index is checked inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // Uses the same "@" index format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Moves the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Home(string axis, int executionTaskIndex)
            {
                // The name is validated first; the task is validated inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Uses the same unprefixed name format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home({axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Moves the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task name is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index or <paramref name="executionTaskName" /> index is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void Home(int axis, string executionTaskName)
            {
                // The task name is resolved later, inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // Uses the same "@" index format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>Moves the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void Home(string axis, string executionTaskName)
            {
                // The name is validated first; the task name is resolved inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Uses the same unprefixed name format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home({axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <overloads>
            ///     <summary>
            ///         Moves the given set of axes until a controller-level homing profile is complete.
            ///     </summary>
            ///     <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            ///     <returns>None.</returns>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            ///     <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axes" /> is outside the valid range of 0-9.</exception>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            ///     <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// </overloads>
            public void Home(int[] axes)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // All indices are validated before any command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                // For example, [0, 1] gives "Home([@0, @1])"; an empty array still sends
                // "Home([])".
                var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Moves the given set of axes until a controller-level homing profile is complete.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            /// <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> A value of<paramref name="axes"/> is not a valid axis name.</exception>
            public void Home(string[] axes)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // All names are validated before any command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Names are joined with ", " and no prefix.
                var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Moves the given set of axes until a controller-level homing profile is complete.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axes" /> is outside the valid range of 0-9 or <paramref name="executionTaskIndex" /> is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Home(int[] axes, int executionTaskIndex)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Axis indices are checked before the task is checked inside Execute.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                // Uses the same "@" list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Moves the given set of axes until a controller-level homing profile is complete.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> A value of<paramref name="axes"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Home(string[] axes, int executionTaskIndex)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // All names are validated before any command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Uses the same unprefixed list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Moves the given set of axes until a controller-level homing profile is complete.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task name is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axes" /> is outside the valid range of 0-9 or <paramref name="executionTaskName" /> is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void Home(int[] axes, string executionTaskName)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // Axes are validated before the task name is resolved.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                // Uses the same "@" list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>Moves the given set of axes until a controller-level homing profile is complete.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> A value of<paramref name="axes"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void Home(string[] axes, string executionTaskName)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // All names are validated before any command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Uses the same unprefixed list format as the default-task overload.
                var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <overloads>
            ///     <summary>
            ///         Begins moving the given axes until a controller-level homing profile is complete.
            ///     </summary>
            ///     <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            ///     <returns>None.</returns>
            ///     <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            ///     <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index is outside the valid range of 0-9.</exception>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            /// </overloads>
            public void HomeAsync(int axis)
            {
                // HomeAsync is formatted the same way as Home; only the script function name
                // differs.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // For example, axis 4 gives "HomeAsync(@4)".
                var commandString = FormattableString.Invariant($"HomeAsync(@{axis})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Begins moving the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void HomeAsync(string axis)
            {
                // The name is validated first, then placed into the script text as written.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Names carry no "@" prefix, the same as in Home.
                var commandString = FormattableString.Invariant($"HomeAsync({axis})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Begins moving the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index or <paramref name="executionTaskIndex" /> index is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void HomeAsync(int axis, int executionTaskIndex)
            {
                // The task index is checked inside Execute, after this axis check.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // Uses the same "@" index format as the default-task overload.
                var commandString = FormattableString.Invariant($"HomeAsync(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Begins moving the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskIndex">Task index to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            public void HomeAsync(string axis, int executionTaskIndex)
            {
                // The name is validated first; the task is validated inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Uses the same unprefixed name format as the default-task overload.
                var commandString = FormattableString.Invariant($"HomeAsync({axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>Begins moving the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task name is invalid.</exception>
            /// <exception cref="Axis.IndexNotFoundException"><paramref name="axis" /> index or <paramref name="executionTaskName" /> index is outside the valid range of 0-9.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void HomeAsync(int axis, string executionTaskName)
            {
                // The task name is resolved inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // Uses the same "@" index format as the default-task overload.
                var commandString = FormattableString.Invariant($"HomeAsync(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>Begins moving the given axes until a controller-level homing profile is complete.</summary>
            /// <param name="axis">Zero-based index of an axis or name of an axis.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <param name="executionTaskName">Task name to use.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentException">Axis identifier or task index is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> <paramref name="axis"/> is not a valid axis name.</exception>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null or <paramref name="executionTaskName" /> is null.</exception>
            public void HomeAsync(string axis, string executionTaskName)
            {
                // The name is validated first; the task name is resolved inside Execute.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Uses the same unprefixed name format as the default-task overload.
                var commandString = FormattableString.Invariant($"HomeAsync({axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <overloads>
            ///     <summary>
            ///         Begins moving the given set of axes until a controller-level homing profile is complete.
            ///     </summary>
            ///     <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            ///     <returns>None.</returns>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            ///     <exception cref="Axis.IndexNotFoundException">An element of <paramref name="axes" /> is outside the valid range of 0-9.</exception>
            ///     <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            ///     <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// </overloads>
            public void HomeAsync(int[] axes)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // All indices are validated before any command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                }

                // For example, [2, 5] gives "HomeAsync([@2, @5])".
                var commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>Begins moving the given set of axes until a controller-level homing profile is complete.</summary>
            /// <param name="axes">Array containing zero-based indexes of axes or names of axes.  Names are the controller axis names (which is how they appear in AeroStudio).  They may be different than the actual axis names used when commanding the axis.</param>
            /// <returns>None.</returns>
            /// <exception cref="ArgumentNullException"><paramref name="axes" /> is null.</exception>
            /// <exception cref="ArgumentException">Axis identifier is invalid.</exception>
            /// <exception cref="Axis.NameNotFoundException"> A value of<paramref name="axes"/> is not a valid axis name.</exception>
            public void HomeAsync(string[] axes)
            {
                // Checked explicitly because the loop below would otherwise fail with
                // NullReferenceException.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }

                // All names are validated before any command is built.
                foreach (var axis in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);
                }

                // Names are joined with ", " and no prefix; this overload runs on the default
                // task.
                var commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
                this.commandExecuter.Execute(commandString);
            }
        }
    }
}
