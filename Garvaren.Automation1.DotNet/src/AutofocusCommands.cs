using System;
using System.Runtime.CompilerServices;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands
    {
        public sealed partial class AutofocusCommands
        {
			private readonly Requester requester;
			/// <summary>
			/// The axis set is read through Value on every call, so each validation uses whatever
			/// set the lazy holder currently provides.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			private readonly ICommandExecuter commandExecuter;

        	/// <summary>
			/// Internal constructor.
			/// </summary>
			internal AutofocusCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter) 
			{
				// A null dependency fails here at construction time rather than later, on the
				// first command call.
				this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
				// Every command method dereferences this holder, so it must not be null.
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				// Every command method sends its text through this executer, so it must not be
				// null.
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}
		
        	/// <summary>
			/// Turns off the autofocus feature for the specified axis.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			public void AutofocusOff(Int32 axis)
			{
				// The axis index is validated before the command is built, so a bad index sends
				// nothing.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the index as an axis reference. Axis 2 becomes
				// AutofocusOff(@2).
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("AutofocusOff(@{0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Turns off the autofocus feature for the specified axis.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void AutofocusOff(String axis)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The name is inserted unquoted, exactly as given.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("AutofocusOff({0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="AutofocusOff(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void AutofocusOff(Int32 axis, Int32 executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("AutofocusOff(@{0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="AutofocusOff(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void AutofocusOff(String axis, Int32 executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("AutofocusOff({0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="AutofocusOff(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void AutofocusOff(Int32 axis, String executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("AutofocusOff(@{0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="AutofocusOff(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void AutofocusOff(String axis, String executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("AutofocusOff({0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
		}
    }
}
