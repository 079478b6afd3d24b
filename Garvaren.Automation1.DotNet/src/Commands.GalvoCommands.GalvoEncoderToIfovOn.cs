using System;
using System.Linq;
using System.ComponentModel;

#pragma warning disable 219, 162, 618

namespace Garvaren.Automation1.DotNet
{
	public sealed partial class Commands : ICommandExecuter
	{
		/// <summary>
		/// Holds commands in the Galvo group
		/// </summary>
		public sealed partial class GalvoCommands
		{
			/// <summary>
			/// This command sets the scale factor that the encoder feedback value is multiplied by. Keep in mind that all commanded movements to the galvo after the original scaling is set must also be unscaled.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoEncoderScaleFactorSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="encoderScaleFactor">If the encoder measured 1.9 degrees and the original command was 2 degrees, the encoder scaling would be calculated by dividing the command amount by the encoder amount: 1.9/2. Using this command, the encoder feedback would be scaled to 2 degrees or the angle that was originally commanded.</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoEncoderScaleFactorSet(int axis, double encoderScaleFactor, string executionTaskName)
			{
				// Validation runs before the command text is built, so whatever it throws leaves
				// nothing sent to the controller. The integer form is written with an @ prefix, so
				// axis 3 appears as "@3" in the command.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// G17 writes seventeen significant digits, so the double read back from the text
				// is bit-for-bit the value passed in, where shorter formats can round. For
				// example, 0.1 is written as 0.10000000000000001. Magnitudes of 1e17 or more, or
				// below 1e-5, switch to exponent form, so 1e20 is written as 1E+20. Invariant
				// culture keeps the decimal separator a period whatever the thread's culture,
				// which matters because a comma already separates the arguments. NaN and the
				// infinities pass through unfiltered and are written as NaN, Infinity or
				// -Infinity.
				string commandString = FormattableString.Invariant($"GalvoEncoderScaleFactorSet(@{axis}, {encoderScaleFactor:G17})");
				// The task name goes to the executer as given. This method does no check of its
				// own on whether the name exists.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command sets the scale factor that the encoder feedback value is multiplied by. Keep in mind that all commanded movements to the galvo after the original scaling is set must also be unscaled.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoEncoderScaleFactorSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="encoderScaleFactor">If the encoder measured 1.9 degrees and the original command was 2 degrees, the encoder scaling would be calculated by dividing the command amount by the encoder amount: 1.9/2. Using this command, the encoder feedback would be scaled to 2 degrees or the angle that was originally commanded.</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoEncoderScaleFactorSet(string axis, double encoderScaleFactor, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name overloads insert the axis text exactly as given, with no @ prefix and
				// no quoting, so ValidateAxisName is the only check on what lands between the
				// parentheses. Example: axis "X" with factor 0.95 gives
				// "GalvoEncoderScaleFactorSet(X, 0.94999999999999996)".
				string commandString = FormattableString.Invariant($"GalvoEncoderScaleFactorSet({axis}, {encoderScaleFactor:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command sends 5V, 0V, or high-Z to the selected axis' laser connection.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoLaserOutput | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="laserState"> Type: GalvoLaser:::div table-container:::table| Name (value) | Description |:---|:---| | Off (0) | Sends 0V to the laser connection, which turns the laser off. | | On (1) | Sends 5V to the laser connection, which turns the laser on. | | HighZ (2) | Sends a high impedance to the laser. | ::::::</param>
			public void GalvoLaserOutput(int axis, GalvoLaser laserState)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// A cast such as (GalvoLaser)7 compiles, and without this check it would be
				// formatted as 7 and sent. IsDefined rejects any value that has no declared
				// member. This check runs after the axis check, so when both arguments are bad,
				// the axis error is the one reported.
				if (!Enum.IsDefined(typeof(GalvoLaser), laserState))
				{
					// The exception carries the parameter name, the raw integer and the enum type.
					// The caller can therefore see exactly which value was outside the declared
					// members.
					throw new InvalidEnumArgumentException(nameof(laserState), (int)laserState, typeof(GalvoLaser));
				}

				// The D format writes the enum's underlying number rather than its member name. So
				// the member listed as On (1) is sent as "GalvoLaserOutput(@0, 1)" for axis 0.
				// Renumbering the enum members would change the text sent for every caller.
				string commandString = FormattableString.Invariant($"GalvoLaserOutput(@{axis}, {laserState:D})");
				// With no task argument, the command goes to the executer's default task. The
				// index and name overloads below build the same text and only change where it is
				// queued.
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command sends 5V, 0V, or high-Z to the selected axis' laser connection.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoLaserOutput | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="laserState"> Type: GalvoLaser:::div table-container:::table| Name (value) | Description |:---|:---| | Off (0) | Sends 0V to the laser connection, which turns the laser off. | | On (1) | Sends 5V to the laser connection, which turns the laser on. | | HighZ (2) | Sends a high impedance to the laser. | ::::::</param>
			public void GalvoLaserOutput(string axis, GalvoLaser laserState)
			{
				// The laser state is validated the same way here; only the axis token differs from
				// the index overload.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(GalvoLaser), laserState))
				{
					throw new InvalidEnumArgumentException(nameof(laserState), (int)laserState, typeof(GalvoLaser));
				}

				// Example: axis "Y" with the member listed as HighZ (2) gives "GalvoLaserOutput(Y,
				// 2)".
				string commandString = FormattableString.Invariant($"GalvoLaserOutput({axis}, {laserState:D})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command sends 5V, 0V, or high-Z to the selected axis' laser connection.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoLaserOutput | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="laserState"> Type: GalvoLaser:::div table-container:::table| Name (value) | Description |:---|:---| | Off (0) | Sends 0V to the laser connection, which turns the laser off. | | On (1) | Sends 5V to the laser connection, which turns the laser on. | | HighZ (2) | Sends a high impedance to the laser. | ::::::</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoLaserOutput(int axis, GalvoLaser laserState, int executionTaskIndex)
			{
				// Same checks and text as the default-task overload. The task index is passed as
				// given, and this method applies no range check to it.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(GalvoLaser), laserState))
				{
					throw new InvalidEnumArgumentException(nameof(laserState), (int)laserState, typeof(GalvoLaser));
				}

				string commandString = FormattableString.Invariant($"GalvoLaserOutput(@{axis}, {laserState:D})");
				// The task index selects the queue; the command text itself carries no task
				// information, so the same string works with any task.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command sends 5V, 0V, or high-Z to the selected axis' laser connection.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoLaserOutput | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="laserState"> Type: GalvoLaser:::div table-container:::table| Name (value) | Description |:---|:---| | Off (0) | Sends 0V to the laser connection, which turns the laser off. | | On (1) | Sends 5V to the laser connection, which turns the laser on. | | HighZ (2) | Sends a high impedance to the laser. | ::::::</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoLaserOutput(string axis, GalvoLaser laserState, int executionTaskIndex)
			{
				// The name is validated before the enum, matching the order in the index
				// overloads.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(GalvoLaser), laserState))
				{
					throw new InvalidEnumArgumentException(nameof(laserState), (int)laserState, typeof(GalvoLaser));
				}

				string commandString = FormattableString.Invariant($"GalvoLaserOutput({axis}, {laserState:D})");
				// executionTaskIndex reaches the executer untouched.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command sends 5V, 0V, or high-Z to the selected axis' laser connection.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoLaserOutput | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="laserState"> Type: GalvoLaser:::div table-container:::table| Name (value) | Description |:---|:---| | Off (0) | Sends 0V to the laser connection, which turns the laser off. | | On (1) | Sends 5V to the laser connection, which turns the laser on. | | HighZ (2) | Sends a high impedance to the laser. | ::::::</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoLaserOutput(int axis, GalvoLaser laserState, string executionTaskName)
			{
				// Axis first, then enum, then send: every GalvoLaserOutput overload keeps this
				// order, so error precedence is the same whichever overload is used.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(GalvoLaser), laserState))
				{
					throw new InvalidEnumArgumentException(nameof(laserState), (int)laserState, typeof(GalvoLaser));
				}

				string commandString = FormattableString.Invariant($"GalvoLaserOutput(@{axis}, {laserState:D})");
				// The task name is forwarded without checks in this method.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command sends 5V, 0V, or high-Z to the selected axis' laser connection.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoLaserOutput | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="laserState"> Type: GalvoLaser:::div table-container:::table| Name (value) | Description |:---|:---| | Off (0) | Sends 0V to the laser connection, which turns the laser off. | | On (1) | Sends 5V to the laser connection, which turns the laser on. | | HighZ (2) | Sends a high impedance to the laser. | ::::::</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoLaserOutput(string axis, GalvoLaser laserState, string executionTaskName)
			{
				// Identical to the index overload apart from the raw axis name in place of @index.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(GalvoLaser), laserState))
				{
					throw new InvalidEnumArgumentException(nameof(laserState), (int)laserState, typeof(GalvoLaser));
				}

				string commandString = FormattableString.Invariant($"GalvoLaserOutput({axis}, {laserState:D})");
				// A null or unknown task name is not caught here; whatever happens is decided by
				// the executer.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command removes a mapping between two axes. The mapped axis can be mapped again.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoProjectionOff(int axis)
			{
				// Off sends only the axis; no mapping parameters accompany it.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Example: axis 2 gives "GalvoProjectionOff(@2)".
				string commandString = FormattableString.Invariant($"GalvoProjectionOff(@{axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command removes a mapping between two axes. The mapped axis can be mapped again.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoProjectionOff(string axis)
			{
				// The name is spliced in verbatim, so axis "X" gives "GalvoProjectionOff(X)".
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOff({axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command removes a mapping between two axes. The mapped axis can be mapped again.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoProjectionOff(int axis, int executionTaskIndex)
			{
				// Same text as the default-task overload; only the routing differs.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOff(@{axis})");
				// executionTaskIndex is passed through with no range check here.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command removes a mapping between two axes. The mapped axis can be mapped again.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoProjectionOff(string axis, int executionTaskIndex)
			{
				// Raw name in the text, chosen task index for routing.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOff({axis})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command removes a mapping between two axes. The mapped axis can be mapped again.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoProjectionOff(int axis, string executionTaskName)
			{
				// Validation precedes building the string, so an invalid axis never reaches the
				// executer.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOff(@{axis})");
				// The task name is forwarded as given.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command removes a mapping between two axes. The mapped axis can be mapped again.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoProjectionOff(string axis, string executionTaskName)
			{
				// Name-addressed axis, name-addressed task; neither goes through any further
				// transformation here.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOff({axis})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command creates a one-to-one mapping between two axes. This means the position of the mapped axis will match the position of the good axis. Features like Galvo Projection and Wobble rely on having valid maps between axes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoProjectionOn(int axis)
			{
				// On sends only the axis. The mapping coefficients are set separately through
				// GalvoProjectionSetCoefficients, which is a different command.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Example: axis 0 gives "GalvoProjectionOn(@0)".
				string commandString = FormattableString.Invariant($"GalvoProjectionOn(@{axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command creates a one-to-one mapping between two axes. This means the position of the mapped axis will match the position of the good axis. Features like Galvo Projection and Wobble rely on having valid maps between axes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoProjectionOn(string axis)
			{
				// Axis "X" gives "GalvoProjectionOn(X)", with no @ prefix.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOn({axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command creates a one-to-one mapping between two axes. This means the position of the mapped axis will match the position of the good axis. Features like Galvo Projection and Wobble rely on having valid maps between axes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoProjectionOn(int axis, int executionTaskIndex)
			{
				// The text matches the default-task overload; the index only chooses the queue.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOn(@{axis})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command creates a one-to-one mapping between two axes. This means the position of the mapped axis will match the position of the good axis. Features like Galvo Projection and Wobble rely on having valid maps between axes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoProjectionOn(string axis, int executionTaskIndex)
			{
				// Raw axis name, indexed task.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOn({axis})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command creates a one-to-one mapping between two axes. This means the position of the mapped axis will match the position of the good axis. Features like Galvo Projection and Wobble rely on having valid maps between axes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoProjectionOn(int axis, string executionTaskName)
			{
				// The axis is checked before formatting; the task name is not checked in this
				// method.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOn(@{axis})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command creates a one-to-one mapping between two axes. This means the position of the mapped axis will match the position of the good axis. Features like Galvo Projection and Wobble rely on having valid maps between axes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoProjectionOn(string axis, string executionTaskName)
			{
				// Both the axis name and the task name travel as strings; only the axis name is
				// validated here.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoProjectionOn({axis})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command sets the mapping/skew coefficients for use with this map or its inverse map (X will still map to X but X' will map differently).
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionSetCoefficients | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="coefficients">Coefficients for the "GalvoProjection" skew function (in an array of length 5 ordered by the x-axis coefficient, then the x'-axis coefficient, then the y-, y'-, and xy coefficients).
			/// 
			/// ``` typescript
			/// // Determined from two dimensional equations: 
			/// // X' = a0X + a1X' + pitch_cosine + wobble_parallel_correction
			/// // Y' = a2Y + a3Y' + yaw_cosine + wobble_perpendicular_correction
			/// // The first 4 coefficients are linear (they encode straightforward translation - yaw/pitch are specified elsewhere), and a4Xy encodes distortion of these linear assumptions (e.g. it is 0 is the field of view is flat through-out the measurable range).
			/// // For a one-dimensional equation:
			/// // X' = a0X + a1X' + cosine correction
			/// // Y' = a2Y + a3Y' + xx_correction
			/// [a0X, a1X', a2Y, a3Y', a4xY]
			///  
			/// ```
			/// </param>
			public void GalvoProjectionSetCoefficients(int axis, double [] coefficients)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Rejecting null here names coefficients in the exception. Without this check, the
				// Select in the string build would throw its own ArgumentNullException naming
				// "source". The null check runs after axis validation, so a bad axis is reported
				// first.
				if (null == coefficients)
				{
					throw new ArgumentNullException(nameof(coefficients));
				}

				// Each element gets its own FormattableString.Invariant call because the outer
				// Invariant only governs the holes of the outer string. The joined text arrives
				// already formatted, so a lambda using plain interpolation would follow the
				// thread's culture and could write 0,5 inside a list whose items are themselves
				// separated by commas. Example: axis 0 with coefficients {1, 0.5} gives
				// "GalvoProjectionSetCoefficients(@0, [1, 0.5])". An empty array gives "[]", and
				// the element count is sent exactly as passed in.
				string commandString = FormattableString.Invariant($"GalvoProjectionSetCoefficients(@{axis}, [{string.Join(", ", coefficients.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command sets the mapping/skew coefficients for use with this map or its inverse map (X will still map to X but X' will map differently).
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionSetCoefficients | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="coefficients">Coefficients for the "GalvoProjection" skew function (in an array of length 5 ordered by the x-axis coefficient, then the x'-axis coefficient, then the y-, y'-, and xy coefficients).
			/// 
			/// ``` typescript
			/// // Determined from two dimensional equations: 
			/// // X' = a0X + a1X' + pitch_cosine + wobble_parallel_correction
			/// // Y' = a2Y + a3Y' + yaw_cosine + wobble_perpendicular_correction
			/// // The first 4 coefficients are linear (they encode straightforward translation - yaw/pitch are specified elsewhere), and a4Xy encodes distortion of these linear assumptions (e.g. it is 0 is the field of view is flat through-out the measurable range).
			/// // For a one-dimensional equation:
			/// // X' = a0X + a1X' + cosine correction
			/// // Y' = a2Y + a3Y' + xx_correction
			/// [a0X, a1X', a2Y, a3Y', a4xY]
			///  
			/// ```
			/// </param>
			public void GalvoProjectionSetCoefficients(string axis, double [] coefficients)
			{
				// The name overload applies the same null rule, still after the axis check.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (null == coefficients)
				{
					throw new ArgumentNullException(nameof(coefficients));
				}

				// Same element formatting as the index overload. Axis "X" with {1, 0.5} gives
				// "GalvoProjectionSetCoefficients(X, [1, 0.5])".
				string commandString = FormattableString.Invariant($"GalvoProjectionSetCoefficients({axis}, [{string.Join(", ", coefficients.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command sets the mapping/skew coefficients for use with this map or its inverse map (X will still map to X but X' will map differently).
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionSetCoefficients | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="coefficients">Coefficients for the "GalvoProjection" skew function (in an array of length 5 ordered by the x-axis coefficient, then the x'-axis coefficient, then the y-, y'-, and xy coefficients).
			/// 
			/// ``` typescript
			/// // Determined from two dimensional equations: 
			/// // X' = a0X + a1X' + pitch_cosine + wobble_parallel_correction
			/// // Y' = a2Y + a3Y' + yaw_cosine + wobble_perpendicular_correction
			/// // The first 4 coefficients are linear (they encode straightforward translation - yaw/pitch are specified elsewhere), and a4Xy encodes distortion of these linear assumptions (e.g. it is 0 is the field of view is flat through-out the measurable range).
			/// // For a one-dimensional equation:
			/// // X' = a0X + a1X' + cosine correction
			/// // Y' = a2Y + a3Y' + xx_correction
			/// [a0X, a1X', a2Y, a3Y', a4xY]
			///  
			/// ```
			/// </param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoProjectionSetCoefficients(int axis, double [] coefficients, int executionTaskIndex)
			{
				// Axis validation, then the null check, then formatting; nothing is sent if either
				// check throws.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (null == coefficients)
				{
					throw new ArgumentNullException(nameof(coefficients));
				}

				// Each element is still formatted invariantly with G17, so a value such as 0.1
				// appears as 0.10000000000000001 inside the brackets.
				string commandString = FormattableString.Invariant($"GalvoProjectionSetCoefficients(@{axis}, [{string.Join(", ", coefficients.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				// The task index only chooses the queue; the text is the same as in the
				// default-task overload.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command sets the mapping/skew coefficients for use with this map or its inverse map (X will still map to X but X' will map differently).
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionSetCoefficients | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="coefficients">Coefficients for the "GalvoProjection" skew function (in an array of length 5 ordered by the x-axis coefficient, then the x'-axis coefficient, then the y-, y'-, and xy coefficients).
			/// 
			/// ``` typescript
			/// // Determined from two dimensional equations: 
			/// // X' = a0X + a1X' + pitch_cosine + wobble_parallel_correction
			/// // Y' = a2Y + a3Y' + yaw_cosine + wobble_perpendicular_correction
			/// // The first 4 coefficients are linear (they encode straightforward translation - yaw/pitch are specified elsewhere), and a4Xy encodes distortion of these linear assumptions (e.g. it is 0 is the field of view is flat through-out the measurable range).
			/// // For a one-dimensional equation:
			/// // X' = a0X + a1X' + cosine correction
			/// // Y' = a2Y + a3Y' + xx_correction
			/// [a0X, a1X', a2Y, a3Y', a4xY]
			///  
			/// ```
			/// </param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoProjectionSetCoefficients(string axis, double [] coefficients, int executionTaskIndex)
			{
				// The null rule and its position after axis validation match every other
				// coefficient overload.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (null == coefficients)
				{
					throw new ArgumentNullException(nameof(coefficients));
				}

				// The array is read once, during the Join, so later changes by the caller do not
				// affect the text already built.
				string commandString = FormattableString.Invariant($"GalvoProjectionSetCoefficients({axis}, [{string.Join(", ", coefficients.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command sets the mapping/skew coefficients for use with this map or its inverse map (X will still map to X but X' will map differently).
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionSetCoefficients | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="coefficients">Coefficients for the "GalvoProjection" skew function (in an array of length 5 ordered by the x-axis coefficient, then the x'-axis coefficient, then the y-, y'-, and xy coefficients).
			/// 
			/// ``` typescript
			/// // Determined from two dimensional equations: 
			/// // X' = a0X + a1X' + pitch_cosine + wobble_parallel_correction
			/// // Y' = a2Y + a3Y' + yaw_cosine + wobble_perpendicular_correction
			/// // The first 4 coefficients are linear (they encode straightforward translation - yaw/pitch are specified elsewhere), and a4Xy encodes distortion of these linear assumptions (e.g. it is 0 is the field of view is flat through-out the measurable range).
			/// // For a one-dimensional equation:
			/// // X' = a0X + a1X' + cosine correction
			/// // Y' = a2Y + a3Y' + xx_correction
			/// [a0X, a1X', a2Y, a3Y', a4xY]
			///  
			/// ```
			/// </param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoProjectionSetCoefficients(int axis, double [] coefficients, string executionTaskName)
			{
				// Same checks as the other coefficient overloads; the task name itself is not
				// validated here.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (null == coefficients)
				{
					throw new ArgumentNullException(nameof(coefficients));
				}

				// Element order is preserved, so position in the array is position in the sent
				// list.
				string commandString = FormattableString.Invariant($"GalvoProjectionSetCoefficients(@{axis}, [{string.Join(", ", coefficients.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command sets the mapping/skew coefficients for use with this map or its inverse map (X will still map to X but X' will map differently).
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoProjectionSetCoefficients | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="coefficients">Coefficients for the "GalvoProjection" skew function (in an array of length 5 ordered by the x-axis coefficient, then the x'-axis coefficient, then the y-, y'-, and xy coefficients).
			/// 
			/// ``` typescript
			/// // Determined from two dimensional equations: 
			/// // X' = a0X + a1X' + pitch_cosine + wobble_parallel_correction
			/// // Y' = a2Y + a3Y' + yaw_cosine + wobble_perpendicular_correction
			/// // The first 4 coefficients are linear (they encode straightforward translation - yaw/pitch are specified elsewhere), and a4Xy encodes distortion of these linear assumptions (e.g. it is 0 is the field of view is flat through-out the measurable range).
			/// // For a one-dimensional equation:
			/// // X' = a0X + a1X' + cosine correction
			/// // Y' = a2Y + a3Y' + xx_correction
			/// [a0X, a1X', a2Y, a3Y', a4xY]
			///  
			/// ```
			/// </param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoProjectionSetCoefficients(string axis, double [] coefficients, string executionTaskName)
			{
				// Raw axis name, then the null check.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (null == coefficients)
				{
					throw new ArgumentNullException(nameof(coefficients));
				}

				// Axis "X" with an empty array gives "GalvoProjectionSetCoefficients(X, [])".
				string commandString = FormattableString.Invariant($"GalvoProjectionSetCoefficients({axis}, [{string.Join(", ", coefficients.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command sets the galvo's rotation in degrees.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoRotationSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="angle">The galvo's rotation in degrees.</param>
			public void GalvoRotationSet(int axis, double angle)
			{
				// The angle is not normalised or range-checked, so 370 or -10 is sent as written.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Example: axis 0 with angle 45 gives "GalvoRotationSet(@0, 45)"; a whole-number
				// double prints without a decimal point under G17.
				string commandString = FormattableString.Invariant($"GalvoRotationSet(@{axis}, {angle:G17})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command sets the galvo's rotation in degrees.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoRotationSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="angle">The galvo's rotation in degrees.</param>
			public void GalvoRotationSet(string axis, double angle)
			{
				// The raw name goes into the text, so axis "X" with 45 gives "GalvoRotationSet(X,
				// 45)".
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoRotationSet({axis}, {angle:G17})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command sets the galvo's rotation in degrees.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoRotationSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="angle">The galvo's rotation in degrees.</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoRotationSet(int axis, double angle, int executionTaskIndex)
			{
				// Same text as the default-task overload; the index only routes it.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoRotationSet(@{axis}, {angle:G17})");
				// executionTaskIndex is forwarded without a range check in this method.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command sets the galvo's rotation in degrees.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoRotationSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="angle">The galvo's rotation in degrees.</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoRotationSet(string axis, double angle, int executionTaskIndex)
			{
				// Name-addressed axis, indexed task.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoRotationSet({axis}, {angle:G17})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command sets the galvo's rotation in degrees.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoRotationSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="angle">The galvo's rotation in degrees.</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoRotationSet(int axis, double angle, string executionTaskName)
			{
				// The angle uses the same invariant G17 formatting as every other double in this
				// class.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoRotationSet(@{axis}, {angle:G17})");
				// The task name is forwarded as given.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command sets the galvo's rotation in degrees.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoRotationSet | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="angle">The galvo's rotation in degrees.</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoRotationSet(string axis, double angle, string executionTaskName)
			{
				// Axis name and task name both pass through as strings; only the axis is validated
				// here.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoRotationSet({axis}, {angle:G17})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command turns off existing wobble control.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoWobbleOff(int axis)
			{
				// Off carries only the axis; the wobble configuration set earlier is not part of
				// this command.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Example: axis 1 gives "GalvoWobbleOff(@1)".
				string commandString = FormattableString.Invariant($"GalvoWobbleOff(@{axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command turns off existing wobble control.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoWobbleOff(string axis)
			{
				// Axis "X" gives "GalvoWobbleOff(X)".
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOff({axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command turns off existing wobble control.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoWobbleOff(int axis, int executionTaskIndex)
			{
				// Same text as the default-task overload.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOff(@{axis})");
				// executionTaskIndex reaches the executer unchecked.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command turns off existing wobble control.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoWobbleOff(string axis, int executionTaskIndex)
			{
				// Raw name, indexed task.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOff({axis})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command turns off existing wobble control.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoWobbleOff(int axis, string executionTaskName)
			{
				// The axis check comes before the string is built.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOff(@{axis})");
				// The task name is forwarded as given.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command turns off existing wobble control.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOff | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoWobbleOff(string axis, string executionTaskName)
			{
				// Only the axis name is validated; the task name is not.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOff({axis})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command activates wobble control to dynamically control the projection error caused by the galvo servo angle.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoWobbleOn(int axis)
			{
				// On carries only the axis. Amplitudes, frequency, mode and type come from
				// GalvoWobbleSetConfiguration, which is a separate command.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Example: axis 1 gives "GalvoWobbleOn(@1)".
				string commandString = FormattableString.Invariant($"GalvoWobbleOn(@{axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command activates wobble control to dynamically control the projection error caused by the galvo servo angle.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			public void GalvoWobbleOn(string axis)
			{
				// Axis "X" gives "GalvoWobbleOn(X)".
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOn({axis})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command activates wobble control to dynamically control the projection error caused by the galvo servo angle.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoWobbleOn(int axis, int executionTaskIndex)
			{
				// Same text as the default-task overload; only the routing differs.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOn(@{axis})");
				// executionTaskIndex is passed through with no range check here.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command activates wobble control to dynamically control the projection error caused by the galvo servo angle.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoWobbleOn(string axis, int executionTaskIndex)
			{
				// Raw axis name, indexed task.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOn({axis})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command activates wobble control to dynamically control the projection error caused by the galvo servo angle.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoWobbleOn(int axis, string executionTaskName)
			{
				// The axis is validated before formatting.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOn(@{axis})");
				// The task name is forwarded as given.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command activates wobble control to dynamically control the projection error caused by the galvo servo angle.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleOn | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoWobbleOn(string axis, string executionTaskName)
			{
				// Only the axis name is checked in this method.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandString = FormattableString.Invariant($"GalvoWobbleOn({axis})");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command defines the Galvo's wobble attributes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleSetConfiguration | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="amplitudeParallel">The correction signal's maximum displacement in the parallel direction.</param>
			/// <param name="amplitudePerpendicular">The correction signal's maximum displacement in the perpendicular direction.</param>
			/// <param name="frequency">The correction signal's repetitions per second.</param>
			/// <param name="wobbleMode"> Type: GalvoWobbleMode:::div table-container:::table| Name (value) | Description | |:---|:---| | Positional (0) | Returns the error fluctuation, positively and negatively, about the position command. | | Absolute (1) | Only returns a positive error fluctuation (absolute value) about the position command. | ::::::</param>
			/// <param name="wobbleType"> Type: GalvoWobbleType:::div table-container:::table| Name (value) | Description | |:---|:---| | Sine (0) | Generates a smooth horizontal movement that follows the path of a circle. |::::::</param>
			public void GalvoWobbleSetConfiguration(int axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Both enums are checked before anything is formatted, with mode checked first. A
				// call with both values undefined reports wobbleMode.
				if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleMode), (int)wobbleMode, typeof(GalvoWobbleMode));
				}

				if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleType), (int)wobbleType, typeof(GalvoWobbleType));
				}

				// The command text is positional, so the argument order must stay as written:
				// axis, parallel amplitude, perpendicular amplitude, frequency, mode, type.
				// Example: axis 1, amplitudes 0.5 and 0.25, frequency 100, mode Positional (0),
				// type Sine (0) gives "GalvoWobbleSetConfiguration(@1, 0.5, 0.25, 100, 0, 0)". The
				// amplitudes and frequency are not range-checked here, so zero or negative values
				// go through as given.
				string commandString = FormattableString.Invariant($"GalvoWobbleSetConfiguration(@{axis}, {amplitudeParallel:G17}, {amplitudePerpendicular:G17}, {frequency:G17}, {wobbleMode:D}, {wobbleType:D})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command defines the Galvo's wobble attributes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleSetConfiguration | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="amplitudeParallel">The correction signal's maximum displacement in the parallel direction.</param>
			/// <param name="amplitudePerpendicular">The correction signal's maximum displacement in the perpendicular direction.</param>
			/// <param name="frequency">The correction signal's repetitions per second.</param>
			/// <param name="wobbleMode"> Type: GalvoWobbleMode:::div table-container:::table| Name (value) | Description | |:---|:---| | Positional (0) | Returns the error fluctuation, positively and negatively, about the position command. | | Absolute (1) | Only returns a positive error fluctuation (absolute value) about the position command. | ::::::</param>
			/// <param name="wobbleType"> Type: GalvoWobbleType:::div table-container:::table| Name (value) | Description | |:---|:---| | Sine (0) | Generates a smooth horizontal movement that follows the path of a circle. |::::::</param>
			public void GalvoWobbleSetConfiguration(string axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType)
			{
				// The name overload applies the same order: axis, then mode, then type.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleMode), (int)wobbleMode, typeof(GalvoWobbleMode));
				}

				if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleType), (int)wobbleType, typeof(GalvoWobbleType));
				}

				// Axis "X" with amplitudes 0.5 and 0.25, frequency 100, and both enums at 0 gives
				// "GalvoWobbleSetConfiguration(X, 0.5, 0.25, 100, 0, 0)".
				string commandString = FormattableString.Invariant($"GalvoWobbleSetConfiguration({axis}, {amplitudeParallel:G17}, {amplitudePerpendicular:G17}, {frequency:G17}, {wobbleMode:D}, {wobbleType:D})");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command defines the Galvo's wobble attributes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleSetConfiguration | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="amplitudeParallel">The correction signal's maximum displacement in the parallel direction.</param>
			/// <param name="amplitudePerpendicular">The correction signal's maximum displacement in the perpendicular direction.</param>
			/// <param name="frequency">The correction signal's repetitions per second.</param>
			/// <param name="wobbleMode"> Type: GalvoWobbleMode:::div table-container:::table| Name (value) | Description | |:---|:---| | Positional (0) | Returns the error fluctuation, positively and negatively, about the position command. | | Absolute (1) | Only returns a positive error fluctuation (absolute value) about the position command. | ::::::</param>
			/// <param name="wobbleType"> Type: GalvoWobbleType:::div table-container:::table| Name (value) | Description | |:---|:---| | Sine (0) | Generates a smooth horizontal movement that follows the path of a circle. |::::::</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoWobbleSetConfiguration(int axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType, int executionTaskIndex)
			{
				// The checks match the default-task overload, so the same inputs fail the same way
				// whichever overload is chosen.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleMode), (int)wobbleMode, typeof(GalvoWobbleMode));
				}

				if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleType), (int)wobbleType, typeof(GalvoWobbleType));
				}

				// The text is identical to the default-task overload; the index only picks the
				// queue.
				string commandString = FormattableString.Invariant($"GalvoWobbleSetConfiguration(@{axis}, {amplitudeParallel:G17}, {amplitudePerpendicular:G17}, {frequency:G17}, {wobbleMode:D}, {wobbleType:D})");
				// executionTaskIndex is not range-checked in this method.
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command defines the Galvo's wobble attributes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleSetConfiguration | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="amplitudeParallel">The correction signal's maximum displacement in the parallel direction.</param>
			/// <param name="amplitudePerpendicular">The correction signal's maximum displacement in the perpendicular direction.</param>
			/// <param name="frequency">The correction signal's repetitions per second.</param>
			/// <param name="wobbleMode"> Type: GalvoWobbleMode:::div table-container:::table| Name (value) | Description | |:---|:---| | Positional (0) | Returns the error fluctuation, positively and negatively, about the position command. | | Absolute (1) | Only returns a positive error fluctuation (absolute value) about the position command. | ::::::</param>
			/// <param name="wobbleType"> Type: GalvoWobbleType:::div table-container:::table| Name (value) | Description | |:---|:---| | Sine (0) | Generates a smooth horizontal movement that follows the path of a circle. |::::::</param>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void GalvoWobbleSetConfiguration(string axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType, int executionTaskIndex)
			{
				// Raw axis name, with the same enum checks.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleMode), (int)wobbleMode, typeof(GalvoWobbleMode));
				}

				if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleType), (int)wobbleType, typeof(GalvoWobbleType));
				}

				// The doubles use G17 and the enums use D, so the text stays culture-independent
				// and purely numeric.
				string commandString = FormattableString.Invariant($"GalvoWobbleSetConfiguration({axis}, {amplitudeParallel:G17}, {amplitudePerpendicular:G17}, {frequency:G17}, {wobbleMode:D}, {wobbleType:D})");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command defines the Galvo's wobble attributes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleSetConfiguration | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="amplitudeParallel">The correction signal's maximum displacement in the parallel direction.</param>
			/// <param name="amplitudePerpendicular">The correction signal's maximum displacement in the perpendicular direction.</param>
			/// <param name="frequency">The correction signal's repetitions per second.</param>
			/// <param name="wobbleMode"> Type: GalvoWobbleMode:::div table-container:::table| Name (value) | Description | |:---|:---| | Positional (0) | Returns the error fluctuation, positively and negatively, about the position command. | | Absolute (1) | Only returns a positive error fluctuation (absolute value) about the position command. | ::::::</param>
			/// <param name="wobbleType"> Type: GalvoWobbleType:::div table-container:::table| Name (value) | Description | |:---|:---| | Sine (0) | Generates a smooth horizontal movement that follows the path of a circle. |::::::</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoWobbleSetConfiguration(int axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType, string executionTaskName)
			{
				// Same validation order as the other wobble overloads.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleMode), (int)wobbleMode, typeof(GalvoWobbleMode));
				}

				if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleType), (int)wobbleType, typeof(GalvoWobbleType));
				}

				// The argument order must stay aligned with the other wobble overloads, since the
				// text is positional.
				string commandString = FormattableString.Invariant($"GalvoWobbleSetConfiguration(@{axis}, {amplitudeParallel:G17}, {amplitudePerpendicular:G17}, {frequency:G17}, {wobbleMode:D}, {wobbleType:D})");
				// The task name is forwarded as given.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command defines the Galvo's wobble attributes.
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | GalvoWobbleSetConfiguration | void |
			///  :::
			/// </summary>
			/// <param name="axis">The selected axis (zero-based index).</param>
			/// <param name="amplitudeParallel">The correction signal's maximum displacement in the parallel direction.</param>
			/// <param name="amplitudePerpendicular">The correction signal's maximum displacement in the perpendicular direction.</param>
			/// <param name="frequency">The correction signal's repetitions per second.</param>
			/// <param name="wobbleMode"> Type: GalvoWobbleMode:::div table-container:::table| Name (value) | Description | |:---|:---| | Positional (0) | Returns the error fluctuation, positively and negatively, about the position command. | | Absolute (1) | Only returns a positive error fluctuation (absolute value) about the position command. | ::::::</param>
			/// <param name="wobbleType"> Type: GalvoWobbleType:::div table-container:::table| Name (value) | Description | |:---|:---| | Sine (0) | Generates a smooth horizontal movement that follows the path of a circle. |::::::</param>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void GalvoWobbleSetConfiguration(string axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType, string executionTaskName)
			{
				// Axis name first, then both enum checks, before anything is formatted.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleMode), (int)wobbleMode, typeof(GalvoWobbleMode));
				}

				if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType))
				{
					throw new InvalidEnumArgumentException(nameof(wobbleType), (int)wobbleType, typeof(GalvoWobbleType));
				}

				string commandString = FormattableString.Invariant($"GalvoWobbleSetConfiguration({axis}, {amplitudeParallel:G17}, {amplitudePerpendicular:G17}, {frequency:G17}, {wobbleMode:D}, {wobbleType:D})");
				// Neither the axis text nor the task name is altered on the way to the executer.
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command turns off Intelligent FOV. <span style='color:red'>This command is obsolete and no longer provides any feature.</span>
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | IfovOff | void |
			///  :::
			/// </summary>
			public void IfovOff()
			{
				// The interpolated string has no holes, so Invariant simply returns the literal.
				// This command takes no axis and performs no validation before sending.
				string commandString = FormattableString.Invariant($"IfovOff()");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command turns off Intelligent FOV. <span style='color:red'>This command is obsolete and no longer provides any feature.</span>
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | IfovOff | void |
			///  :::
			/// </summary>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void IfovOff(int executionTaskIndex)
			{
				// There are no arguments to validate; the index only routes the fixed text.
				string commandString = FormattableString.Invariant($"IfovOff()");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command turns off Intelligent FOV. <span style='color:red'>This command is obsolete and no longer provides any feature.</span>
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | IfovOff | void |
			///  :::
			/// </summary>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void IfovOff(string executionTaskName)
			{
				// The fixed text goes to the named task, and the name is not checked here.
				string commandString = FormattableString.Invariant($"IfovOff()");
				commandExecuter.Execute(commandString, executionTaskName);
			}
			
			/// <summary>
			/// This command turns on Intelligent FOV. <span style='color:red'>This command is obsolete and no longer provides any feature.</span>
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | IfovOn | void |
			///  :::
			/// </summary>
			public void IfovOn()
			{
				// This is a literal command with no holes, sent to the default task without
				// validation.
				string commandString = FormattableString.Invariant($"IfovOn()");
				commandExecuter.Execute(commandString);
			}
			
			/// <summary>
			/// This command turns on Intelligent FOV. <span style='color:red'>This command is obsolete and no longer provides any feature.</span>
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | IfovOn | void |
			///  :::
			/// </summary>
			/// <param name="executionTaskIndex">New command will be added to the execution queue identified by the execution task index parameter. The value must be between zero and the execution count setting.</param>
			public void IfovOn(int executionTaskIndex)
			{
				// The index only selects the queue for the fixed text.
				string commandString = FormattableString.Invariant($"IfovOn()");
				commandExecuter.Execute(commandString, executionTaskIndex);
			}
			
			/// <summary>
			/// This command turns on Intelligent FOV. <span style='color:red'>This command is obsolete and no longer provides any feature.</span>
			///  :::primary-table command
			///  | Group | Command Name | Return Value |
			///  |-------|--------------|--------------|
			///  | Galvo | IfovOn | void |
			///  :::
			/// </summary>
			/// <param name="executionTaskName">New command will be added to the execution queue identified by the execution task name parameter. To determine the tasks available, view the Machine Setup tab. If the set of controller commands are not all to be sent to the same execution queue, the lockWith parameter can be used to ensure that two or more must be sent to the same execution queue.</param>
			public void IfovOn(string executionTaskName)
			{
				// The fixed text goes to the named task as given.
				string commandString = FormattableString.Invariant($"IfovOn()");
				commandExecuter.Execute(commandString, executionTaskName);
			}
		}
	}
}
