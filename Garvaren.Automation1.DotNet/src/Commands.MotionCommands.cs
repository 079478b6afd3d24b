/*
 * Turns arc, delay and freerun motion requests into text commands and passes each one to
 * commandExecuter.Execute, either with no task argument or aimed at a task by index or by name.
 * Every overload follows the same order. It null-checks the axes array, then checks each axis
 * against refreshableAxisSet.Value: ValidateAxisIndex for ints and ValidateAxisName for strings.
 * After that it null-checks the remaining arrays, builds the string with invariant culture, and
 * sends it. Integer axes are written with an "@" prefix and names are written as given. Doubles
 * use the "G17" format. If any check throws, nothing is sent.
 */
using System;
using System.Linq;
using static System.FormattableString;
namespace Garvaren.Automation1.DotNet
{
public sealed partial class Commands
{
	public sealed partial class MotionCommands
	{
		/// <summary>
		/// Radius form of MoveCw, sent to a task chosen by index. For example, axes {"X","Y"},
		/// distances {10, 5}, radius 7.5 and coordinatedSpeed 100 build "MoveCw([X, Y], [10, 5],
		/// 7.5, 100)".
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double radius, double coordinatedSpeed, int executionTaskIndex)
		{
			// This check must come before the loop, because a foreach over a null array would
			// throw NullReferenceException instead of a named ArgumentNullException.
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			// Value is read again on every iteration, so each name is checked against whatever
			// axis set that property returns at that moment.
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			// Distances are checked only after the axis loop, so an invalid axis is reported ahead
			// of a null distances array. The lengths of axes and distances are never compared
			// here, so mismatched counts reach the command text unchanged.
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
// Invariant keeps "." as the decimal separator under any current culture. G17 writes enough digits
// to round-trip a double, so 10 prints as "10" but 0.1 prints as "0.10000000000000001". An empty
// axes array passes the loop and yields "[]".
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Same radius form, but with axis indices and a task chosen by name.
		/// </summary>
		public void MoveCw(int[] axes, double[] distances, double radius, double coordinatedSpeed, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
// Axis indices {0, 1} with distances {10, 5}, radius 7.5 and speed 100 become "MoveCw([@0, @1],
// [10, 5], 7.5, 100)".
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// Radius form with axis names, sent to the task whose name is given.
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double radius, double coordinatedSpeed, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// Center form with no speed. It uses the single-argument Execute, so no task index or name
		/// is passed.
		/// </summary>
		public void MoveCw(int[] axes, double[] distances, double[] center)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			// Center is the last argument checked, so it only fails when axes and distances have
			// both passed.
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
// Axes {0, 1}, distances {10, 0} and center {5, 0} build "MoveCw([@0, @1], [10, 0], [5, 0])". The
// three bracketed lists are emitted in argument order.
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}])");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Center form with axis names and no task argument. The names go into the list as they
		/// are, for example "[X, Y]".
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double[] center)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}])");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Center form with axis indices, sent to a task chosen by index.
		/// </summary>
		public void MoveCw(int[] axes, double[] distances, double[] center, int executionTaskIndex)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}])");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Center form with axis names, sent to a task chosen by index.
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double[] center, int executionTaskIndex)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}])");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Center form with axis indices, sent to a task chosen by name.
		/// </summary>
		public void MoveCw(int[] axes, double[] distances, double[] center, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}])");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// Center form with axis names, sent to a task chosen by name.
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double[] center, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}])");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// This overload differs from MoveCw(int[], double[], double[], int) only in the type of
		/// its last parameter. An int argument such as 5 binds to executionTaskIndex, while 5.0
		/// binds to coordinatedSpeed, so a whole-number speed written without a decimal point
		/// silently selects a task instead.
		/// </summary>
		public void MoveCw(int[] axes, double[] distances, double[] center, double coordinatedSpeed)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
// Speed is appended after the center list. For example, axes {0, 1}, distances {10, 0}, center {5,
// 0} and speed 50 build "MoveCw([@0, @1], [10, 0], [5, 0], 50)".
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Name-based version of the center-plus-speed form. The same int-versus-double overload
		/// choice applies to its last argument.
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double[] center, double coordinatedSpeed)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Center plus speed, sent to a task chosen by index. With five arguments the overloads are
		/// told apart by the types of the axes and of the last parameter.
		/// </summary>
		public void MoveCw(int[] axes, double[] distances, double[] center, double coordinatedSpeed, int executionTaskIndex)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Center plus speed with axis names, sent to a task chosen by index.
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double[] center, double coordinatedSpeed, int executionTaskIndex)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Center plus speed with axis indices, sent to a task chosen by name.
		/// </summary>
		public void MoveCw(int[] axes, double[] distances, double[] center, double coordinatedSpeed, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// Center plus speed with axis names, sent to a task chosen by name. It builds the same
		/// text as the index version, apart from the axis list.
		/// </summary>
		public void MoveCw(string[] axes, double[] distances, double[] center, double coordinatedSpeed, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
			if (distances == null)
			{
				throw new ArgumentNullException(nameof(distances));
			}
			
			if (center == null)
			{
				throw new ArgumentNullException(nameof(center));
			}
			
var command = Invariant($"MoveCw([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		public void MoveDelay(int axis, double delayTime)
		{
			this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
var command = Invariant($"MoveDelay(@{axis}, {delayTime:G17})");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// The name is inserted without quoting or escaping, so ValidateAxisName is the only check
		/// on what text enters the command.
		/// </summary>
		public void MoveDelay(string axis, double delayTime)
		{
			this.refreshableAxisSet.Value.ValidateAxisName(axis);
			
var command = Invariant($"MoveDelay({axis}, {delayTime:G17})");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Single axis index with the delay sent to a task chosen by index.
		/// </summary>
		public void MoveDelay(int axis, double delayTime, int executionTaskIndex)
		{
			this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
var command = Invariant($"MoveDelay(@{axis}, {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Single axis name with the delay sent to a task chosen by index.
		/// </summary>
		public void MoveDelay(string axis, double delayTime, int executionTaskIndex)
		{
			this.refreshableAxisSet.Value.ValidateAxisName(axis);
			
var command = Invariant($"MoveDelay({axis}, {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Single axis index with the delay sent to a task chosen by name.
		/// </summary>
		public void MoveDelay(int axis, double delayTime, string executionTaskName)
		{
			this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
var command = Invariant($"MoveDelay(@{axis}, {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// Single axis name with the delay sent to a task chosen by name.
		/// </summary>
		public void MoveDelay(string axis, double delayTime, string executionTaskName)
		{
			this.refreshableAxisSet.Value.ValidateAxisName(axis);
			
var command = Invariant($"MoveDelay({axis}, {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// Multi-axis delay. The axes are wrapped in brackets in the same way as MoveCw's axis
		/// list, and there is one delayTime for all of them.
		/// </summary>
		public void MoveDelay(int[] axes, double delayTime)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
// Axes {0, 3} with delayTime 1.25 build "MoveDelay([@0, @3], 1.25)". An empty array gives
// "MoveDelay([], 1.25)".
var command = Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], {delayTime:G17})");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Name-based multi-axis delay with no task argument.
		/// </summary>
		public void MoveDelay(string[] axes, double delayTime)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
var command = Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], {delayTime:G17})");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Multi-axis delay by index, sent to a task chosen by index.
		/// </summary>
		public void MoveDelay(int[] axes, double delayTime, int executionTaskIndex)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
var command = Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Multi-axis delay by name, sent to a task chosen by index.
		/// </summary>
		public void MoveDelay(string[] axes, double delayTime, int executionTaskIndex)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
var command = Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskIndex);
		}
		/// <summary>
		/// Multi-axis delay by index, sent to a task chosen by name.
		/// </summary>
		public void MoveDelay(int[] axes, double delayTime, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			}
			
var command = Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => Invariant($"@{a}")))}], {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		/// <summary>
		/// Multi-axis delay by name, sent to a task chosen by name.
		/// </summary>
		public void MoveDelay(string[] axes, double delayTime, string executionTaskName)
		{
			if (axes == null)
			{
				throw new ArgumentNullException(nameof(axes));
			}
			
			foreach (var axis in axes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
			}
			
var command = Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => Invariant($"{a}")))}], {delayTime:G17})");
			this.commandExecuter.Execute(command, executionTaskName);
		}
		public void MoveFreerun(int axis, double velocity)
		{
			this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
var command = Invariant($"MoveFreerun(@{axis}, {velocity:G17})");
			this.commandExecuter.Execute(command);
		}
		/// <summary>
		/// Name-based freerun. It uses the single-argument Execute, just like the index version
		/// above.
		/// </summary>
		public void MoveFreerun(string axis, double velocity)
		{
			this.refreshableAxisSet.Value.ValidateAxisName(axis);
			
var command = Invariant($"MoveFreerun({axis}, {velocity:G17})");
			this.commandExecuter.Execute(command);
		}
	}
}
}
