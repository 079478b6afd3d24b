// This file is auto generated. Do not manually edit this file!

// ReSharper disable all
#pragma warning disable 168, 219, 414, 472, 649, 693, 809, 824, 1570, 1591

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class SafeZoneCommands
        {
            /// <summary>
            /// Builds one SafeZoneBoundaryAdd command and runs it on the task named by
            /// executionTaskName. The command adds a lower and an upper limit on one axis, chosen
            /// by index, to the numbered zone. The axis is checked before any text is built, so if
            /// the check throws, no command is formed or executed.
            /// </summary>
            public void SafeZoneBoundaryAdd(Int64 zone, Int32 axis, Double lowerBound, Double upperBound, String executionTaskName)
            {
                // The index is checked against the axis set held in refreshableAxisSet. Because
                // this runs first, an exception here leaves commandExecuter untouched.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Invariant formatting keeps the output the same under any culture; under a
                // culture with a comma decimal separator, 0.5 would otherwise print as "0,5" and
                // split into two arguments. G17 writes enough digits to round-trip a Double, so
                // zone 3, axis 2 and bounds 0.1 and 10 give "SafeZoneBoundaryAdd(3, @2,
                // 0.10000000000000001, 10)".
                var command = FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, @{axis}, {lowerBound:G17}, {upperBound:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Name form of the index overload above. In each paired overload, index versions write
            /// the axis with an @ prefix and name versions write the name bare, without quotes.
            /// Zone 1, axis "X" and bounds -5 and 5 give "SafeZoneBoundaryAdd(1, X, -5, 5)".
            /// </summary>
            public void SafeZoneBoundaryAdd(Int64 zone, String axis, Double lowerBound, Double upperBound, String executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, {axis}, {lowerBound:G17}, {upperBound:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Removes one axis boundary, chosen by index, from a zone. This overload hands the
            /// text to the Execute overload that takes only the command, with no task argument.
            /// </summary>
            public void SafeZoneBoundaryRemove(Int64 zone, Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Only zone and axis are sent, with no bounds, so zone 4 and axis 0 give
                // "SafeZoneBoundaryRemove(4, @0)".
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, @{axis})");
                this.commandExecuter.Execute(command);
            }
            
            public void SafeZoneBoundaryRemove(Int64 zone, String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, {axis})");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// The executionTaskIndex overloads build exactly the same text as the task-less ones
            /// and only pass the index on to Execute, so the command never depends on which task
            /// runs it.
            /// </summary>
            public void SafeZoneBoundaryRemove(Int64 zone, Int32 axis, Int32 executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, @{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            /// <summary>
            /// Name form with a task index. The validated name is written bare, so zone 4 and axis
            /// "Y" give "SafeZoneBoundaryRemove(4, Y)".
            /// </summary>
            public void SafeZoneBoundaryRemove(Int64 zone, String axis, Int32 executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, {axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            /// <summary>
            /// Task-name variant of the index removal. Its command string matches the other two
            /// index overloads character for character.
            /// </summary>
            public void SafeZoneBoundaryRemove(Int64 zone, Int32 axis, String executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, @{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            public void SafeZoneBoundaryRemove(Int64 zone, String axis, String executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, {axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Clears every boundary of a zone in one command. There is no axis argument, so no
            /// axis validation happens; zone 7 gives "SafeZoneBoundaryRemoveAll(7)".
            /// </summary>
            public void SafeZoneBoundaryRemoveAll(Int64 zone)
            {
                // The D format writes the Int64 as plain decimal digits, with a minus sign for
                // negatives, and Invariant keeps that form under any culture, so -2 becomes
                // "SafeZoneBoundaryRemoveAll(-2)".
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemoveAll({zone:D})");
                this.commandExecuter.Execute(command);
            }
            
            public void SafeZoneBoundaryRemoveAll(Int64 zone, Int32 executionTaskIndex)
            {
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemoveAll({zone:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void SafeZoneBoundaryRemoveAll(Int64 zone, String executionTaskName)
            {
                var command = FormattableString.Invariant($"SafeZoneBoundaryRemoveAll({zone:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Turns a zone off by number. The zone number is the only argument and is sent without
            /// any range check on this side.
            /// </summary>
            public void SafeZoneOff(Int64 zone)
            {
                var command = FormattableString.Invariant($"SafeZoneOff({zone:D})");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Same "SafeZoneOff(n)" text as the overload above, passed to the Execute overload
            /// that takes a task index.
            /// </summary>
            public void SafeZoneOff(Int64 zone, Int32 executionTaskIndex)
            {
                var command = FormattableString.Invariant($"SafeZoneOff({zone:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void SafeZoneOff(Int64 zone, String executionTaskName)
            {
                var command = FormattableString.Invariant($"SafeZoneOff({zone:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Counterpart of SafeZoneOff. All three overloads share one command text,
            /// "SafeZoneOn(n)", and differ only in which Execute overload receives it.
            /// </summary>
            public void SafeZoneOn(Int64 zone)
            {
                var command = FormattableString.Invariant($"SafeZoneOn({zone:D})");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Task-index variant; zone 5 gives "SafeZoneOn(5)" whatever index is passed.
            /// </summary>
            public void SafeZoneOn(Int64 zone, Int32 executionTaskIndex)
            {
                var command = FormattableString.Invariant($"SafeZoneOn({zone:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void SafeZoneOn(Int64 zone, String executionTaskName)
            {
                var command = FormattableString.Invariant($"SafeZoneOn({zone:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Sets the type of a zone from a SafeZoneType value. The value is checked first, then
            /// sent as its underlying number.
            /// </summary>
            public void SafeZoneSetType(Int64 zone, SafeZoneType zoneType)
            {
                // Enum.IsDefined accepts only values equal to a declared member. A value made by
                // casting an arbitrary number, or a combination of members with no name of its
                // own, is rejected here before any command is built.
                if (!Enum.IsDefined(typeof(SafeZoneType), zoneType))
                {
                    // The message shows the rejected value cast to Int64, so the raw number the
                    // caller passed appears in the exception text.
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(zoneType)}' ({(Int64)zoneType}) is invalid for Enum type '{typeof(SafeZoneType)}'.");
                }
                
                // The D format on an enum writes its underlying integer, not the member name, so
                // the command carries the numeric value of zoneType after the zone number.
                var command = FormattableString.Invariant($"SafeZoneSetType({zone:D}, {zoneType:D})");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Repeats the same IsDefined check, so each SafeZoneSetType overload rejects
            /// undeclared values before anything is executed.
            /// </summary>
            public void SafeZoneSetType(Int64 zone, SafeZoneType zoneType, Int32 executionTaskIndex)
            {
                if (!Enum.IsDefined(typeof(SafeZoneType), zoneType))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(zoneType)}' ({(Int64)zoneType}) is invalid for Enum type '{typeof(SafeZoneType)}'.");
                }
                
                var command = FormattableString.Invariant($"SafeZoneSetType({zone:D}, {zoneType:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            /// <summary>
            /// Task-name overload with the same check and command text as the other two.
            /// </summary>
            public void SafeZoneSetType(Int64 zone, SafeZoneType zoneType, String executionTaskName)
            {
                if (!Enum.IsDefined(typeof(SafeZoneType), zoneType))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(zoneType)}' ({(Int64)zoneType}) is invalid for Enum type '{typeof(SafeZoneType)}'.");
                }
                
                var command = FormattableString.Invariant($"SafeZoneSetType({zone:D}, {zoneType:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
        }
        
        /// <summary>
        /// Turns calls on named transformations into command strings: enabling and disabling them,
        /// reading and writing numeric properties, and assigning input and output axes. Each method
        /// validates its arguments, formats one command with invariant culture and passes it to
        /// commandExecuter. Overloads differ only in task selection and in whether axes are given
        /// by index or by name.
        /// </summary>
        public sealed class TransformationCommands
        {
            private readonly Requester requester;
            /// <summary>
            /// Used by the SetInputAxes and SetOutputAxes overloads to check axes before a command
            /// is built. Its Value is read once per array element.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            /// <summary>
            /// Receives every command this class builds. The Execute overloads run commands without
            /// a result, while ExecuteAndReturnAeroScriptReal returns a Double.
            /// </summary>
            private readonly ICommandExecuter commandExecuter;
            /// <summary>
            /// Internal, so only code in this assembly can create instances, and all three
            /// dependencies are required.
            /// </summary>
            internal TransformationCommands(
                Requester requester,
                RefreshableLazy<AxisSet> refreshableAxisSet,
                ICommandExecuter commandExecuter)
            {
                // Each dependency is checked in declaration order, and the first null one throws
                // ArgumentNullException naming its parameter.
                this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
            }
            /// <summary>
            /// Disables one transformation by name. The name is checked only for null and placed
            /// between double quotes, so "Scale" gives CTransformationDisable("Scale").
            /// </summary>
            public void CTransformationDisable(String transformationName)
            {
                // This check comes before formatting because interpolating null would silently
                // produce an empty quoted name rather than an error.
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                var command = FormattableString.Invariant($"CTransformationDisable(\"{transformationName}\")");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Same text as the single-name overload, passed to Execute with the task index.
            /// </summary>
            public void CTransformationDisable(String transformationName, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                var command = FormattableString.Invariant($"CTransformationDisable(\"{transformationName}\")");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void CTransformationDisable(String transformationName, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                var command = FormattableString.Invariant($"CTransformationDisable(\"{transformationName}\")");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Disables several transformations in one command by writing the names as a bracketed,
            /// comma-separated list of quoted strings.
            /// </summary>
            public void CTransformationDisable(String[] transformationNames)
            {
                if (transformationNames == null) throw new ArgumentNullException(nameof(transformationNames));
                // Each name is quoted separately and joined with ", ", so { "A", "B" } gives
                // CTransformationDisable(["A", "B"]). An empty array gives
                // CTransformationDisable([]). Only the array itself is checked for null, not its
                // elements.
                var command = FormattableString.Invariant($"CTransformationDisable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                this.commandExecuter.Execute(command);
            }
            
            public void CTransformationDisable(String[] transformationNames, Int32 executionTaskIndex)
            {
                if (transformationNames == null) throw new ArgumentNullException(nameof(transformationNames));
                var command = FormattableString.Invariant($"CTransformationDisable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void CTransformationDisable(String[] transformationNames, String executionTaskName)
            {
                if (transformationNames == null) throw new ArgumentNullException(nameof(transformationNames));
                var command = FormattableString.Invariant($"CTransformationDisable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Enables one transformation. Apart from the command name, it matches
            /// CTransformationDisable(String) exactly.
            /// </summary>
            public void CTransformationEnable(String transformationName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                var command = FormattableString.Invariant($"CTransformationEnable(\"{transformationName}\")");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Task-index variant; "Scale" still yields CTransformationEnable("Scale").
            /// </summary>
            public void CTransformationEnable(String transformationName, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                var command = FormattableString.Invariant($"CTransformationEnable(\"{transformationName}\")");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void CTransformationEnable(String transformationName, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                var command = FormattableString.Invariant($"CTransformationEnable(\"{transformationName}\")");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Enable counterpart of the array Disable overloads. The list is built the same way,
            /// so the same names give the same bracketed list under a different command name.
            /// </summary>
            public void CTransformationEnable(String[] transformationNames)
            {
                if (transformationNames == null) throw new ArgumentNullException(nameof(transformationNames));
                // Names appear in array order, so { "T2", "T1" } gives
                // CTransformationEnable(["T2", "T1"]).
                var command = FormattableString.Invariant($"CTransformationEnable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Task-index form of the array Enable, with identical command text.
            /// </summary>
            public void CTransformationEnable(String[] transformationNames, Int32 executionTaskIndex)
            {
                if (transformationNames == null) throw new ArgumentNullException(nameof(transformationNames));
                var command = FormattableString.Invariant($"CTransformationEnable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void CTransformationEnable(String[] transformationNames, String executionTaskName)
            {
                if (transformationNames == null) throw new ArgumentNullException(nameof(transformationNames));
                var command = FormattableString.Invariant($"CTransformationEnable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Reads one numeric property of a transformation and returns it as a Double. Both
            /// strings are required, and property is quoted just like the transformation name.
            /// </summary>
            public Double CTransformationGetProperty(String transformationName, String property)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (property == null) throw new ArgumentNullException(nameof(property));
                // The command assigns the call's result to $rreturn[0] rather than only calling
                // the function. For transformation "T1" and property "P", the text is $rreturn[0]
                // = CTransformationGetProperty("T1", "P").
                var command = FormattableString.Invariant($"$rreturn[0] = CTransformationGetProperty(\"{transformationName}\", \"{property}\")");
                // The Double returned here comes from ExecuteAndReturnAeroScriptReal, the only
                // execution path in this class that yields a value.
                return this.commandExecuter.ExecuteAndReturnAeroScriptReal(command);
            }
            
            /// <summary>
            /// Task-index variant; the command text is identical, so only the task that evaluates
            /// it changes.
            /// </summary>
            public Double CTransformationGetProperty(String transformationName, String property, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (property == null) throw new ArgumentNullException(nameof(property));
                var command = FormattableString.Invariant($"$rreturn[0] = CTransformationGetProperty(\"{transformationName}\", \"{property}\")");
                return this.commandExecuter.ExecuteAndReturnAeroScriptReal(command, executionTaskIndex);
            }
            
            public Double CTransformationGetProperty(String transformationName, String property, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (property == null) throw new ArgumentNullException(nameof(property));
                var command = FormattableString.Invariant($"$rreturn[0] = CTransformationGetProperty(\"{transformationName}\", \"{property}\")");
                return this.commandExecuter.ExecuteAndReturnAeroScriptReal(command, executionTaskName);
            }
            
            /// <summary>
            /// Assigns input axes, given by index, to a transformation. All checks finish before
            /// the command is built, so one bad index stops the call with nothing executed.
            /// </summary>
            public void CTransformationSetInputAxes(String transformationName, Int32[] inputAxes)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (inputAxes == null) throw new ArgumentNullException(nameof(inputAxes));
                // Checks run in array order. If one throws, the loop ends there and later elements
                // are left unchecked.
                foreach(var item in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(item);
                }
                
                // Index axes are written with an @ prefix and joined by ", ", so { 0, 2 } gives
                // CTransformationSetInputAxes("T", [@0, @2]). An empty array skips the loop and
                // yields [].
                var command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axis => FormattableString.Invariant($"@{axis}")))}])");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Name-based input axes. Each name is validated, then written bare, unlike the quoted
            /// transformation name.
            /// </summary>
            public void CTransformationSetInputAxes(String transformationName, String[] inputAxes)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (inputAxes == null) throw new ArgumentNullException(nameof(inputAxes));
                foreach(var item in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(item);
                }
                
                // For names { "X", "Y" }, the text is CTransformationSetInputAxes("T", [X, Y]).
                // The inner Invariant call just copies each name, since a string has no
                // culture-dependent form.
                var command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axis => FormattableString.Invariant($"{axis}")))}])");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Index overload with a task index; the check loop and command text match the
            /// task-less index overload.
            /// </summary>
            public void CTransformationSetInputAxes(String transformationName, Int32[] inputAxes, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (inputAxes == null) throw new ArgumentNullException(nameof(inputAxes));
                foreach(var item in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axis => FormattableString.Invariant($"@{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            /// <summary>
            /// Name overload with a task index; the same names give the same bracketed list as the
            /// task-less name form.
            /// </summary>
            public void CTransformationSetInputAxes(String transformationName, String[] inputAxes, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (inputAxes == null) throw new ArgumentNullException(nameof(inputAxes));
                foreach(var item in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axis => FormattableString.Invariant($"{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void CTransformationSetInputAxes(String transformationName, Int32[] inputAxes, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (inputAxes == null) throw new ArgumentNullException(nameof(inputAxes));
                foreach(var item in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axis => FormattableString.Invariant($"@{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            public void CTransformationSetInputAxes(String transformationName, String[] inputAxes, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (inputAxes == null) throw new ArgumentNullException(nameof(inputAxes));
                foreach(var item in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axis => FormattableString.Invariant($"{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Output-axis counterpart of SetInputAxes, with the same order of checks:
            /// transformation name, then the array, then each element.
            /// </summary>
            public void CTransformationSetOutputAxes(String transformationName, Int32[] outputAxes)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (outputAxes == null) throw new ArgumentNullException(nameof(outputAxes));
                foreach(var item in outputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(item);
                }
                
                // { 1 } gives CTransformationSetOutputAxes("T", [@1]). The list follows array
                // order, so axes appear exactly as the caller supplied them.
                var command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axis => FormattableString.Invariant($"@{axis}")))}])");
                this.commandExecuter.Execute(command);
            }
            
            /// <summary>
            /// Name form of the output axes, built the same way as the name form of SetInputAxes.
            /// </summary>
            public void CTransformationSetOutputAxes(String transformationName, String[] outputAxes)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (outputAxes == null) throw new ArgumentNullException(nameof(outputAxes));
                foreach(var item in outputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axis => FormattableString.Invariant($"{axis}")))}])");
                this.commandExecuter.Execute(command);
            }
            
            public void CTransformationSetOutputAxes(String transformationName, Int32[] outputAxes, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (outputAxes == null) throw new ArgumentNullException(nameof(outputAxes));
                foreach(var item in outputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axis => FormattableString.Invariant($"@{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void CTransformationSetOutputAxes(String transformationName, String[] outputAxes, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (outputAxes == null) throw new ArgumentNullException(nameof(outputAxes));
                foreach(var item in outputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axis => FormattableString.Invariant($"{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            public void CTransformationSetOutputAxes(String transformationName, Int32[] outputAxes, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (outputAxes == null) throw new ArgumentNullException(nameof(outputAxes));
                foreach(var item in outputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axis => FormattableString.Invariant($"@{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            public void CTransformationSetOutputAxes(String transformationName, String[] outputAxes, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (outputAxes == null) throw new ArgumentNullException(nameof(outputAxes));
                foreach(var item in outputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(item);
                }
                
                var command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axis => FormattableString.Invariant($"{axis}")))}])");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
            /// <summary>
            /// Writes one numeric property. The value is formatted with G17, so its text carries
            /// enough digits to rebuild the same Double.
            /// </summary>
            public void CTransformationSetProperty(String transformationName, String property, Double value)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (property == null) throw new ArgumentNullException(nameof(property));
                // With "T", "P" and 1.5, the text is CTransformationSetProperty("T", "P", 1.5).
                // Invariant keeps the decimal point a dot, which matters because commas already
                // separate the arguments.
                var command = FormattableString.Invariant($"CTransformationSetProperty(\"{transformationName}\", \"{property}\", {value:G17})");
                this.commandExecuter.Execute(command);
            }
            
            public void CTransformationSetProperty(String transformationName, String property, Double value, Int32 executionTaskIndex)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (property == null) throw new ArgumentNullException(nameof(property));
                var command = FormattableString.Invariant($"CTransformationSetProperty(\"{transformationName}\", \"{property}\", {value:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
            
            /// <summary>
            /// Task-name overload; its command text equals that of the other two SetProperty
            /// overloads.
            /// </summary>
            public void CTransformationSetProperty(String transformationName, String property, Double value, String executionTaskName)
            {
                if (transformationName == null) throw new ArgumentNullException(nameof(transformationName));
                if (property == null) throw new ArgumentNullException(nameof(property));
                var command = FormattableString.Invariant($"CTransformationSetProperty(\"{transformationName}\", \"{property}\", {value:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }
            
        }
        
        public sealed partial class CalibrationCommands
        {
            private readonly Requester requester;
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandExecuter commandExecuter;
            /// <summary>
            /// Internal constructor with the same required-dependency checks as
            /// TransformationCommands.
            /// </summary>
            internal CalibrationCommands(
                Requester requester,
                RefreshableLazy<AxisSet> refreshableAxisSet,
                ICommandExecuter commandExecuter)
            {
                // Dependencies are checked in declaration order, and the first null one throws
                // ArgumentNullException naming its parameter.
                this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
            }
            /// <summary>
            /// Loads a calibration of the given type from the file named by controllerFileName. The
            /// type is checked first, then the file name, and only then is the command built.
            /// </summary>
            public void CalibrationLoad(CalibrationType calibrationType, String controllerFileName)
            {
                // As in SafeZoneSetType, only declared CalibrationType members pass. An undeclared
                // value fails before the file name is examined, so a call with both a bad type and
                // a null name reports the type.
                if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
                {
                    // Here the rejected value is shown cast to Int32 rather than Int64.
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(calibrationType)}' ({(Int32)calibrationType}) is invalid for Enum type '{typeof(CalibrationType)}'.");
                }
                
                // Null is rejected so the quoted file name in the command is never silently empty.
                if (controllerFileName == null) throw new ArgumentNullException(nameof(controllerFileName));
                // The type is written as its underlying integer via D and the file name in double
                // quotes, so a type whose value is 1 and file "cal.txt" give CalibrationLoad(1,
                // "cal.txt").
                var command = FormattableString.Invariant($"CalibrationLoad({calibrationType:D}, \"{controllerFileName}\")");
                this.commandExecuter.Execute(command);
            }
            
        }
        
    }
}
#pragma warning restore 168, 219, 414, 472, 649, 693, 809, 824, 1570, 1591
