using System;
using System.Linq;
#nullable enable

namespace Garvaren.Automation1.DotNet
{
	public sealed partial class Commands
	{
		public sealed partial class MotionCommands
		{
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(int axis, double velocity, int executionTaskIndex)
			{
				// Validation runs before any text is built, so a bad axis throws and nothing is
				// sent.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// FormattableString.Invariant formats with the invariant culture, so the decimal
				// separator is always '.'. Under a culture such as de-DE, 1.5 would otherwise
				// become "1,5", which would read as two arguments in this comma-separated command.
				var commandString = FormattableString.Invariant($"MoveFreerun(@{axis}, {velocity:G17})");
				// The overloads taking a task index or task name send the same command text; only
				// the target task differs.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(string axis, double velocity, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is written into the command text exactly as given, so it must pass
				// ValidateAxisName first. Axis "X" with velocity 10 gives "MoveFreerun(X, 10)".
				var commandString = FormattableString.Invariant($"MoveFreerun({axis}, {velocity:G17})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(int axis, double velocity, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = FormattableString.Invariant($"MoveFreerun(@{axis}, {velocity:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(string axis, double velocity, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveFreerun({axis}, {velocity:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(int[] axes, double[] velocities)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// Each axis is checked before velocities is checked for null. An invalid axis
				// therefore throws before a null velocities array is reported.
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				if (velocities is null)
				{
					throw new ArgumentNullException(nameof(velocities));
				}
				// Both arrays are written as bracketed lists in the order given. Axes {0, 1} with
				// velocities {10, 2.5} give "MoveFreerun([@0, @1], [10, 2.5])".
				var commandString = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				// With no task argument, Execute sends the command to the default task.
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(string[] axes, double[] velocities)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				if (velocities is null)
				{
					throw new ArgumentNullException(nameof(velocities));
				}
				// Names are joined unchanged, so every element has already been through
				// ValidateAxisName above. Axes {"X", "Y"} with velocities {1, 2} give
				// "MoveFreerun([X, Y], [1, 2])".
				var commandString = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(int[] axes, double[] velocities, int executionTaskIndex)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				if (velocities is null)
				{
					throw new ArgumentNullException(nameof(velocities));
				}
				var commandString = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(string[] axes, double[] velocities, int executionTaskIndex)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				if (velocities is null)
				{
					throw new ArgumentNullException(nameof(velocities));
				}
				var commandString = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(int[] axes, double[] velocities, string executionTaskName)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				if (velocities is null)
				{
					throw new ArgumentNullException(nameof(velocities));
				}
				var commandString = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function moves an axis indefinitely, until the move is explicitly stopped.
			/// </summary>
			public void MoveFreerun(string[] axes, double[] velocities, string executionTaskName)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				if (velocities is null)
				{
					throw new ArgumentNullException(nameof(velocities));
				}
				var commandString = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(int axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Stop takes only the axis, and no velocity is sent. Axis 3 gives
				// "MoveFreerunStop(@3)".
				var commandString = FormattableString.Invariant($"MoveFreerunStop(@{axis})");
				// With no task argument, this stop goes to the default task. The start and the
				// stop can reach different tasks if their task arguments differ.
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(string axis)
			{
				// The name is written verbatim into the stop command, so it is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveFreerunStop({axis})");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(int axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = FormattableString.Invariant($"MoveFreerunStop(@{axis})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(string axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveFreerunStop({axis})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(int axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = FormattableString.Invariant($"MoveFreerunStop(@{axis})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(string axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveFreerunStop({axis})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(int[] axes)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				// Axes {0, 1} give "MoveFreerunStop([@0, @1])". An empty array gives
				// "MoveFreerunStop([])".
				var commandString = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(string[] axes)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				// Names are joined with ", " inside brackets. Axes {"X", "Y"} give
				// "MoveFreerunStop([X, Y])".
				var commandString = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(int[] axes, int executionTaskIndex)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				var commandString = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(string[] axes, int executionTaskIndex)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				var commandString = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(int[] axes, string executionTaskName)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				var commandString = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function stops the current move for an axis.
			/// </summary>
			public void MoveFreerunStop(string[] axes, string executionTaskName)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				var commandString = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(int axis, double distance, double speed)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Distance and speed are both written with G17 in the invariant culture. Axis 1
				// with distance -2.5 and speed 10 gives "MoveIncremental(@1, -2.5, 10)".
				var commandString = FormattableString.Invariant($"MoveIncremental(@{axis}, {distance:G17}, {speed:G17})");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(string axis, double distance, double speed)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveIncremental({axis}, {distance:G17}, {speed:G17})");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(int axis, double distance, double speed, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = FormattableString.Invariant($"MoveIncremental(@{axis}, {distance:G17}, {speed:G17})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(string axis, double distance, double speed, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveIncremental({axis}, {distance:G17}, {speed:G17})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(int axis, double distance, double speed, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = FormattableString.Invariant($"MoveIncremental(@{axis}, {distance:G17}, {speed:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(string axis, double distance, double speed, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveIncremental({axis}, {distance:G17}, {speed:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(int[] axes, double[] distances, double[] speeds)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// Axes are validated before distances and speeds are checked for null. The first
				// failure found in that order is the exception the caller sees.
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				// Distances is checked for null before speeds, so if both are null the exception
				// names distances.
				if (distances is null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				if (speeds is null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				// All three lists keep the caller's order, and element i of each list is sent in
				// position i. Axes {0, 1}, distances {5, -5} and speeds {1, 2} give
				// "MoveIncremental([@0, @1], [5, -5], [1, 2])".
				var commandString = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(string[] axes, double[] distances, double[] speeds)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				if (distances is null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				if (speeds is null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				// Names go in verbatim after validation. Axes {"X"}, distances {1}, speeds {3}
				// give "MoveIncremental([X], [1], [3])".
				var commandString = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(int[] axes, double[] distances, double[] speeds, int executionTaskIndex)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				if (distances is null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				if (speeds is null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				var commandString = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(string[] axes, double[] distances, double[] speeds, int executionTaskIndex)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				if (distances is null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				if (speeds is null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				var commandString = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(int[] axes, double[] distances, double[] speeds, string executionTaskName)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				if (distances is null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				if (speeds is null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				var commandString = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function performs a relative or open-loop move and returns immediately, allowing the program to run the next command.
			/// </summary>
			public void MoveIncremental(string[] axes, double[] distances, double[] speeds, string executionTaskName)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axesElement);
				}
				if (distances is null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				if (speeds is null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				var commandString = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function performs a blocking relative move, and does not execute the next line until the programmed relative move is complete.
			/// </summary>
			public void MoveLinear(int axis, double distance)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Only the axis and distance are sent, with no speed argument. Axis 0 with
				// distance 0.25 gives "MoveLinear(@0, 0.25)".
				var commandString = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17})");
				// Execute here passes no task, so the command runs on the default task.
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function performs a blocking relative move, and does not execute the next line until the programmed relative move is complete.
			/// </summary>
			public void MoveLinear(string axis, double distance)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The axis name is inserted unchanged after ValidateAxisName accepts it.
				var commandString = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17})");
				commandExecuter.Execute(commandString);
			}
				
			/// <summary>
			/// This function performs a blocking relative move, and does not execute the next line until the programmed relative move is complete.
			/// </summary>
			public void MoveLinear(int axis, double distance, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function performs a blocking relative move, and does not execute the next line until the programmed relative move is complete.
			/// </summary>
			public void MoveLinear(string axis, double distance, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
				
			/// <summary>
			/// This function performs a blocking relative move, and does not execute the next line until the programmed relative move is complete.
			/// </summary>
			public void MoveLinear(int axis, double distance, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function performs a blocking relative move, and does not execute the next line until the programmed relative move is complete.
			/// </summary>
			public void MoveLinear(string axis, double distance, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
				
			/// <summary>
			/// This function performs a blocking relative move, and does not execute the next line until the programmed relative move is complete.
			/// </summary>
			public void MoveLinear(int[] axes, double[] distances)
			{
				if (axes is null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// Every axis is validated before distances is checked for null, the same order
				// used by the other array overloads.
				foreach (var axesElement in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axesElement);
				}
				if (distances is null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				// Axes {0, 1} with distances {1, 2} give "MoveLinear([@0, @1], [1, 2])". The array
				// lengths are not compared here.
				var commandString = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString);
			}
		}
	}
}
