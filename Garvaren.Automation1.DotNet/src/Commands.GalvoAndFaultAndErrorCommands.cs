namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Garvaren.Automation1.Communication;

    /// <summary>
    /// Component-Level Commands
    /// </summary>
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>
        /// Galvo Commands.
        /// </summary>
        public sealed partial class GalvoCommands
        {
            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The index of the axis that responds to the image data X signal.</param>
            /// <param name="axisPairV">The index of the axis that responds to the image data Y signal.</param>
            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV)
            {
                // Both arrays are checked in full before any command text is built, so an invalid
                // entry throws and nothing reaches the controller. The horizontal array is checked
                // first, so a bad entry in it throws even when the vertical array is null.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                // An empty array passes with no checks and is sent as an empty list, "[]". Each
                // element reads refreshableAxisSet.Value, so every check uses whatever axis set
                // that value holds at that moment.
                foreach (int element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (int element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element1);
                }

                // Indexes are sent with an "@" prefix and names are sent bare. For example, {0, 1}
                // and {2, 3} become "IfovSetAxisPairs([@0, @1], [@2, @3])". The two lists are not
                // compared for length here.
                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}])".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"@{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"@{0}".InvariantFormat(a)));
                // With no task argument, the executer picks the task to run on.
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The axis set that responds to the image data X signal.</param>
            /// <param name="axisPairV">The axis set that responds to the image data Y signal.</param>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV)
            {
                // Name overload: the same order applies. The horizontal names are null-checked and
                // validated first, then the vertical names, and only then is the command built.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                // ValidateAxisName is the only check on the content of each name, and each name is
                // inserted into the command text exactly as given.
                foreach (string element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (string element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element1);
                }

                // Names are written without "@", so {"X"} and {"Y"} become "IfovSetAxisPairs([X],
                // [Y])". Adding "@" here would make each name read as an index.
                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}])".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The index of the axis that responds to the image data X signal.</param>
            /// <param name="axisPairV">The index of the axis that responds to the image data Y signal.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV, int executionTaskIndex)
            {
                // Same checks and command text as the index overload with no task. Only the target
                // task differs.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (int element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (int element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element1);
                }

                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}])".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"@{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"@{0}".InvariantFormat(a)));
                // Runs the command on the task with this index. This method does not check the
                // task index.
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The axis set that responds to the image data X signal.</param>
            /// <param name="axisPairV">The axis set that responds to the image data Y signal.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV, int executionTaskIndex)
            {
                // Same checks and command text as the name overload with no task. Only the target
                // task differs.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (string element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (string element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element1);
                }

                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}])".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"{0}".InvariantFormat(a)));
                // Runs the command on the task with this index.
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The index of the axis that responds to the image data X signal.</param>
            /// <param name="axisPairV">The index of the axis that responds to the image data Y signal.</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV, string executionTaskName)
            {
                // Same as the other index overloads, but the task is chosen by name.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (int element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (int element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element1);
                }

                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}])".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"@{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"@{0}".InvariantFormat(a)));
                // This method does not check the task name. It is passed straight to the executer.
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The axis set that responds to the image data X signal.</param>
            /// <param name="axisPairV">The axis set that responds to the image data Y signal.</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV, string executionTaskName)
            {
                // Same as the other name overloads, but the task is chosen by name.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (string element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (string element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element1);
                }

                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}])".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"{0}".InvariantFormat(a)));
                // Runs the command on the named task.
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The index of the axis that responds to the image data X signal.</param>
            /// <param name="axisPairV">The index of the axis that responds to the image data Y signal.</param>
            /// <param name="scaleFactorH">The scale factor to apply to the IFOV program in the X axis.</param>
            /// <param name="scaleFactorV">The scale factor to apply to the IFOV program in the Y axis</param>
            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV, double scaleFactorH, double scaleFactorV)
            {
                // Scale factor overload: the axis checks are the same as without scale factors.
                // The scale factors themselves are not range checked, so zero or negative values
                // are sent unchanged.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (int element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (int element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element1);
                }

                // G17 writes each double with enough digits to round-trip exactly. For example,
                // 0.1 becomes "0.10000000000000001" and 2 becomes "2", giving
                // "IfovSetAxisPairs([@0], [@1], 2, 0.10000000000000001)". Shorter formats could
                // change the value the controller receives.
                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}], {2:G17}, {3:G17})".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"@{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"@{0}".InvariantFormat(a)),
                    scaleFactorH,
                    scaleFactorV);
                // Runs on the executer's default task.
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The axis set that responds to the image data X signal.</param>
            /// <param name="axisPairV">The axis set that responds to the image data Y signal.</param>
            /// <param name="scaleFactorH">The scale factor to apply to the IFOV program in the X axis.</param>
            /// <param name="scaleFactorV">The scale factor to apply to the IFOV program in the Y axis</param>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV, double scaleFactorH, double scaleFactorV)
            {
                // Name overload with scale factors: names are sent bare, and the scale factors use
                // G17.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (string element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (string element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element1);
                }

                // For example, {"X"}, {"Y"}, 1.5, 1.5 becomes "IfovSetAxisPairs([X], [Y], 1.5,
                // 1.5)".
                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}], {2:G17}, {3:G17})".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"{0}".InvariantFormat(a)),
                    scaleFactorH,
                    scaleFactorV);
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The index of the axis that responds to the image data X signal.</param>
            /// <param name="axisPairV">The index of the axis that responds to the image data Y signal.</param>
            /// <param name="scaleFactorH">The scale factor to apply to the IFOV program in the X axis.</param>
            /// <param name="scaleFactorV">The scale factor to apply to the IFOV program in the Y axis</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV, double scaleFactorH, double scaleFactorV, int executionTaskIndex)
            {
                // Index overload with scale factors, run on a task chosen by index.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (int element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (int element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element1);
                }

                // The argument order in the text is horizontal list, vertical list, horizontal
                // scale, vertical scale. Swapping the scale factors would apply them to the wrong
                // axes.
                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}], {2:G17}, {3:G17})".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"@{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"@{0}".InvariantFormat(a)),
                    scaleFactorH,
                    scaleFactorV);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The axis set that responds to the image data X signal.</param>
            /// <param name="axisPairV">The axis set that responds to the image data Y signal.</param>
            /// <param name="scaleFactorH">The scale factor to apply to the IFOV program in the X axis.</param>
            /// <param name="scaleFactorV">The scale factor to apply to the IFOV program in the Y axis</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV, double scaleFactorH, double scaleFactorV, int executionTaskIndex)
            {
                // Name overload with scale factors, run on a task chosen by index.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (string element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (string element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element1);
                }

                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}], {2:G17}, {3:G17})".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"{0}".InvariantFormat(a)),
                    scaleFactorH,
                    scaleFactorV);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The index of the axis that responds to the image data X signal.</param>
            /// <param name="axisPairV">The index of the axis that responds to the image data Y signal.</param>
            /// <param name="scaleFactorH">The scale factor to apply to the IFOV program in the X axis.</param>
            /// <param name="scaleFactorV">The scale factor to apply to the IFOV program in the Y axis</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV, double scaleFactorH, double scaleFactorV, string executionTaskName)
            {
                // Index overload with scale factors, run on a task chosen by name.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (int element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (int element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element1);
                }

                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}], {2:G17}, {3:G17})".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"@{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"@{0}".InvariantFormat(a)),
                    scaleFactorH,
                    scaleFactorV);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }

            /// <summary>
            /// Enables an IFOV scan on an axis pair and starts the tracking process.
            /// </summary>
            /// <param name="axisPairH">The axis set that responds to the image data X signal.</param>
            /// <param name="axisPairV">The axis set that responds to the image data Y signal.</param>
            /// <param name="scaleFactorH">The scale factor to apply to the IFOV program in the X axis.</param>
            /// <param name="scaleFactorV">The scale factor to apply to the IFOV program in the Y axis</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV, double scaleFactorH, double scaleFactorV, string executionTaskName)
            {
                // Name overload with scale factors, run on a task chosen by name.
                if (axisPairH == null)
                {
                    throw new System.ArgumentNullException("axisPairH");
                }

                foreach (string element in axisPairH)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                if (axisPairV == null)
                {
                    throw new System.ArgumentNullException("axisPairV");
                }

                foreach (string element1 in axisPairV)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element1);
                }

                string builtCommand = @"IfovSetAxisPairs([{0}], [{1}], {2:G17}, {3:G17})".InvariantFormat(
                    string.Join(", ", from a in axisPairH select @"{0}".InvariantFormat(a)),
                    string.Join(", ", from a in axisPairV select @"{0}".InvariantFormat(a)),
                    scaleFactorH,
                    scaleFactorV);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Sets the size of the IFOV area.
            /// </summary>
            /// <param name="size">The IFOV size.</param>
            public void IfovSetSize(double size)
            {
                // The size is not checked here, so zero, negative, NaN or infinite values are
                // formatted and sent unchanged. G17 keeps the full double precision.
                string builtCommand = @"IfovSetSize({0:G17})".InvariantFormat(size);
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Sets the size of the IFOV area.
            /// </summary>
            /// <param name="size">The IFOV size.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetSize(double size, int executionTaskIndex)
            {
                // Same text as the overload with no task, run on a task chosen by index.
                string builtCommand = @"IfovSetSize({0:G17})".InvariantFormat(size);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Sets the size of the IFOV area.
            /// </summary>
            /// <param name="size">The IFOV size.</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetSize(double size, string executionTaskName)
            {
                // Same text as the overload with no task, run on a task chosen by name.
                string builtCommand = @"IfovSetSize({0:G17})".InvariantFormat(size);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Sets up grated write or grated write IFOV in synchronize axes.
            /// </summary>
            /// <param name="axes">The axis index to sync.</param>
            public void IfovSetSyncAxes(int[] axes)
            {
                // Every axis is validated before the command is built, so one invalid index means
                // nothing is sent. An empty array is sent as "IfovSetSyncAxes([])".
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (int element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                // For example, {0, 2} becomes "IfovSetSyncAxes([@0, @2])".
                string builtCommand = @"IfovSetSyncAxes([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"@{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Sets up grated write or grated write IFOV in synchronize axes.
            /// </summary>
            /// <param name="axes">The axis name to sync.</param>
            public void IfovSetSyncAxes(string[] axes)
            {
                // Name overload: each name is validated and then inserted bare, so {"X", "Z"}
                // becomes "IfovSetSyncAxes([X, Z])".
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (string element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                string builtCommand = @"IfovSetSyncAxes([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Sets up grated write or grated write IFOV in synchronize axes.
            /// </summary>
            /// <param name="axes">The axis index to sync.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetSyncAxes(int[] axes, int executionTaskIndex)
            {
                // Same checks and text as the index overload, run on a task chosen by index.
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (int element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                string builtCommand = @"IfovSetSyncAxes([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"@{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Sets up grated write or grated write IFOV in synchronize axes.
            /// </summary>
            /// <param name="axes">The axis name to sync.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetSyncAxes(string[] axes, int executionTaskIndex)
            {
                // Same checks and text as the name overload, run on a task chosen by index.
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (string element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                string builtCommand = @"IfovSetSyncAxes([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Sets up grated write or grated write IFOV in synchronize axes.
            /// </summary>
            /// <param name="axes">The axis index to sync.</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetSyncAxes(int[] axes, string executionTaskName)
            {
                // Same checks and text as the index overload, run on a task chosen by name.
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (int element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                string builtCommand = @"IfovSetSyncAxes([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"@{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }

            /// <summary>
            /// Sets up grated write or grated write IFOV in synchronize axes.
            /// </summary>
            /// <param name="axes">The axis name to sync.</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetSyncAxes(string[] axes, string executionTaskName)
            {
                // Same checks and text as the name overload, run on a task chosen by name.
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (string element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                string builtCommand = @"IfovSetSyncAxes([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Gets the time that will elapse from the start of the command to the completion of the scan.
            /// </summary>
            /// <param name="time">The scan time</param>
            public void IfovSetTime(long time)
            {
                // The method sets the time even though the summary says "Gets". "D" writes the
                // long as plain digits with a leading minus for negatives, so 1500 becomes
                // "IfovSetTime(1500)". The value is not range checked.
                string builtCommand = @"IfovSetTime({0:D})".InvariantFormat(time);
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Gets the time that will elapse from the start of the command to the completion of the scan.
            /// </summary>
            /// <param name="time">The scan time</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetTime(long time, int executionTaskIndex)
            {
                // Same text, run on a task chosen by index.
                string builtCommand = @"IfovSetTime({0:D})".InvariantFormat(time);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Gets the time that will elapse from the start of the command to the completion of the scan.
            /// </summary>
            /// <param name="time">The scan time</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetTime(long time, string executionTaskName)
            {
                // Same text, run on a task chosen by name.
                string builtCommand = @"IfovSetTime({0:D})".InvariantFormat(time);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Sets the parabolic acceleration for IFOV scans.
            /// </summary>
            /// <param name="acceleration">acceleration The value to set the acceleration to</param>
            public void IfovSetTrackingAcceleration(double acceleration)
            {
                // The acceleration is not checked, so any double, including negative or NaN, is
                // sent in G17 form.
                string builtCommand = @"IfovSetTrackingAcceleration({0:G17})".InvariantFormat(acceleration);
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Sets the parabolic acceleration for IFOV scans.
            /// </summary>
            /// <param name="acceleration">acceleration The value to set the acceleration to</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetTrackingAcceleration(double acceleration, int executionTaskIndex)
            {
                // Same text, run on a task chosen by index.
                string builtCommand = @"IfovSetTrackingAcceleration({0:G17})".InvariantFormat(acceleration);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Sets the parabolic acceleration for IFOV scans.
            /// </summary>
            /// <param name="acceleration">acceleration The value to set the acceleration to</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetTrackingAcceleration(double acceleration, string executionTaskName)
            {
                // Same text, run on a task chosen by name.
                string builtCommand = @"IfovSetTrackingAcceleration({0:G17})".InvariantFormat(acceleration);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Sets the parabolic speed for IFOV scans.
            /// </summary>
            /// <param name="speed">speed The value to set the speed to</param>
            public void IfovSetTrackingSpeed(double speed)
            {
                // The speed is not checked, and G17 keeps the full precision. For example, 250.25
                // becomes "IfovSetTrackingSpeed(250.25)".
                string builtCommand = @"IfovSetTrackingSpeed({0:G17})".InvariantFormat(speed);
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Sets the parabolic speed for IFOV scans.
            /// </summary>
            /// <param name="speed">speed The value to set the speed to</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void IfovSetTrackingSpeed(double speed, int executionTaskIndex)
            {
                // Same text, run on a task chosen by index.
                string builtCommand = @"IfovSetTrackingSpeed({0:G17})".InvariantFormat(speed);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Sets the parabolic speed for IFOV scans.
            /// </summary>
            /// <param name="speed">speed The value to set the speed to</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void IfovSetTrackingSpeed(double speed, string executionTaskName)
            {
                // Same text, run on a task chosen by name.
                string builtCommand = @"IfovSetTrackingSpeed({0:G17})".InvariantFormat(speed);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
        }

        /// <summary>
        /// Fault and Error Handling.
        /// </summary>
        public sealed partial class FaultAndErrorCommands
        {
            /// <summary>
            /// Handles request and responses.
            /// </summary>
            private readonly Requester requester;

            /// <summary>
            /// The <see cref="AxisSet"/> group.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;

            /// <summary>
            /// The <see cref="ICommandExecuter"/> which commands are sent to.
            /// </summary>
            private readonly ICommandExecuter commandExecuter;

            /// <summary>
            /// Initializes a new instance of the <see cref="FaultAndErrorCommands"/> class.
            /// </summary>
            /// <param name="requester">Performs a request-response transaction.</param>
            /// <param name="refreshableAxisSet">The axis set.</param>
            /// <param name="commandExecuter">Command executer.</param>
            internal FaultAndErrorCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                // All three dependencies are required. Checking them here makes a missing one fail
                // at construction instead of on the first command.
                this.requester = requester ?? throw new System.ArgumentNullException(nameof(requester));
                this.refreshableAxisSet = refreshableAxisSet ?? throw new System.ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new System.ArgumentNullException(nameof(commandExecuter));
            }
            /// <summary>
            /// Acknowledges all faults for all axes.
            /// </summary>
            public void AcknowledgeAll()
            {
                // With no arguments, the formattable string gives back the literal unchanged, so
                // the command is always "AcknowledgeAll()". No axis is validated because none is
                // named.
                string builtCommand = FormattableStringFactory.Create(@"AcknowledgeAll()").ToString();
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Acknowledges all faults for all axes.
            /// </summary>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void AcknowledgeAll(int executionTaskIndex)
            {
                // Same fixed text, run on a task chosen by index.
                string builtCommand = FormattableStringFactory.Create(@"AcknowledgeAll()").ToString();
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Acknowledges all faults for all axes.
            /// </summary>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void AcknowledgeAll(string executionTaskName)
            {
                // Same fixed text, run on a task chosen by name.
                string builtCommand = FormattableStringFactory.Create(@"AcknowledgeAll()").ToString();
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axis">Axis index to apply acknowledge to.</param>
            public void FaultAcknowledge(int axis)
            {
                // The index is validated before the text is built, so an invalid axis throws and
                // nothing is sent.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // For example, axis 3 becomes "FaultAcknowledge(@3)". The "@" marks the value as
                // an index.
                string builtCommand = @"FaultAcknowledge(@{0})".InvariantFormat(axis);
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axis">Axis name to apply acknowledge to.</param>
            public void FaultAcknowledge(string axis)
            {
                // The name is validated and then sent bare, so "X" becomes "FaultAcknowledge(X)".
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string builtCommand = @"FaultAcknowledge({0})".InvariantFormat(axis);
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axis">Axis index to apply acknowledge to.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void FaultAcknowledge(int axis, int executionTaskIndex)
            {
                // Same check and text as the single-index overload, run on a task chosen by index.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string builtCommand = @"FaultAcknowledge(@{0})".InvariantFormat(axis);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axis">Axis name to apply acknowledge to.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void FaultAcknowledge(string axis, int executionTaskIndex)
            {
                // Same check and text as the single-name overload, run on a task chosen by index.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string builtCommand = @"FaultAcknowledge({0})".InvariantFormat(axis);
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }

            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axis">Axis index to apply acknowledge to.</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void FaultAcknowledge(int axis, string executionTaskName)
            {
                // Same check and text as the single-index overload, run on a task chosen by name.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string builtCommand = @"FaultAcknowledge(@{0})".InvariantFormat(axis);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }

            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axis">Axis name to apply acknowledge to.</param>
            /// <param name="executionTaskName">The name of the execution task.</param>
            public void FaultAcknowledge(string axis, string executionTaskName)
            {
                // Same check and text as the single-name overload, run on a task chosen by name.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string builtCommand = @"FaultAcknowledge({0})".InvariantFormat(axis);
                this.commandExecuter.Execute(builtCommand, executionTaskName);
            }
            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axes">Array of axis indices to apply this function to.</param>
            public void FaultAcknowledge(int[] axes)
            {
                // The array form acknowledges several axes in one command, even though the summary
                // says a single axis. A null array throws before anything is sent.
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                // Every index is validated before building, so one bad entry stops the whole
                // command. An empty array is sent as "FaultAcknowledge([])".
                foreach (int element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                // For example, {0, 1} becomes "FaultAcknowledge([@0, @1])". The brackets separate
                // the list form from the single-axis form.
                string builtCommand = @"FaultAcknowledge([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"@{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axes">Array of axis names to apply this function to.</param>
            public void FaultAcknowledge(string[] axes)
            {
                // Name array form: each name is validated, then inserted bare.
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (string element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(element);
                }

                // For example, {"X", "Y"} becomes "FaultAcknowledge([X, Y])".
                string builtCommand = @"FaultAcknowledge([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand);
            }

            /// <summary>
            /// Acknowledge faults and clear axis stop codes for a single axis.
            /// </summary>
            /// <param name="axes">Array of axis indices to apply this function to.</param>
            /// <param name="executionTaskIndex">The index of the execution task.</param>
            public void FaultAcknowledge(int[] axes, int executionTaskIndex)
            {
                // Same checks and text as the index array overload, run on a task chosen by index.
                if (axes == null)
                {
                    throw new System.ArgumentNullException("axes");
                }

                foreach (int element in axes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(element);
                }

                // The list text is built the same way as in the overload with no task.
                string builtCommand = @"FaultAcknowledge([{0}])".InvariantFormat(
                    string.Join(", ", from a in axes select @"@{0}".InvariantFormat(a)));
                this.commandExecuter.Execute(builtCommand, executionTaskIndex);
            }
        }
    }
}
