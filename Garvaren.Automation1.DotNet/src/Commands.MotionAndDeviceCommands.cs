/*
 * Turns motion and drive requests into controller commands, either as text handed to an executer
 * or as typed requests sent directly. Each MotionCommands method first checks its axis arguments
 * against the current axis set. It then builds an invariant-culture command string and passes it
 * to commandExecuter.Execute, with an optional task given by index or by name. Integer axes are
 * written with an "@" prefix, while axis names are written as given, and arrays are wrapped in
 * brackets and joined with ", ". DeviceCommands needs all three of its collaborators at
 * construction; its drive-array methods skip the command string and send typed requests through
 * requester after range and enum checks.
 */
namespace Garvaren.Automation1.DotNet
{
	using System.Linq;

	public sealed partial class Commands
	{	
		public sealed partial class MotionCommands
		{
			/// <summary>
			/// The axis name is passed to ValidateAxisName before the command text is built, and it
			/// is written into the text as given, with no "@" prefix. The task name goes unchanged
			/// to the executer's name-taking Execute overload.
			/// </summary>
			public void WaitForMotionDone(string axis, string executionTaskName)
			{
				// Validation goes through refreshableAxisSet.Value, so it uses whichever axis set
				// that accessor supplies at call time.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// Invariant formatting keeps the text independent of the current culture; for
				// example, axis "X" produces "WaitForMotionDone(X)".
				var commandString = System.FormattableString.Invariant($"WaitForMotionDone({axis})");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// This overload calls Execute with the command text alone and passes no task argument,
			/// so task selection is left to that Execute overload.
			/// </summary>
			public void WaitForMotionDone(int[] axes)
			{
				// The null check runs before any validation; an empty array passes both steps and
				// produces "WaitForMotionDone([])".
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				// Every index is validated before the command string is built, so Execute is
				// reached only after the whole array has gone through ValidateAxisIndex.
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				// Each index becomes "@" plus its invariant digits and the entries are joined with
				// ", "; axes {0, 2} give "WaitForMotionDone([@0, @2])".
				var commandString = System.FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// This is the name-array form of the call above: it has the same null check and
			/// per-element validation, but uses ValidateAxisName and writes the names without a
			/// prefix.
			/// </summary>
			public void WaitForMotionDone(string[] axes)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				// For names the inner Invariant call just copies the string; axes {"X", "Y"} give
				// "WaitForMotionDone([X, Y])".
				var commandString = System.FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// The command text is built exactly as in the index-array overload, and
			/// executionTaskIndex goes to the index-taking Execute overload.
			/// </summary>
			public void WaitForMotionDone(int[] axes, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// The name-array text is paired here with a task chosen by index.
			/// </summary>
			public void WaitForMotionDone(string[] axes, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// The index-array text is paired here with a task chosen by name.
			/// </summary>
			public void WaitForMotionDone(int[] axes, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// The name-array text is paired here with a task chosen by name.
			/// </summary>
			public void WaitForMotionDone(string[] axes, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WaitForMotionDone([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// The offset number, the axis list and the position list are written as three
			/// arguments in that order. The lengths of axes and programPositions are not compared
			/// here, so both lists are sent exactly as given.
			/// </summary>
			public void WorkOffsetConfigureOffset(long offsetNumber, int[] axes, double[] programPositions)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				// programPositions is checked only after every axis has been validated, so an axis
				// that fails validation is reported ahead of a null positions array.
				if (programPositions == null)
				{
					throw new System.ArgumentNullException(nameof(programPositions));
				}
				// The "D" format writes offsetNumber as plain decimal digits. "G17" writes enough
				// digits for each double to parse back to the same value, so 0.1 is written as
				// 0.10000000000000001. Invariant culture keeps the decimal separator a period,
				// which cannot be confused with the ", " list separator. For example, offset 2,
				// axes {0, 1} and positions {1.5, -0.25} give "WorkOffsetConfigureOffset(2, [@0,
				// @1], [1.5, -0.25])".
				var commandString = System.FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", programPositions.Select(a => System.FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// Axis names are written unprefixed here; the offset number and positions are
			/// formatted the same way as in the index overload.
			/// </summary>
			public void WorkOffsetConfigureOffset(long offsetNumber, string[] axes, double[] programPositions)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				if (programPositions == null)
				{
					throw new System.ArgumentNullException(nameof(programPositions));
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}], [{string.Join(", ", programPositions.Select(a => System.FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// The text matches the index-array form, and executionTaskIndex selects the task.
			/// </summary>
			public void WorkOffsetConfigureOffset(long offsetNumber, int[] axes, double[] programPositions, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				if (programPositions == null)
				{
					throw new System.ArgumentNullException(nameof(programPositions));
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", programPositions.Select(a => System.FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// The text matches the name-array form, and executionTaskIndex selects the task.
			/// </summary>
			public void WorkOffsetConfigureOffset(long offsetNumber, string[] axes, double[] programPositions, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				if (programPositions == null)
				{
					throw new System.ArgumentNullException(nameof(programPositions));
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}], [{string.Join(", ", programPositions.Select(a => System.FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// The text matches the index-array form, and executionTaskName selects the task.
			/// </summary>
			public void WorkOffsetConfigureOffset(long offsetNumber, int[] axes, double[] programPositions, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				if (programPositions == null)
				{
					throw new System.ArgumentNullException(nameof(programPositions));
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", programPositions.Select(a => System.FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// The text matches the name-array form, and executionTaskName selects the task.
			/// </summary>
			public void WorkOffsetConfigureOffset(long offsetNumber, string[] axes, double[] programPositions, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				if (programPositions == null)
				{
					throw new System.ArgumentNullException(nameof(programPositions));
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetConfigureOffset({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}], [{string.Join(", ", programPositions.Select(a => System.FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			public void WorkOffsetDisable(int[] axes)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// Names are validated one by one and written unprefixed, for example
			/// "WorkOffsetDisable([X, Y])".
			/// </summary>
			public void WorkOffsetDisable(string[] axes)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// This index-array variant passes executionTaskIndex to Execute.
			/// </summary>
			public void WorkOffsetDisable(int[] axes, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// This name-array variant passes executionTaskIndex to Execute.
			/// </summary>
			public void WorkOffsetDisable(string[] axes, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// This index-array variant passes executionTaskName to Execute.
			/// </summary>
			public void WorkOffsetDisable(int[] axes, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// This name-array variant passes executionTaskName to Execute.
			/// </summary>
			public void WorkOffsetDisable(string[] axes, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable([{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// This form sends "WorkOffsetDisable()" with no axis list, so no axis validation runs
			/// and the axis set is not touched.
			/// </summary>
			public void WorkOffsetDisable()
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable()");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// The argument-free text is sent with a task chosen by index.
			/// </summary>
			public void WorkOffsetDisable(int executionTaskIndex)
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable()");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// The argument-free text is sent with a task chosen by name.
			/// </summary>
			public void WorkOffsetDisable(string executionTaskName)
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetDisable()");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// offsetNumber is not range-checked on this side; any long is written in "D" form, so
			/// 3 gives "WorkOffsetEnable(3)" and -1 gives "WorkOffsetEnable(-1)".
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber)
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D})");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// The text matches the offset-only form, sent with a task chosen by index.
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber, int executionTaskIndex)
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D})");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// The text matches the offset-only form, sent with a task chosen by name.
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber, string executionTaskName)
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D})");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			public void WorkOffsetEnable(long offsetNumber, int[] axes)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// The axis names follow the offset number unprefixed, for example "WorkOffsetEnable(3,
			/// [X])".
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber, string[] axes)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// This index-array variant passes executionTaskIndex to Execute.
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber, int[] axes, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// This name-array variant passes executionTaskIndex to Execute.
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber, string[] axes, int executionTaskIndex)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// This index-array variant passes executionTaskName to Execute.
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber, int[] axes, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// This name-array variant passes executionTaskName to Execute.
			/// </summary>
			public void WorkOffsetEnable(long offsetNumber, string[] axes, string executionTaskName)
			{
				if (axes == null)
				{
					throw new System.ArgumentNullException(nameof(axes));
				}
				foreach (var axis in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axis);
				}
				var commandString = System.FormattableString.Invariant($"WorkOffsetEnable({offsetNumber:D}, [{string.Join(", ", axes.Select(a => System.FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
			/// <summary>
			/// The command takes no arguments, so nothing is validated before
			/// "WorkOffsetResetConfiguration()" is executed.
			/// </summary>
			public void WorkOffsetResetConfiguration()
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetResetConfiguration()");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// The fixed text is sent with a task chosen by index.
			/// </summary>
			public void WorkOffsetResetConfiguration(int executionTaskIndex)
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetResetConfiguration()");
				this.commandExecuter.Execute(commandString, executionTaskIndex);
			}
			/// <summary>
			/// The fixed text is sent with a task chosen by name.
			/// </summary>
			public void WorkOffsetResetConfiguration(string executionTaskName)
			{
				var commandString = System.FormattableString.Invariant($"WorkOffsetResetConfiguration()");
				this.commandExecuter.Execute(commandString, executionTaskName);
			}
		}
		public sealed partial class DeviceCommands
		{
			/// <summary>
			/// The drive-array methods use this to send typed requests directly instead of going
			/// through commandExecuter.
			/// </summary>
			private readonly Garvaren.Automation1.Communication.Requester requester;
			/// <summary>
			/// This supplies axis validation and the name-to-index lookup used by the name
			/// overloads.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			/// <summary>
			/// The string-based commands in this class, such as the brake commands, run through
			/// this.
			/// </summary>
			private readonly ICommandExecuter commandExecuter;
			/// <summary>
			/// The name is resolved to an index and the call is delegated, so every argument check
			/// lives only in the index overload.
			/// </summary>
			public void DriveArrayRead(string axisName, double[] valuesArrayToPopulate, long startAddress, long numElements, DriveArrayType driveArrayType)
			{
				var axisIndex = this.refreshableAxisSet.Value.GetAxisIndexFromAxisName(axisName);
				this.DriveArrayRead(axisIndex, valuesArrayToPopulate, startAddress, numElements, driveArrayType);
			}
			/// <summary>
			/// Reads numElements values starting at startAddress into valuesArrayToPopulate. The
			/// checks run in this order: axis index, buffer length, address and count range, then
			/// the enum value.
			/// </summary>
			public void DriveArrayRead(int axisIndex, double[] valuesArrayToPopulate, long startAddress, long numElements, DriveArrayType driveArrayType)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axisIndex);
				// numElements is compared against the buffer length here, before its own range
				// check, so a negative count passes this step and is rejected by the next one.
				if (valuesArrayToPopulate.Length < numElements)
				{
					throw new System.ArgumentException("The length of the 'valuesArrayToPopulate' argument is too small for the number of elements being read from the drive array.");
				}
				// Limiting both values to 0 through 4294967295 keeps the uint casts in the request
				// exact. For example, startAddress 4294967296 or numElements -1 is rejected here.
				if (((startAddress > 4294967295) || (startAddress < 0)) || ((numElements > 4294967295) || (numElements < 0)))
				{
					throw Garvaren.Automation1.Communication.ExceptionResolver.ArgumentException_ArgumentChecking_ArgumentOutOfRange();
				}
				// Enum.IsDefined rejects integers cast to DriveArrayType that match no named
				// member. The later conversion to DriveArrayDataType goes through int, so it maps
				// members purely by numeric value.
				if (!System.Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.DriveArrayType), driveArrayType))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(nameof(driveArrayType), ((int)(driveArrayType)), typeof(Garvaren.Automation1.DotNet.DriveArrayType));
				}
				// The call blocks until the response is returned, and the returned Values array is
				// what gets copied into the caller's buffer.
				var response = this.requester.Send.SequenceDriveArrayReadFromSmc(new Garvaren.Automation1.Communication.Requests.Sequence.DriveArrayReadFromSmcRequest(((uint)(axisIndex)), ((uint)(startAddress)), ((uint)(numElements)), ((Garvaren.Automation1.Communication.DriveArrayDataType)((int)(driveArrayType)))));
				// The copy length comes from response.Values, not from numElements. With a buffer
				// of 10, numElements 4 and four returned values, indices 0–3 are overwritten and
				// 4–9 keep their previous contents.
				System.Array.Copy(response.Values, valuesArrayToPopulate, response.Values.Length);
			}
			/// <summary>
			/// The name is resolved to an index and the index overload does all the checking and
			/// sending.
			/// </summary>
			public void DriveArrayWrite(string axis, double[] values, long startAddress, long numElements, DriveArrayType driveArrayType)
			{
				var axisIndex = this.refreshableAxisSet.Value.GetAxisIndexFromAxisName(axis);
				this.DriveArrayWrite(axisIndex, values, startAddress, numElements, driveArrayType);
			}
			/// <summary>
			/// Writes the first numElements entries of values to the drive array, starting at
			/// startAddress. Here the null and range checks come before the length check, which is
			/// the reverse of the read path's order.
			/// </summary>
			public void DriveArrayWrite(int axisIndex, double[] values, long startAddress, long numElements, DriveArrayType driveArrayType)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axisIndex);
				if (values == null)
				{
					throw new System.ArgumentNullException(nameof(values));
				}
				// Same range as the read path (0 to uint.MaxValue), so the uint cast of
				// startAddress below is exact. numElements is range-checked here and limits how
				// many values are sent with the request.
				if (((startAddress > 4294967295) || (startAddress < 0)) || ((numElements > 4294967295) || (numElements < 0)))
				{
					throw Garvaren.Automation1.Communication.ExceptionResolver.ArgumentException_ArgumentChecking_ArgumentOutOfRange();
				}
				// The enum check is the same as on the read path, and it rejects undefined
				// DriveArrayType values before anything is sent.
				if (!System.Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.DriveArrayType), driveArrayType))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(nameof(driveArrayType), ((int)(driveArrayType)), typeof(Garvaren.Automation1.DotNet.DriveArrayType));
				}
				// The length check comes after the range check, so by this point numElements is
				// between 0 and uint.MaxValue.
				if (values.Length < numElements)
				{
					throw new System.ArgumentException("The length of the 'values' argument is too small for the number of elements being written to the drive array.");
				}
				// Because numElements is no larger than values.Length, the int cast is exact. Take
				// copies only that prefix, so values of length 8 with numElements 5 sends the
				// first five entries. No result from the request is used.
				this.requester.Send.SequenceDriveArraySendToSmc(new Garvaren.Automation1.Communication.Requests.Sequence.DriveArraySendToSmcRequest(((uint)(axisIndex)), ((uint)(startAddress)), ((Garvaren.Automation1.Communication.DriveArrayDataType)((int)(driveArrayType))), values.Take((int)(numElements)).ToArray()));
			}
			/// <summary>
			/// The task index is ignored, and the call goes straight to the taskless index
			/// overload, so the write runs without a task.
			/// </summary>
			[System.Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This command now executes without using a task. Use an overload that does not accept a task argument.")]
			public void DriveArrayWrite(int axis, double[] values, long startAddress, long numElements, DriveArrayType driveArrayType, int executionTaskIndex)
			{
				this.DriveArrayWrite(axis, values, startAddress, numElements, driveArrayType);
			}
			/// <summary>
			/// The task index is ignored, and the call goes straight to the taskless name overload.
			/// </summary>
			[System.Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This command now executes without using a task. Use an overload that does not accept a task argument.")]
			public void DriveArrayWrite(string axis, double[] values, long startAddress, long numElements, DriveArrayType driveArrayType, int executionTaskIndex)
			{
				this.DriveArrayWrite(axis, values, startAddress, numElements, driveArrayType);
			}
			/// <summary>
			/// The task name is ignored, and the call goes straight to the taskless index overload.
			/// </summary>
			[System.Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This command now executes without using a task. Use an overload that does not accept a task argument.")]
			public void DriveArrayWrite(int axis, double[] values, long startAddress, long numElements, DriveArrayType driveArrayType, string executionTaskName)
			{
				this.DriveArrayWrite(axis, values, startAddress, numElements, driveArrayType);
			}
			/// <summary>
			/// The task name is ignored, and the call goes straight to the taskless name overload.
			/// </summary>
			[System.Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This command now executes without using a task. Use an overload that does not accept a task argument.")]
			public void DriveArrayWrite(string axis, double[] values, long startAddress, long numElements, DriveArrayType driveArrayType, string executionTaskName)
			{
				this.DriveArrayWrite(axis, values, startAddress, numElements, driveArrayType);
			}
			/// <summary>
			/// All three dependencies must be non-null, and each is checked in the order given, so
			/// the first null one is the one named in the exception. The constructor is internal,
			/// so instances are created from within this assembly.
			/// </summary>
			internal DeviceCommands(Garvaren.Automation1.Communication.Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
			{
				this.requester = requester ?? throw new System.ArgumentNullException(nameof(requester));
				this.refreshableAxisSet = refreshableAxisSet ?? throw new System.ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new System.ArgumentNullException(nameof(commandExecuter));
			}
			public void DriveBrakeOff(int axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var commandString = System.FormattableString.Invariant($"DriveBrakeOff(@{axis})");
				this.commandExecuter.Execute(commandString);
			}
			/// <summary>
			/// The name is validated and written unprefixed, for example "DriveBrakeOff(X)", and it
			/// is then executed without a task argument.
			/// </summary>
			public void DriveBrakeOff(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var commandString = System.FormattableString.Invariant($"DriveBrakeOff({axis})");
				this.commandExecuter.Execute(commandString);
			}
		}
	}
}
