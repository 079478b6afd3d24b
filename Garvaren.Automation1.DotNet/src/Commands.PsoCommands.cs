using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Garvaren.Automation1.DotNet {
	public sealed partial class Commands : ICommandExecuter {
		/// <summary>
		/// PSO
		/// </summary>
		public sealed partial class PsoCommands {
			/// <summary>
			/// @cmd[PsoWaveformConfigureMode]{@p[axis]} Configures the waveform mode for the provided axis based on the @type[PsoWaveformMode] provided.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform mode</param>
			/// <param name="waveformMode">PSO Waveform Mode</param>
			public void PsoWaveformConfigureMode(int axis, PsoWaveformMode waveformMode) {
				// The axis index is checked against the axis set before any text is built. A
				// rejected index throws, and no command reaches the executer.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Enum.IsDefined rejects any value that is not a declared member, such as an
				// integer cast to PsoWaveformMode that matches no member. The enum type alone does
				// not stop such casts. The check runs before the command is built, so an invalid
				// mode throws and nothing is sent.
				if (!System.Enum.IsDefined(typeof(PsoWaveformMode), waveformMode)) {
					// The cast to long makes the message show the number even though the value has
					// no member name. The unchecked keyword keeps the cast from throwing if the
					// build turns on overflow checking.
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waveformMode), unchecked((long)waveformMode), typeof(PsoWaveformMode)));
				}

				// The "@" prefix marks the argument as an axis index, and the D format writes the
				// enum as its integer value rather than its member name. For example, axis 2 with
				// a mode whose value is 1 gives "PsoWaveformConfigureMode(@2, 1)".
				// FormattableString.Invariant formats with the invariant culture, so the text
				// never depends on the calling thread's culture.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigureMode(@{0}, {1:D})", axis, waveformMode));
				// This overload runs the command on the default task. The index and name overloads
				// differ only in this call.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigureMode]{@p[axis]} Configures the waveform mode for the provided axis based on the @type[PsoWaveformMode] provided.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform mode</param>
			/// <param name="waveformMode">PSO Waveform Mode</param>
			public void PsoWaveformConfigureMode(string axis, PsoWaveformMode waveformMode) {
				// Name overloads use ValidateAxisName instead of the index check. This check must
				// stay ahead of building the text, because the name is pasted into the command
				// unchanged.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// This is the same member check as the index overloads, run after the axis-name
				// check. An invalid axis name therefore throws before the mode is looked at.
				if (!System.Enum.IsDefined(typeof(PsoWaveformMode), waveformMode)) {
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waveformMode), unchecked((long)waveformMode), typeof(PsoWaveformMode)));
				}

				// This overload has no "@" prefix because the axis name is written exactly as
				// given. Axis "X" with a mode whose value is 1 gives "PsoWaveformConfigureMode(X,
				// 1)". The index overloads add the prefix and the name overloads omit it, which is
				// how the command tells an index from a name.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigureMode({0}, {1:D})", axis, waveformMode));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigureMode]{@p[axis]} Configures the waveform mode for the provided axis based on the @type[PsoWaveformMode] provided.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform mode</param>
			/// <param name="waveformMode">PSO Waveform Mode</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigureMode(int axis, PsoWaveformMode waveformMode, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// This is the same member check as the other overloads. The task index plays no
				// part in validation.
				if (!System.Enum.IsDefined(typeof(PsoWaveformMode), waveformMode)) {
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waveformMode), unchecked((long)waveformMode), typeof(PsoWaveformMode)));
				}

				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigureMode(@{0}, {1:D})", axis, waveformMode));
				// The task index is handed straight to the executer, and this method does not
				// check it.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigureMode]{@p[axis]} Configures the waveform mode for the provided axis based on the @type[PsoWaveformMode] provided.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform mode</param>
			/// <param name="waveformMode">PSO Waveform Mode</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigureMode(string axis, PsoWaveformMode waveformMode, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!System.Enum.IsDefined(typeof(PsoWaveformMode), waveformMode)) {
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waveformMode), unchecked((long)waveformMode), typeof(PsoWaveformMode)));
				}

				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigureMode({0}, {1:D})", axis, waveformMode));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigureMode]{@p[axis]} Configures the waveform mode for the provided axis based on the @type[PsoWaveformMode] provided.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform mode</param>
			/// <param name="waveformMode">PSO Waveform Mode</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigureMode(int axis, PsoWaveformMode waveformMode, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// This is the same member check as the other overloads. The task name plays no
				// part in validation.
				if (!System.Enum.IsDefined(typeof(PsoWaveformMode), waveformMode)) {
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waveformMode), unchecked((long)waveformMode), typeof(PsoWaveformMode)));
				}

				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigureMode(@{0}, {1:D})", axis, waveformMode));
				// The task name is handed straight to the executer, and this method does not check
				// it.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigureMode]{@p[axis]} Configures the waveform mode for the provided axis based on the @type[PsoWaveformMode] provided.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform mode</param>
			/// <param name="waveformMode">PSO Waveform Mode</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigureMode(string axis, PsoWaveformMode waveformMode, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!System.Enum.IsDefined(typeof(PsoWaveformMode), waveformMode)) {
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waveformMode), unchecked((long)waveformMode), typeof(PsoWaveformMode)));
				}

				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigureMode({0}, {1:D})", axis, waveformMode));
				// The axis name and the task name are both passed through as given. Only the axis
				// name is validated here.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayCounts]{@p[axis]} Configures pulses using array to define point counts.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			public void PsoWaveformConfigurePulseArrayCounts(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Only the axis is validated. The address, point count and repeat value are sent
				// as given, with no range or sign check. For example, axis 1, address 1024, 100
				// points and repeat 1 give "PsoWaveformConfigurePulseArrayCounts(@1, 1024, 100,
				// 1)". The D format on a long writes plain digits, with a leading "-" for
				// negatives and no group separators.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayCounts(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayCounts]{@p[axis]} Configures pulses using array to define point counts.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			public void PsoWaveformConfigurePulseArrayCounts(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name goes in verbatim without "@", so axis "X" with the same values gives
				// "PsoWaveformConfigurePulseArrayCounts(X, 1024, 100, 1)". enableRepeat is a long,
				// not a bool, so callers pass an integer and it is written as that number.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayCounts({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayCounts]{@p[axis]} Configures pulses using array to define point counts.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayCounts(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex) {
				// The axis index is validated first, so a bad index throws before the task index
				// is used.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayCounts(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				// The command text is identical to the default-task overload; only the target task
				// differs.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayCounts]{@p[axis]} Configures pulses using array to define point counts.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayCounts(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex) {
				// The name is checked before it is inserted verbatim into the command text.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayCounts({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayCounts]{@p[axis]} Configures pulses using array to define point counts.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayCounts(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The "@" marks an index. Dropping it would make the number read as an axis name.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayCounts(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayCounts]{@p[axis]} Configures pulses using array to define point counts.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayCounts(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The text has no "@" because the axis is given by name.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayCounts({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayOnTimes]{@p[axis]} Configures pulses using arrays to define ON times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			public void PsoWaveformConfigurePulseArrayOnTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 0, address 2048, 50 points and repeat 0 give
				// "PsoWaveformConfigurePulseArrayOnTimes(@0, 2048, 50, 0)". The values are not
				// range-checked here.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayOnTimes(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayOnTimes]{@p[axis]} Configures pulses using arrays to define ON times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			public void PsoWaveformConfigurePulseArrayOnTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". The other arguments are written as plain
				// invariant integers.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayOnTimes({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayOnTimes]{@p[axis]} Configures pulses using arrays to define ON times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayOnTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The text is built the same way as the default-task overload, and only the
				// executing task differs.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayOnTimes(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayOnTimes]{@p[axis]} Configures pulses using arrays to define ON times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayOnTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayOnTimes({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayOnTimes]{@p[axis]} Configures pulses using arrays to define ON times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayOnTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@", and the numbers are written as plain integers.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayOnTimes(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayOnTimes]{@p[axis]} Configures pulses using arrays to define ON times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayOnTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayOnTimes({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayTotalTimes]{@p[axis]} Configures pulses using an arrays to define totalpulse times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 3, address 4096, 10 points and repeat 1 give
				// "PsoWaveformConfigurePulseArrayTotalTimes(@3, 4096, 10, 1)". The values are not
				// range-checked here.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayTotalTimes(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayTotalTimes]{@p[axis]} Configures pulses using an arrays to define totalpulse times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". The other arguments are written as plain
				// invariant integers.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayTotalTimes({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayTotalTimes]{@p[axis]} Configures pulses using an arrays to define totalpulse times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The text is built the same way as the default-task overload, and only the
				// executing task differs.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayTotalTimes(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayTotalTimes]{@p[axis]} Configures pulses using an arrays to define totalpulse times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayTotalTimes({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayTotalTimes]{@p[axis]} Configures pulses using an arrays to define totalpulse times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@", and the numbers are written as plain integers.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayTotalTimes(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseArrayTotalTimes]{@p[axis]} Configures pulses using an arrays to define totalpulse times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">True - enables array repetition, False - disables array repetition.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseArrayTotalTimes({0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseEventQueue]{@p[axis]} Defines the event pulse queue size to prevent underruns.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="maxQueuedEvents">Number of pulses to queue.</param>
			public void PsoWaveformConfigurePulseEventQueue(int axis, long maxQueuedEvents) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The queue size is written as a plain integer. Zero and negative values are not
				// rejected here and are passed on as they are.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseEventQueue(@{0}, {1:D})", axis, maxQueuedEvents));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseEventQueue]{@p[axis]} Defines the event pulse queue size to prevent underruns.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="maxQueuedEvents">Number of pulses to queue.</param>
			public void PsoWaveformConfigurePulseEventQueue(string axis, long maxQueuedEvents) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". For example, axis "X" with a queue of 8 gives
				// "PsoWaveformConfigurePulseEventQueue(X, 8)".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseEventQueue({0}, {1:D})", axis, maxQueuedEvents));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseEventQueue]{@p[axis]} Defines the event pulse queue size to prevent underruns.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="maxQueuedEvents">Number of pulses to queue.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseEventQueue(int axis, long maxQueuedEvents, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The queue size is written as a plain integer and
				// is not checked.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseEventQueue(@{0}, {1:D})", axis, maxQueuedEvents));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseEventQueue]{@p[axis]} Defines the event pulse queue size to prevent underruns.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="maxQueuedEvents">Number of pulses to queue.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseEventQueue(string axis, long maxQueuedEvents, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseEventQueue({0}, {1:D})", axis, maxQueuedEvents));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseEventQueue]{@p[axis]} Defines the event pulse queue size to prevent underruns.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="maxQueuedEvents">Number of pulses to queue.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseEventQueue(int axis, long maxQueuedEvents, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The queue size is written as a plain integer and
				// is not checked.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseEventQueue(@{0}, {1:D})", axis, maxQueuedEvents));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseEventQueue]{@p[axis]} Defines the event pulse queue size to prevent underruns.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="maxQueuedEvents">Number of pulses to queue.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseEventQueue(string axis, long maxQueuedEvents, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseEventQueue({0}, {1:D})", axis, maxQueuedEvents));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedCount]{@p[axis]} Configures pulses with a fixed count value. This parameter only applies to PwmFixedFrequency and PwmFixedPeriod modes.
			/// </summary>
			/// <param name="axis">Axis on which to enableonboard waveform output</param>
			/// <param name="pulseCount">Number of pulses to generate.</param>
			public void PsoWaveformConfigurePulseFixedCount(int axis, long pulseCount) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The summary says the fixed count only applies to PwmFixedFrequency and
				// PwmFixedPeriod. This method does not check the current mode and sends the count
				// whatever mode is set.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedCount(@{0}, {1:D})", axis, pulseCount));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedCount]{@p[axis]} Configures pulses with a fixed count value. This parameter only applies to PwmFixedFrequency and PwmFixedPeriod modes.
			/// </summary>
			/// <param name="axis">Axis on which to enableonboard waveform output</param>
			/// <param name="pulseCount">Number of pulses to generate.</param>
			public void PsoWaveformConfigurePulseFixedCount(string axis, long pulseCount) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". For example, axis "X" with 5 pulses gives
				// "PsoWaveformConfigurePulseFixedCount(X, 5)".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedCount({0}, {1:D})", axis, pulseCount));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedCount]{@p[axis]} Configures pulses with a fixed count value. This parameter only applies to PwmFixedFrequency and PwmFixedPeriod modes.
			/// </summary>
			/// <param name="axis">Axis on which to enableonboard waveform output</param>
			/// <param name="pulseCount">Number of pulses to generate.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedCount(int axis, long pulseCount, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The count is a plain integer and is not
				// range-checked.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedCount(@{0}, {1:D})", axis, pulseCount));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedCount]{@p[axis]} Configures pulses with a fixed count value. This parameter only applies to PwmFixedFrequency and PwmFixedPeriod modes.
			/// </summary>
			/// <param name="axis">Axis on which to enableonboard waveform output</param>
			/// <param name="pulseCount">Number of pulses to generate.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedCount(string axis, long pulseCount, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedCount({0}, {1:D})", axis, pulseCount));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedCount]{@p[axis]} Configures pulses with a fixed count value. This parameter only applies to PwmFixedFrequency and PwmFixedPeriod modes.
			/// </summary>
			/// <param name="axis">Axis on which to enableonboard waveform output</param>
			/// <param name="pulseCount">Number of pulses to generate.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedCount(int axis, long pulseCount, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The count is a plain integer and is not
				// range-checked.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedCount(@{0}, {1:D})", axis, pulseCount));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedCount]{@p[axis]} Configures pulses with a fixed count value. This parameter only applies to PwmFixedFrequency and PwmFixedPeriod modes.
			/// </summary>
			/// <param name="axis">Axis on which to enableonboard waveform output</param>
			/// <param name="pulseCount">Number of pulses to generate.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedCount(string axis, long pulseCount, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, with no "@".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedCount({0}, {1:D})", axis, pulseCount));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedOnTime]{@p[axis]} Configures pulses using fixed ON times. This parameter only applies to PwmFixedFrequency and PwmFixedTotalTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="onTime">Number of milliseconds for each pulse to be ON.</param>
			public void PsoWaveformConfigurePulseFixedOnTime(int axis, double onTime) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// G17 writes enough digits for the double to round-trip, so 0.5 becomes "0.5" and
				// 0.1 becomes "0.10000000000000001". The invariant culture always uses "." as the
				// decimal point. A culture that uses a comma would give "0,5", which looks like an
				// extra argument in this comma-separated text. NaN and infinities are not filtered
				// here and come out as "NaN", "Infinity" or "-Infinity".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedOnTime(@{0}, {1:G17})", axis, onTime));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedOnTime]{@p[axis]} Configures pulses using fixed ON times. This parameter only applies to PwmFixedFrequency and PwmFixedTotalTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="onTime">Number of milliseconds for each pulse to be ON.</param>
			public void PsoWaveformConfigurePulseFixedOnTime(string axis, double onTime) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". The on-time gets the same G17 invariant
				// formatting, so 0.25 becomes "0.25".
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedOnTime({0}, {1:G17})", axis, onTime));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedOnTime]{@p[axis]} Configures pulses using fixed ON times. This parameter only applies to PwmFixedFrequency and PwmFixedTotalTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="onTime">Number of milliseconds for each pulse to be ON.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedOnTime(int axis, double onTime, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// G17 and the invariant culture keep the full double precision and a "." decimal
				// point, whatever task runs the command.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedOnTime(@{0}, {1:G17})", axis, onTime));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedOnTime]{@p[axis]} Configures pulses using fixed ON times. This parameter only applies to PwmFixedFrequency and PwmFixedTotalTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="onTime">Number of milliseconds for each pulse to be ON.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedOnTime(string axis, double onTime, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. The time is formatted with G17 under the
				// invariant culture.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedOnTime({0}, {1:G17})", axis, onTime));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedOnTime]{@p[axis]} Configures pulses using fixed ON times. This parameter only applies to PwmFixedFrequency and PwmFixedTotalTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="onTime">Number of milliseconds for each pulse to be ON.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedOnTime(int axis, double onTime, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The time is formatted with G17 under the
				// invariant culture.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedOnTime(@{0}, {1:G17})", axis, onTime));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedOnTime]{@p[axis]} Configures pulses using fixed ON times. This parameter only applies to PwmFixedFrequency and PwmFixedTotalTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="onTime">Number of milliseconds for each pulse to be ON.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedOnTime(string axis, double onTime, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. The time is formatted with G17 under the
				// invariant culture.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedOnTime({0}, {1:G17})", axis, onTime));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedTotalTime]{@p[axis]} Configures pulses using fixed total times. This parameter only applies to PwmFixedFrequency and PwmFixedOnTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="totalTime">Total time in milliseconds for each pulse. On-time + Off-time.</param>
			public void PsoWaveformConfigurePulseFixedTotalTime(int axis, double totalTime) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The doc defines the total time as on-time plus off-time in milliseconds. For
				// example, 1 ms on and 1.5 ms off gives a total of 2.5, sent as
				// "PsoWaveformConfigurePulseFixedTotalTime(@0, 2.5)". G17 and the invariant
				// culture keep the full precision and the "." decimal point.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedTotalTime(@{0}, {1:G17})", axis, totalTime));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedTotalTime]{@p[axis]} Configures pulses using fixed total times. This parameter only applies to PwmFixedFrequency and PwmFixedOnTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="totalTime">Total time in milliseconds for each pulse. On-time + Off-time.</param>
			public void PsoWaveformConfigurePulseFixedTotalTime(string axis, double totalTime) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". The total time is formatted with G17 under the
				// invariant culture.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedTotalTime({0}, {1:G17})", axis, totalTime));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedTotalTime]{@p[axis]} Configures pulses using fixed total times. This parameter only applies to PwmFixedFrequency and PwmFixedOnTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="totalTime">Total time in milliseconds for each pulse. On-time + Off-time.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedTotalTime(int axis, double totalTime, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". Only the axis is validated, not the time value.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedTotalTime(@{0}, {1:G17})", axis, totalTime));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedTotalTime]{@p[axis]} Configures pulses using fixed total times. This parameter only applies to PwmFixedFrequency and PwmFixedOnTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="totalTime">Total time in milliseconds for each pulse. On-time + Off-time.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedTotalTime(string axis, double totalTime, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. Only the axis name is validated, not the time
				// value.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedTotalTime({0}, {1:G17})", axis, totalTime));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedTotalTime]{@p[axis]} Configures pulses using fixed total times. This parameter only applies to PwmFixedFrequency and PwmFixedOnTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="totalTime">Total time in milliseconds for each pulse. On-time + Off-time.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedTotalTime(int axis, double totalTime, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". Only the axis is validated, not the time value.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedTotalTime(@{0}, {1:G17})", axis, totalTime));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseFixedTotalTime]{@p[axis]} Configures pulses using fixed total times. This parameter only applies to PwmFixedFrequency and PwmFixedOnTime modes.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="totalTime">Total time in milliseconds for each pulse. On-time + Off-time.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseFixedTotalTime(string axis, double totalTime, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. Only the axis name is validated, not the time
				// value.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseFixedTotalTime({0}, {1:G17})", axis, totalTime));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseMask]{@p[axis]} Configures pulse mask, used to force Off-state for each new PWM pulse.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="pulseMask">Pulse Mask.</param>
			public void PsoWaveformConfigurePulseMask(int axis, long pulseMask) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The mask is written as a signed decimal integer. A mask with the top bit set is
				// a negative long, so for example -1 is written as "-1", not in hexadecimal.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseMask(@{0}, {1:D})", axis, pulseMask));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseMask]{@p[axis]} Configures pulse mask, used to force Off-state for each new PWM pulse.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="pulseMask">Pulse Mask.</param>
			public void PsoWaveformConfigurePulseMask(string axis, long pulseMask) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". The mask is written as a signed decimal.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseMask({0}, {1:D})", axis, pulseMask));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseMask]{@p[axis]} Configures pulse mask, used to force Off-state for each new PWM pulse.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="pulseMask">Pulse Mask.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseMask(int axis, long pulseMask, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The mask is written as a signed decimal.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseMask(@{0}, {1:D})", axis, pulseMask));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseMask]{@p[axis]} Configures pulse mask, used to force Off-state for each new PWM pulse.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="pulseMask">Pulse Mask.</param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseMask(string axis, long pulseMask, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. The mask is written as a signed decimal.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseMask({0}, {1:D})", axis, pulseMask));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseMask]{@p[axis]} Configures pulse mask, used to force Off-state for each new PWM pulse.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="pulseMask">Pulse Mask.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseMask(int axis, long pulseMask, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The mask is written as a signed decimal.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseMask(@{0}, {1:D})", axis, pulseMask));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseMask]{@p[axis]} Configures pulse mask, used to force Off-state for each new PWM pulse.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="pulseMask">Pulse Mask.</param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseMask(string axis, long pulseMask, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. The mask is written as a signed decimal.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseMask({0}, {1:D})", axis, pulseMask));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseTruncation]{@p[axis]} Prevents or allows pulse stream inhibition or truncation during axis acceleration or deceleration.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="preventTruncation">
			/// True - prevent truncation and inhibit the pulse stream during accel/decel.
			/// False - allow truncation and let the pulse stream continue during accel/decel.
			/// </param>
			public void PsoWaveformConfigurePulseTruncation(int axis, long preventTruncation) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// preventTruncation is a long, so callers pass an integer and it is written as
				// that number. The method does not check for 0 or 1, and the number goes out
				// unchanged.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseTruncation(@{0}, {1:D})", axis, preventTruncation));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseTruncation]{@p[axis]} Prevents or allows pulse stream inhibition or truncation during axis acceleration or deceleration.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="preventTruncation">
			/// True - prevent truncation and inhibit the pulse stream during accel/decel.
			/// False - allow truncation and let the pulse stream continue during accel/decel.
			/// </param>
			public void PsoWaveformConfigurePulseTruncation(string axis, long preventTruncation) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted without "@". The flag is written as the integer the caller
				// passed.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseTruncation({0}, {1:D})", axis, preventTruncation));
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseTruncation]{@p[axis]} Prevents or allows pulse stream inhibition or truncation during axis acceleration or deceleration.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="preventTruncation">
			/// True - prevent truncation and inhibit the pulse stream during accel/decel.
			/// False - allow truncation and let the pulse stream continue during accel/decel.
			/// </param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseTruncation(int axis, long preventTruncation, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The flag is written as the integer the caller
				// passed, and it is not checked.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseTruncation(@{0}, {1:D})", axis, preventTruncation));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseTruncation]{@p[axis]} Prevents or allows pulse stream inhibition or truncation during axis acceleration or deceleration.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="preventTruncation">
			/// True - prevent truncation and inhibit the pulse stream during accel/decel.
			/// False - allow truncation and let the pulse stream continue during accel/decel.
			/// </param>
			/// <param name="executionTaskIndex">Index of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseTruncation(string axis, long preventTruncation, int executionTaskIndex) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. The flag is written as the integer the caller
				// passed.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseTruncation({0}, {1:D})", axis, preventTruncation));
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseTruncation]{@p[axis]} Prevents or allows pulse stream inhibition or truncation during axis acceleration or deceleration.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="preventTruncation">
			/// True - prevent truncation and inhibit the pulse stream during accel/decel.
			/// False - allow truncation and let the pulse stream continue during accel/decel.
			/// </param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseTruncation(int axis, long preventTruncation, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index is prefixed with "@". The flag is written as the integer the caller
				// passed, and it is not checked.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseTruncation(@{0}, {1:D})", axis, preventTruncation));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePulseTruncation]{@p[axis]} Prevents or allows pulse stream inhibition or truncation during axis acceleration or deceleration.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output</param>
			/// <param name="preventTruncation">
			/// True - prevent truncation and inhibit the pulse stream during accel/decel.
			/// False - allow truncation and let the pulse stream continue during accel/decel.
			/// </param>
			/// <param name="executionTaskName">Name of the task on which to execute the command</param>
			public void PsoWaveformConfigurePulseTruncation(string axis, long preventTruncation, string executionTaskName) {
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim. The flag is written as the integer the caller
				// passed.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePulseTruncation({0}, {1:D})", axis, preventTruncation));
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// @cmd[PsoWaveformConfigurePwmOnTimes]{@p[axis]} Configures Pwm using array to define on times.
			/// </summary>
			/// <param name="axis">Axis on which to enable pso waveform output.</param>
			/// <param name="driveArrayStartAddress">Dynamic memory address that stores the firstpoint-to-point time.</param>
			/// <param name="numberOfPoints">Number of pulses to generate.</param>
			/// <param name="enableRepeat">Array repeat mode. True - enables array repetition, False - disables array repetition.</param>
			public void PsoWaveformConfigurePwmOnTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat) {
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// This has the same argument layout as the pulse array commands: axis index with
				// "@", then address, point count and repeat value, all as plain integers. Only the
				// axis is validated.
				System.String command = System.FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("PsoWaveformConfigurePwmOnTimes(@{0}, {1:D}, {2:D}, {3:D})", axis, driveArrayStartAddress, numberOfPoints, enableRepeat));
				// This runs on the default task. No index or name overload of this command appears
				// in this class.
				this.commandExecuter.Execute(command);
			}
		}
	}
}
