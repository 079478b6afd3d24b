namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Runtime.CompilerServices;

	public sealed partial class Commands : ICommandExecuter
	{
		public sealed partial class PsoCommands
		{
			#region Commands

			#region PsoOutputConfigureSource
			/// <summary> Configures where the hardware outputs can get their signal from. </summary>
			/// <param name="axis"> Axis for which we want to configure PSO outputs (or -1 if this parameter should be ignored) </param>
			/// <param name="outputSource"> Sets the signal source for the specified PSO outputs (use output source constants) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoOutputConfigureSource(int axis, PsoOutputSource outputSource, int executionTaskIndex)
			{
				// The axis is checked before anything is formatted or sent, so an index the axis
				// set rejects throws here and no command reaches the controller.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// An enum argument can hold any underlying integer through a cast, so the value is
				// checked against the declared members before it is written into the command text.
				if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'outputSource' ({0}) is invalid for Enum type '{1}'.", (long)outputSource, typeof(PsoOutputSource)));
				}

				// The "@" prefix marks the number as an axis index rather than an axis name. For
				// example, axis 2 with a source whose underlying value is 3 gives
				// "PsoOutputConfigureSource(@2, 3)". The ":D" format writes the enum's numeric
				// value, not its member name, and Invariant keeps the text the same whatever the
				// current culture is.
				var command = System.FormattableString.Invariant($"PsoOutputConfigureSource(@{axis}, {outputSource:D})");

				// With an index overload, the command is scheduled on the task at that 0-based
				// index.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Configures where the hardware outputs can get their signal from. </summary>
			/// <param name="axis"> Axis for which we want to configure PSO outputs (or -1 if this parameter should be ignored) </param>
			/// <param name="outputSource"> Sets the signal source for the specified PSO outputs (use output source constants) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoOutputConfigureSource(string axis, PsoOutputSource outputSource, int executionTaskIndex)
			{
				// A name goes through name validation rather than index validation, because it is
				// written into the command without the "@" prefix.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'outputSource' ({0}) is invalid for Enum type '{1}'.", (long)outputSource, typeof(PsoOutputSource)));
				}

				// The axis name is inserted into the command exactly as it was given, so "X" gives
				// "PsoOutputConfigureSource(X, 3)".
				var command = System.FormattableString.Invariant($"PsoOutputConfigureSource({axis}, {outputSource:D})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Configures where the hardware outputs can get their signal from. </summary>
			/// <param name="axis"> Axis for which we want to configure PSO outputs (or -1 if this parameter should be ignored) </param>
			/// <param name="outputSource"> Sets the signal source for the specified PSO outputs (use output source constants) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoOutputConfigureSource(int axis, PsoOutputSource outputSource, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'outputSource' ({0}) is invalid for Enum type '{1}'.", (long)outputSource, typeof(PsoOutputSource)));
				}

				var command = System.FormattableString.Invariant($"PsoOutputConfigureSource(@{axis}, {outputSource:D})");

				// With a name overload, the command is scheduled on the task with that name and
				// not on a task found by index.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Configures where the hardware outputs can get their signal from. </summary>
			/// <param name="axis"> Axis for which we want to configure PSO outputs (or -1 if this parameter should be ignored) </param>
			/// <param name="outputSource"> Sets the signal source for the specified PSO outputs (use output source constants) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoOutputConfigureSource(string axis, PsoOutputSource outputSource, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'outputSource' ({0}) is invalid for Enum type '{1}'.", (long)outputSource, typeof(PsoOutputSource)));
				}

				var command = System.FormattableString.Invariant($"PsoOutputConfigureSource({axis}, {outputSource:D})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoOutputOff
			/// <summary> Instantly forces the PSO outputs of the specified axis off (until PSOOutputOn is called). Will be overridden if PSOOutputOn is called while in Distance mode and PSO is enabled. </summary>
			/// <param name="axis"> Axis of PSO control to turn off (or -1 if this parameter should be ignored) </param>
			public void PsoOutputOff(int axis)
			{
				// The same validate, format and execute steps are used by every command in this
				// class. Only the command name and its argument list change.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOff(@{axis})");

				// Overloads that take no task argument call the single-argument Execute, so the
				// executer decides which task the command runs on.
				this.commandExecuter.Execute(command);
			}

			/// <summary> Instantly forces the PSO outputs of the specified axis off (until PSOOutputOn is called). Will be overridden if PSOOutputOn is called while in Distance mode and PSO is enabled. </summary>
			/// <param name="axis"> Axis of PSO control to turn off (or -1 if this parameter should be ignored) </param>
			public void PsoOutputOff(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// A named axis gets no "@" prefix, so the controller treats the text as an axis
				// name.
				var command = System.FormattableString.Invariant($"PsoOutputOff({axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Instantly forces the PSO outputs of the specified axis off (until PSOOutputOn is called). Will be overridden if PSOOutputOn is called while in Distance mode and PSO is enabled. </summary>
			/// <param name="axis"> Axis of PSO control to turn off (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoOutputOff(int axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOff(@{axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Instantly forces the PSO outputs of the specified axis off (until PSOOutputOn is called). Will be overridden if PSOOutputOn is called while in Distance mode and PSO is enabled. </summary>
			/// <param name="axis"> Axis of PSO control to turn off (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoOutputOff(string axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOff({axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Instantly forces the PSO outputs of the specified axis off (until PSOOutputOn is called). Will be overridden if PSOOutputOn is called while in Distance mode and PSO is enabled. </summary>
			/// <param name="axis"> Axis of PSO control to turn off (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoOutputOff(int axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOff(@{axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Instantly forces the PSO outputs of the specified axis off (until PSOOutputOn is called). Will be overridden if PSOOutputOn is called while in Distance mode and PSO is enabled. </summary>
			/// <param name="axis"> Axis of PSO control to turn off (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoOutputOff(string axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOff({axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoOutputOn
			/// <summary> Instantly reactivates the PSO outputs (if PSO is enabled and distanced mode is being used). This overrides PSOOutputOff. </summary>
			/// <param name="axis"> Axis of PSO control to turn on (or -1 if this parameter should be ignored) </param>
			public void PsoOutputOn(int axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOn(@{axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Instantly reactivates the PSO outputs (if PSO is enabled and distanced mode is being used). This overrides PSOOutputOff. </summary>
			/// <param name="axis"> Axis of PSO control to turn on (or -1 if this parameter should be ignored) </param>
			public void PsoOutputOn(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOn({axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Instantly reactivates the PSO outputs (if PSO is enabled and distanced mode is being used). This overrides PSOOutputOff. </summary>
			/// <param name="axis"> Axis of PSO control to turn on (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoOutputOn(int axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOn(@{axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Instantly reactivates the PSO outputs (if PSO is enabled and distanced mode is being used). This overrides PSOOutputOff. </summary>
			/// <param name="axis"> Axis of PSO control to turn on (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoOutputOn(string axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOn({axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Instantly reactivates the PSO outputs (if PSO is enabled and distanced mode is being used). This overrides PSOOutputOff. </summary>
			/// <param name="axis"> Axis of PSO control to turn on (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoOutputOn(int axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOn(@{axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Instantly reactivates the PSO outputs (if PSO is enabled and distanced mode is being used). This overrides PSOOutputOff. </summary>
			/// <param name="axis"> Axis of PSO control to turn on (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoOutputOn(string axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoOutputOn({axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoReset
			/// <summary> Resets PSO state machine and turns all PSO outputs off. </summary>
			/// <param name="axis"> Axis of PSO control to reset (or -1 if this parameter should be ignored) </param>
			public void PsoReset(int axis)
			{
				// Reset is sent like any other command here. This method sends nothing beforehand
				// to turn the outputs off or to clear the transformations.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoReset(@{axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Resets PSO state machine and turns all PSO outputs off. </summary>
			/// <param name="axis"> Axis of PSO control to reset (or -1 if this parameter should be ignored) </param>
			public void PsoReset(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoReset({axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Resets PSO state machine and turns all PSO outputs off. </summary>
			/// <param name="axis"> Axis of PSO control to reset (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoReset(int axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoReset(@{axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Resets PSO state machine and turns all PSO outputs off. </summary>
			/// <param name="axis"> Axis of PSO control to reset (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoReset(string axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoReset({axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Resets PSO state machine and turns all PSO outputs off. </summary>
			/// <param name="axis"> Axis of PSO control to reset (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoReset(int axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoReset(@{axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Resets PSO state machine and turns all PSO outputs off. </summary>
			/// <param name="axis"> Axis of PSO control to reset (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoReset(string axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoReset({axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoTransformationConfigure
			/// <summary> Configures an A*B transformation that can be used as inputs for the PSO Winding. </summary>
			/// <param name="axis"> Axis for which we want to configure a PSO transformation (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The output of a transformation is used as a PSO winding input. This is the 1-based index of the transformation channel to configure.  Note that if you want to configure more than one PSO transformation and use both (or all) of the channels as a PSO input, you will need to call this function for both (or all) channels. </param>
			/// <param name="inputA"> The first input for the transformation </param>
			/// <param name="inputB"> The second input for the transformation </param>
			/// <param name="transformationFunction"> The function that is performed on the two inputs to create the transformation (use the constants defined to set the function) </param>
			public void PsoTransformationConfigure(int axis, long transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction)
			{
				// Only the axis and the three enum arguments are checked. The
				// transformationChannel value is sent as given, without any range check, so a
				// channel that does not exist is left for the controller to reject.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Each enum argument is checked on its own, so the exception names the first
				// argument that is out of range.
				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputA' ({0}) is invalid for Enum type '{1}'.", (int)inputA, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputB' ({0}) is invalid for Enum type '{1}'.", (int)inputB, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'transformationFunction' ({0}) is invalid for Enum type '{1}'.", (int)transformationFunction, typeof(PsoTransformationFunction)));
				}

				// The channel is a long, and ":D" writes it as a plain integer with no grouping
				// separators. For example, axis 0, channel 1, inputs with values 2 and 5, and
				// function 1 give "PsoTransformationConfigure(@0, 1, 2, 5, 1)". The arguments keep
				// the same order as the method parameters.
				var command = System.FormattableString.Invariant($"PsoTransformationConfigure(@{axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Configures an A*B transformation that can be used as inputs for the PSO Winding. </summary>
			/// <param name="axis"> Axis for which we want to configure a PSO transformation (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The output of a transformation is used as a PSO winding input. This is the 1-based index of the transformation channel to configure.  Note that if you want to configure more than one PSO transformation and use both (or all) of the channels as a PSO input, you will need to call this function for both (or all) channels. </param>
			/// <param name="inputA"> The first input for the transformation </param>
			/// <param name="inputB"> The second input for the transformation </param>
			/// <param name="transformationFunction"> The function that is performed on the two inputs to create the transformation (use the constants defined to set the function) </param>
			public void PsoTransformationConfigure(string axis, long transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputA' ({0}) is invalid for Enum type '{1}'.", (int)inputA, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputB' ({0}) is invalid for Enum type '{1}'.", (int)inputB, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'transformationFunction' ({0}) is invalid for Enum type '{1}'.", (int)transformationFunction, typeof(PsoTransformationFunction)));
				}

				// This is the same text as the index overload, except that the axis name appears
				// in place of "@index".
				var command = System.FormattableString.Invariant($"PsoTransformationConfigure({axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Configures an A*B transformation that can be used as inputs for the PSO Winding. </summary>
			/// <param name="axis"> Axis for which we want to configure a PSO transformation (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The output of a transformation is used as a PSO winding input. This is the 1-based index of the transformation channel to configure.  Note that if you want to configure more than one PSO transformation and use both (or all) of the channels as a PSO input, you will need to call this function for both (or all) channels. </param>
			/// <param name="inputA"> The first input for the transformation </param>
			/// <param name="inputB"> The second input for the transformation </param>
			/// <param name="transformationFunction"> The function that is performed on the two inputs to create the transformation (use the constants defined to set the function) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoTransformationConfigure(int axis, long transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputA' ({0}) is invalid for Enum type '{1}'.", (int)inputA, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputB' ({0}) is invalid for Enum type '{1}'.", (int)inputB, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'transformationFunction' ({0}) is invalid for Enum type '{1}'.", (int)transformationFunction, typeof(PsoTransformationFunction)));
				}

				var command = System.FormattableString.Invariant($"PsoTransformationConfigure(@{axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Configures an A*B transformation that can be used as inputs for the PSO Winding. </summary>
			/// <param name="axis"> Axis for which we want to configure a PSO transformation (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The output of a transformation is used as a PSO winding input. This is the 1-based index of the transformation channel to configure.  Note that if you want to configure more than one PSO transformation and use both (or all) of the channels as a PSO input, you will need to call this function for both (or all) channels. </param>
			/// <param name="inputA"> The first input for the transformation </param>
			/// <param name="inputB"> The second input for the transformation </param>
			/// <param name="transformationFunction"> The function that is performed on the two inputs to create the transformation (use the constants defined to set the function) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoTransformationConfigure(string axis, long transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputA' ({0}) is invalid for Enum type '{1}'.", (int)inputA, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputB' ({0}) is invalid for Enum type '{1}'.", (int)inputB, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'transformationFunction' ({0}) is invalid for Enum type '{1}'.", (int)transformationFunction, typeof(PsoTransformationFunction)));
				}

				var command = System.FormattableString.Invariant($"PsoTransformationConfigure({axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Configures an A*B transformation that can be used as inputs for the PSO Winding. </summary>
			/// <param name="axis"> Axis for which we want to configure a PSO transformation (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The output of a transformation is used as a PSO winding input. This is the 1-based index of the transformation channel to configure.  Note that if you want to configure more than one PSO transformation and use both (or all) of the channels as a PSO input, you will need to call this function for both (or all) channels. </param>
			/// <param name="inputA"> The first input for the transformation </param>
			/// <param name="inputB"> The second input for the transformation </param>
			/// <param name="transformationFunction"> The function that is performed on the two inputs to create the transformation (use the constants defined to set the function) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoTransformationConfigure(int axis, long transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputA' ({0}) is invalid for Enum type '{1}'.", (int)inputA, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputB' ({0}) is invalid for Enum type '{1}'.", (int)inputB, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'transformationFunction' ({0}) is invalid for Enum type '{1}'.", (int)transformationFunction, typeof(PsoTransformationFunction)));
				}

				var command = System.FormattableString.Invariant($"PsoTransformationConfigure(@{axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Configures an A*B transformation that can be used as inputs for the PSO Winding. </summary>
			/// <param name="axis"> Axis for which we want to configure a PSO transformation (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The output of a transformation is used as a PSO winding input. This is the 1-based index of the transformation channel to configure.  Note that if you want to configure more than one PSO transformation and use both (or all) of the channels as a PSO input, you will need to call this function for both (or all) channels. </param>
			/// <param name="inputA"> The first input for the transformation </param>
			/// <param name="inputB"> The second input for the transformation </param>
			/// <param name="transformationFunction"> The function that is performed on the two inputs to create the transformation (use the constants defined to set the function) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoTransformationConfigure(string axis, long transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputA' ({0}) is invalid for Enum type '{1}'.", (int)inputA, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'inputB' ({0}) is invalid for Enum type '{1}'.", (int)inputB, typeof(PsoTransformationInput)));
				}

				if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument 'transformationFunction' ({0}) is invalid for Enum type '{1}'.", (int)transformationFunction, typeof(PsoTransformationFunction)));
				}

				var command = System.FormattableString.Invariant($"PsoTransformationConfigure({axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoTransformationOff
			/// <summary> Turns the specified PSO transformation off instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation off (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn off (0 just turns off the windings) </param>
			public void PsoTransformationOff(int axis, long transformationChannel)
			{
				// The channel is not checked. Channel 0 is sent as "0", which the parameter
				// documentation says turns off only the windings.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 1 and channel 2 give "PsoTransformationOff(@1, 2)".
				var command = System.FormattableString.Invariant($"PsoTransformationOff(@{axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Turns the specified PSO transformation off instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation off (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn off (0 just turns off the windings) </param>
			public void PsoTransformationOff(string axis, long transformationChannel)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOff({axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Turns the specified PSO transformation off instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation off (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn off (0 just turns off the windings) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoTransformationOff(int axis, long transformationChannel, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOff(@{axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Turns the specified PSO transformation off instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation off (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn off (0 just turns off the windings) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoTransformationOff(string axis, long transformationChannel, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOff({axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Turns the specified PSO transformation off instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation off (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn off (0 just turns off the windings) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoTransformationOff(int axis, long transformationChannel, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOff(@{axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Turns the specified PSO transformation off instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation off (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn off (0 just turns off the windings) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoTransformationOff(string axis, long transformationChannel, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOff({axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoTransformationOn
			/// <summary> Turns the specified PSO transformation on instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation on (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn on (0 just turns on the windings) </param>
			public void PsoTransformationOn(int axis, long transformationChannel)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The channel is written exactly as it is for PsoTransformationOff, so an on
				// command and an off command for the same channel differ only in the command name.
				var command = System.FormattableString.Invariant($"PsoTransformationOn(@{axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Turns the specified PSO transformation on instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation on (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn on (0 just turns on the windings) </param>
			public void PsoTransformationOn(string axis, long transformationChannel)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOn({axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Turns the specified PSO transformation on instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation on (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn on (0 just turns on the windings) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoTransformationOn(int axis, long transformationChannel, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOn(@{axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Turns the specified PSO transformation on instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation on (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn on (0 just turns on the windings) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoTransformationOn(string axis, long transformationChannel, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOn({axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Turns the specified PSO transformation on instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation on (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn on (0 just turns on the windings) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoTransformationOn(int axis, long transformationChannel, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOn(@{axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Turns the specified PSO transformation on instantly. </summary>
			/// <param name="axis"> Axis for which we want to turn a PSO transformation on (or -1 if this parameter should be ignored) </param>
			/// <param name="transformationChannel"> The 1-based index of the transformation channel that you want to turn on (0 just turns on the windings) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoTransformationOn(string axis, long transformationChannel, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoTransformationOn({axis}, {transformationChannel:D})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoWaveformApplyPulseConfiguration
			/// <summary> Applies a new pulse configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			public void PsoWaveformApplyPulseConfiguration(int axis)
			{
				// This command takes no pulse settings of its own. It only applies whatever pulse
				// configuration the axis already holds, so that configuration has to be set before
				// this call.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration(@{axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Applies a new pulse configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			public void PsoWaveformApplyPulseConfiguration(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration({axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Applies a new pulse configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPulseConfiguration(int axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration(@{axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Applies a new pulse configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPulseConfiguration(string axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration({axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Applies a new pulse configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPulseConfiguration(int axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration(@{axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Applies a new pulse configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPulseConfiguration(string axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration({axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoWaveformApplyPwmConfiguration
			/// <summary> Applies a new PWM configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			public void PsoWaveformApplyPwmConfiguration(int axis)
			{
				// Like the pulse version, this applies the PWM configuration the axis already
				// holds and carries no settings in the command.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration(@{axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Applies a new PWM configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			public void PsoWaveformApplyPwmConfiguration(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration({axis})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Applies a new PWM configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPwmConfiguration(int axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration(@{axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Applies a new PWM configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPwmConfiguration(string axis, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration({axis})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Applies a new PWM configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPwmConfiguration(int axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration(@{axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Applies a new PWM configuration to the specified PSO axis. </summary>
			/// <param name="axis"> Axis that we want to configure a PSO pulse for (or -1 if this parameter should be ignored) </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoWaveformApplyPwmConfiguration(string axis, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration({axis})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion

			#region PsoWaveformConfigureDelay
			/// <summary> Configures the time delay before a PSO output is turned on after appropriate activation event. </summary>
			/// <param name="axis"> Axis that we want the configure a PSO wave for (or -1 if this parameter should be ignored) </param>
			/// <param name="delayTime"> Time in milliseconds to wait before turning on the output. If fixed-distance continuous mode is used, this is the time in milliseconds (and not in distance) to wait before turning on the outputs. </param>
			public void PsoWaveformConfigureDelay(int axis, double delayTime)
			{
				// The delay is not checked here, so a negative value, zero, NaN or infinity is
				// passed to the controller as it is.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// "G17" writes enough digits for the controller to read back exactly the same
				// double. For example, 0.1 becomes "0.10000000000000001" rather than "0.1".
				// Invariant makes the decimal separator always ".", so 1.5 never becomes "1,5" on
				// a machine using another culture. The value is in milliseconds, so 2.5 means a
				// delay of 2.5 ms.
				var command = System.FormattableString.Invariant($"PsoWaveformConfigureDelay(@{axis}, {delayTime:G17})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Configures the time delay before a PSO output is turned on after appropriate activation event. </summary>
			/// <param name="axis"> Axis that we want the configure a PSO wave for (or -1 if this parameter should be ignored) </param>
			/// <param name="delayTime"> Time in milliseconds to wait before turning on the output. If fixed-distance continuous mode is used, this is the time in milliseconds (and not in distance) to wait before turning on the outputs. </param>
			public void PsoWaveformConfigureDelay(string axis, double delayTime)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The delay is formatted the same way for named axes, with G17 and the invariant
				// culture.
				var command = System.FormattableString.Invariant($"PsoWaveformConfigureDelay({axis}, {delayTime:G17})");

				this.commandExecuter.Execute(command);
			}

			/// <summary> Configures the time delay before a PSO output is turned on after appropriate activation event. </summary>
			/// <param name="axis"> Axis that we want the configure a PSO wave for (or -1 if this parameter should be ignored) </param>
			/// <param name="delayTime"> Time in milliseconds to wait before turning on the output. If fixed-distance continuous mode is used, this is the time in milliseconds (and not in distance) to wait before turning on the outputs. </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoWaveformConfigureDelay(int axis, double delayTime, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformConfigureDelay(@{axis}, {delayTime:G17})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Configures the time delay before a PSO output is turned on after appropriate activation event. </summary>
			/// <param name="axis"> Axis that we want the configure a PSO wave for (or -1 if this parameter should be ignored) </param>
			/// <param name="delayTime"> Time in milliseconds to wait before turning on the output. If fixed-distance continuous mode is used, this is the time in milliseconds (and not in distance) to wait before turning on the outputs. </param>
			/// <param name="executionTaskIndex"> The 0-based index of the task this command will be scheduled on. </param>
			public void PsoWaveformConfigureDelay(string axis, double delayTime, int executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformConfigureDelay({axis}, {delayTime:G17})");

				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary> Configures the time delay before a PSO output is turned on after appropriate activation event. </summary>
			/// <param name="axis"> Axis that we want the configure a PSO wave for (or -1 if this parameter should be ignored) </param>
			/// <param name="delayTime"> Time in milliseconds to wait before turning on the output. If fixed-distance continuous mode is used, this is the time in milliseconds (and not in distance) to wait before turning on the outputs. </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoWaveformConfigureDelay(int axis, double delayTime, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformConfigureDelay(@{axis}, {delayTime:G17})");

				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary> Configures the time delay before a PSO output is turned on after appropriate activation event. </summary>
			/// <param name="axis"> Axis that we want the configure a PSO wave for (or -1 if this parameter should be ignored) </param>
			/// <param name="delayTime"> Time in milliseconds to wait before turning on the output. If fixed-distance continuous mode is used, this is the time in milliseconds (and not in distance) to wait before turning on the outputs. </param>
			/// <param name="executionTaskName"> The name of the task this command will be scheduled on. </param>
			public void PsoWaveformConfigureDelay(string axis, double delayTime, string executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = System.FormattableString.Invariant($"PsoWaveformConfigureDelay({axis}, {delayTime:G17})");

				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion
			#endregion
		}
	}
}
