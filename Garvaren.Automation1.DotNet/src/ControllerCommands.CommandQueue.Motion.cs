using System;
using System.Linq;


namespace Garvaren.Automation1.DotNet
{
	public sealed partial class CommandQueueCommands
	{
		public sealed partial class MotionCommands
		{
			/// <summary>Executes a PVT move command.</summary>
			/// <param name="axes">Axis list (can be defined by device number, array or a combiantion of both).</param>
			/// <param name="positions">A list of positions defining the trajectory to be followed by the axes.</param>
			/// <param name="velocities">A list of velocities defining the trajectory to be followed by the axes.</param>
			/// <param name="time">Time</param>
			/// <remarks>General solution to fitting a cubic polynomial to a set of (time, position) and (time, velocity) points.
			/// The position and velocity commands act as constraints for the solver, with the area under the velocity curve matching the delta in position. 
			/// Time has to be greater than 0 and the number of element in the position and velocity arrays should be greated than or equal to 2.
			/// The one restriction is that the number of time points must equal the number of position and velocity points. 
			/// The solver needs to have unique time points for each position and velocity point. 
			/// Since we have a cubic polynomial we can have up to 2 turning points using our position and velocity constraints. </remarks>
			/// <exception cref="ArgumentNullException"></exception>
			public void MovePvt(string[] axes, double[] positions, double[] velocities, double time)
			{
				// Axis names are checked one by one before the command text is built, so an
				// unknown name throws and nothing reaches the queue. The null checks on the value
				// arrays run only after that, so a bad axis name is reported ahead of a null
				// positions array.
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					// Going through .Value may build or refresh the lazily created axis set, so
					// the first call can cost more than later ones.
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if(positions == null)
				{
					throw new ArgumentNullException(nameof(positions));
				}

				if(velocities == null)
				{
					throw new ArgumentNullException(nameof(velocities));
				}
				// G17 writes enough digits for a double to read back as exactly the same value,
				// and Invariant keeps the decimal point a dot whatever the PC's culture. For
				// example, 0.1 goes out as 0.10000000000000001 and not as 0,1. Array lengths and
				// time are passed on unchecked, so any rule on count or sign is left to the
				// controller.
				string command = FormattableString.Invariant($"MovePvt([{string.Join(", ", axes.Select(a => $"{a}"))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}")))}], {time:G17})");
				// The command is handed to the queue as text, so it is queued and not run at once
				// on the controller.
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axis">Logical axis device identifier (DEVICE).</param>
			/// <param name="distance">The distance the axis should move (unit mnemonic).</param>
			public void MoveRapid(int axis, double distance)
			{
				// An index that fails the check throws before any command text is built, so
				// nothing is queued.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The @ prefix marks the axis as a device number, so axis 2 goes out as
				// MoveRapid(@2, 10).
				string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axis">Axis.</param>
			/// <param name="distance">The distance the axis should move (unit mnemonic).</param>
			public void MoveRapid(string axis, double distance)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The axis name goes into the command just as given, with no quotes, so it must be
				// a name the controller knows; the check above is the only guard.
				string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axes">Axis list (can be defined by device number, array or a combiantion of both).</param>
			/// <param name="distances">The distances the axes should move (unit mnemonics).</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void MoveRapid(int[] axes, double[] distances)
			{
				// An empty axes array passes every check and is sent as an empty list "[]".
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if(distances == null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				// Each index gets its own @, so axes {0, 3} with distances {1.5, -2} become
				// MoveRapid([@0, @3], [1.5, -2]). The two arrays are never checked to be the same
				// length, so a mismatch only shows up on the controller.
				string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axes">Axes.</param>
			/// <param name="distances">The distances the axes should move (unit mnemonics).</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void MoveRapid(string[] axes, double[] distances)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if(distances == null)
				{
					throw new ArgumentNullException(nameof(distances));
				}
				// Names are joined as given, so {"X", "Y"} with {1, 2} becomes MoveRapid([X, Y],
				// [1, 2]).
				string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select(a => $"{a}"))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axis">Logical axis device identifier (DEVICE).</param>
			/// <param name="distance">The distance the axis should move (unit mnemonic).</param>
			/// <param name="speed">The speed the axis should move (unit mnemonic/s).</param>
			public void MoveRapid(int axis, double distance, double speed)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Speed comes last in the argument list; swapping it with distance would still
				// produce a valid-looking command.
				string command = FormattableString.Invariant($"MoveRapid(@{axis}, {distance:G17}, {speed:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axis">Axis.</param>
			/// <param name="distance">The distance the axis should move (unit mnemonic).</param>
			/// <param name="speed">The speed the axis should move (unit mnemonic/s).</param>
			public void MoveRapid(string axis, double distance, double speed)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"MoveRapid({axis}, {distance:G17}, {speed:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axes">Axis list (can be defined by device number, array or a combiantion of both).</param>
			/// <param name="distances">The distances the axes should move (unit mnemonics).</param>
			/// <param name="speeds">The speeds the axes should move (unit mnemonic/s).</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void MoveRapid(int[] axes, double[] distances, double[] speeds)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if(distances == null)
				{
					throw new ArgumentNullException(nameof(distances));
				}

				if(speeds == null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				// Three arrays are joined in parallel, and their lengths are not compared here.
				string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Moves the axis the specified distance.</summary>
			/// <param name="axes">Axes.</param>
			/// <param name="distances">The distances the axes should move (unit mnemonics).</param>
			/// <param name="speeds">The speeds the axes should move (unit mnemonic/s).</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void MoveRapid(string[] axes, double[] distances, double[] speeds)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if(distances == null)
				{
					throw new ArgumentNullException(nameof(distances));
				}

				if(speeds == null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}
				string command = FormattableString.Invariant($"MoveRapid([{string.Join(", ", axes.Select(a => $"{a}"))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset clear.</summary>
			/// <param name="axis">Axis.</param>
			public void PositionOffsetClear(int axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Only the axis is validated; there is no other input to check.
				string command = FormattableString.Invariant($"PositionOffsetClear(@{axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset clear.</summary>
			/// <param name="axis">Axis.</param>
			public void PositionOffsetClear(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"PositionOffsetClear({axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset clear.</summary>
			/// <param name="axes">Axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void PositionOffsetClear(int[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				// Like the other array overloads, this validates every index before it builds
				// anything, so a single bad index queues nothing.
				string command = FormattableString.Invariant($"PositionOffsetClear([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset clear.</summary>
			/// <param name="axes">Axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void PositionOffsetClear(string[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				string command = FormattableString.Invariant($"PositionOffsetClear([{string.Join(", ", axes.Select(a => $"{a}"))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset set.</summary>
			/// <param name="axis">Axis.</param>
			/// <param name="programPosition">The program position.</param>
			public void PositionOffsetSet(int axis, double programPosition)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The program position is written with G17 so the controller gets exactly the
				// double that was passed in.
				string command = FormattableString.Invariant($"PositionOffsetSet(@{axis}, {programPosition:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset set.</summary>
			/// <param name="axis">Axis.</param>
			/// <param name="programPosition">The program position.</param>
			public void PositionOffsetSet(string axis, double programPosition)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"PositionOffsetSet({axis}, {programPosition:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset set.</summary>
			/// <param name="axes">Axes.</param>
			/// <param name="programPositions">The program positions.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void PositionOffsetSet(int[] axes, double[] programPositions)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if(programPositions == null)
				{
					throw new ArgumentNullException(nameof(programPositions));
				}
				// Axes and program positions are matched by their place in the arrays; nothing
				// checks that the two counts agree.
				string command = FormattableString.Invariant($"PositionOffsetSet([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", programPositions.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Positions offset set.</summary>
			/// <param name="axes">Axes.</param>
			/// <param name="programPositions">The program positions.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void PositionOffsetSet(string[] axes, double[] programPositions)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if(programPositions == null)
				{
					throw new ArgumentNullException(nameof(programPositions));
				}
				string command = FormattableString.Invariant($"PositionOffsetSet([{string.Join(", ", axes.Select(a => $"{a}"))}], [{string.Join(", ", programPositions.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for in position.</summary>
			/// <param name="axis">Axis.</param>
			public void WaitForInPosition(int axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Validation and queuing follow the same order as the move commands, so an invalid
				// axis never leaves a wait in the queue.
				string command = FormattableString.Invariant($"WaitForInPosition(@{axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for in position.</summary>
			/// <param name="axis">Axis.</param>
			public void WaitForInPosition(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"WaitForInPosition({axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for in position.</summary>
			/// <param name="axes">Axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WaitForInPosition(int[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				string command = FormattableString.Invariant($"WaitForInPosition([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for in position.</summary>
			/// <param name="axes">Axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WaitForInPosition(string[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				string command = FormattableString.Invariant($"WaitForInPosition([{string.Join(", ", axes.Select(a => $"{a}"))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for motion done.</summary>
			/// <param name="axis">Axis.</param>
			public void WaitForMotionDone(int axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string command = FormattableString.Invariant($"WaitForMotionDone(@{axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for motion done.</summary>
			/// <param name="axis">Axis.</param>
			public void WaitForMotionDone(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"WaitForMotionDone({axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for motion done.</summary>
			/// <param name="axes">Axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WaitForMotionDone(int[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				// An empty array goes out as WaitForMotionDone([]); the client does not reject it.
				string command = FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Waits for motion done.</summary>
			/// <param name="axes">Axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WaitForMotionDone(string[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				string command = FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => $"{a}"))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures a work offset.</summary>
			/// <param name="offsetNumber">specifies which offset to configure.</param>
			/// <param name="axes">The axes associated with this work offset.</param>
			/// <param name="programPositions">The program positions to use for the offsets associated with the supplied axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WorkOffsetConfigureOffset(long offsetNumber, int[] axes, double[] programPositions)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if(programPositions == null)
				{
					throw new ArgumentNullException(nameof(programPositions));
				}
				// The offset number is printed with D as plain digits with no group separators, so
				// 12 goes out as 12. Its range is not checked here.
				string command = FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", programPositions.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures a work offset.</summary>
			/// <param name="offsetNumber">specifies which offset to configure.</param>
			/// <param name="axes">The axes associated with this work offset.</param>
			/// <param name="programPositions">The program positions to use for the offsets associated with the supplied axes.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WorkOffsetConfigureOffset(long offsetNumber, string[] axes, double[] programPositions)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if(programPositions == null)
				{
					throw new ArgumentNullException(nameof(programPositions));
				}
				string command = FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => $"{a}"))}], [{string.Join(", ", programPositions.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Disables the work offset(s).</summary>
			/// <param name="axes">The axes to disable work offsets.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WorkOffsetDisable(int[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				string command = FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Disables the work offset(s).</summary>
			/// <param name="axes">The axes to disable work offsets.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WorkOffsetDisable(string[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				string command = FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => $"{a}"))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Disables the work offset(s).</summary>
			public void WorkOffsetDisable()
			{
				// No input is used, so this is a constant string and Invariant formatting is not
				// needed.
				string command = $"WorkOffsetDisable()";
				this.commandExecuter.Execute(command);
			}

			/// <summary>Enables the work offset.</summary>
			/// <param name="offsetNumber">specifies which offset to configure.</param>
			public void WorkOffsetEnable(long offsetNumber)
			{
				// The offset number is the only argument and nothing checks it; range errors come
				// from the controller.
				string command = FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Enables the work offset.</summary>
			/// <param name="offsetNumber">specifies which offset to configure.</param>
			/// <param name="axes">The axes to enable this work offset.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WorkOffsetEnable(long offsetNumber, int[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(int axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				string command = FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Enables the work offset.</summary>
			/// <param name="offsetNumber">specifies which offset to configure.</param>
			/// <param name="axes">The axes to enable this work offset.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void WorkOffsetEnable(long offsetNumber, string[] axes)
			{
				if(axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach(string axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				string command = FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => $"{a}"))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Resets all work offset configurations..</summary>
			public void WorkOffsetResetConfiguration()
			{
				// This is a constant command that touches no axis, so there is nothing to
				// validate.
				string command = $"WorkOffsetResetConfiguration()";
				this.commandExecuter.Execute(command);
			}
		}
	}
}
