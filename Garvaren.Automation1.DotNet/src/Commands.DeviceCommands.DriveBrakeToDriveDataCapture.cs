using System;
using System.Linq;
using System.ComponentModel;
namespace Garvaren.Automation1.DotNet
{
  public sealed partial class Commands : ICommandExecuter
  {
    /// <summary>
    /// Control device state.
    /// </summary>
    public sealed partial class DeviceCommands
    {
      /// <summary>
      /// This command turns an axis&apos;s drive brake off.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis off. This enables the associated axis to move. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveBrakeOff(int axis, int executionTaskIndex)
      {
         // Axis validation runs before the command text is built and before anything reaches the
         // executer. The task index is not checked in this method and goes to Execute unchanged.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         // Index overloads put @ in front of the number, so axis 2 becomes "DriveBrakeOff(@2)".
         // The string overloads leave it out. FormattableString.Invariant keeps the number free of
         // culture-specific formatting whatever the thread culture is.
         var commandString = FormattableString.Invariant($"DriveBrakeOff(@{axis})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake off.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis off. This enables the associated axis to move. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">The axis to control.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveBrakeOff(string axis, int executionTaskIndex)
      {
         // Only the validator and the missing @ set this apart from the index form. This method
         // treats "ALL" like any other name, so whether it passes is up to ValidateAxisName.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         // The name goes in verbatim, with no quotes and no @ prefix, so "X" becomes
         // "DriveBrakeOff(X)". Whatever text ValidateAxisName lets through is exactly what appears
         // inside the parentheses.
         var commandString = FormattableString.Invariant($"DriveBrakeOff({axis})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake off.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis off. This enables the associated axis to move. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveBrakeOff(int axis, string executionTaskName)
      {
         // This sends the same text as the index-and-task-index overload; only the routing
         // differs, going by task name. The task name reaches Execute without any check here.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOff(@{axis})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake off.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis off. This enables the associated axis to move. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">The axis to control.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveBrakeOff(string axis, string executionTaskName)
      {
         // Both axis and task are given by name. The axis name is validated first; the task name
         // is passed on as given.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOff({axis})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake on.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis on. This prevents the associated axis from moving. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      public void DriveBrakeOn(int axis)
      {
         // With no task argument, the one-parameter Execute is used, which sends to the default
         // task. Axis 0 yields "DriveBrakeOn(@0)".
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOn(@{axis})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake on.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis on. This prevents the associated axis from moving. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">The axis to control.</param>
      public void DriveBrakeOn(string axis)
      {
         // This is the name form with default-task routing. The text is "DriveBrakeOn(" plus the
         // validated name plus ")".
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOn({axis})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake on.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis on. This prevents the associated axis from moving. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveBrakeOn(int axis, int executionTaskIndex)
      {
         // This is the same as the default-task index overload except for routing. The task index
         // is forwarded without a range check in this method.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOn(@{axis})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake on.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis on. This prevents the associated axis from moving. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">The axis to control.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveBrakeOn(string axis, int executionTaskIndex)
      {
         // This is the name form routed by task index. The axis is validated before the text is
         // built; the index is not.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOn({axis})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake on.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis on. This prevents the associated axis from moving. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveBrakeOn(int axis, string executionTaskName)
      {
         // This is the index form routed by task name. "@" plus the index goes into the text, and
         // the task name goes to Execute unchanged.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOn(@{axis})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command turns an axis&apos;s drive brake on.
      /// </summary>
      /// <remarks>
      /// If the drive has the BRKCTL signal active, this command will turn the brake of the axis on. This prevents the associated axis from moving. Alternatively, $axis can set to "ALL".
      /// </remarks>
      /// <param name="axis">The axis to control.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveBrakeOn(string axis, string executionTaskName)
      {
         // Axis and task are both named. Only the axis name is checked here before sending.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveBrakeOn({axis})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureArray(int axis, long driveArrayStartAddress, long numberOfPoints)
      {
         // The Obsolete attribute passes false, so callers get a compiler warning, not an error.
         // This overload still sends the three-argument command to the default task.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         // The obsolete form carries no configuration number: axis 2, start 0 and 1000 points give
         // "DriveDataCaptureConfigureArray(@2, 0, 1000)". D prints plain decimal digits with no
         // group separators, so 100000 is written as 100000, not 100,000.
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureArray(string axis, long driveArrayStartAddress, long numberOfPoints)
      {
         // This is the name form of the obsolete three-argument command. Axis "X", start 0 and
         // 1000 points give "DriveDataCaptureConfigureArray(X, 0, 1000)".
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureArray(int axis, long driveArrayStartAddress, long numberOfPoints, int executionTaskIndex)
      {
         // With a fourth argument of type int, such as DriveDataCaptureConfigureArray(0, 1L, 100L,
         // 2), C# overload resolution picks this obsolete overload, because int to int beats int
         // to long. The 2 then becomes execution task 2 and no configuration number is sent. Pass
         // a long as the fourth argument to reach the newer overload instead.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureArray(string axis, long driveArrayStartAddress, long numberOfPoints, int executionTaskIndex)
      {
         // As with the int-axis form, a fourth argument of type int binds here as a task index
         // rather than to the overload that takes a configuration number. Pass a long to get the
         // newer four-argument command.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureArray(int axis, long driveArrayStartAddress, long numberOfPoints, string executionTaskName)
      {
         // This is the obsolete form routed by task name. Because the task argument is a string,
         // it cannot be confused with the configuration-number overload.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureArray(string axis, long driveArrayStartAddress, long numberOfPoints, string executionTaskName)
      {
         // This is the name form of the obsolete command, routed by task name. The address and
         // point count are written with D and are not range-checked here.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      public void DriveDataCaptureConfigureArray(int axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints)
      {
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         // The configuration number comes second, ahead of address and size. Axis 2, configuration
         // 1, start 0 and 1000 points give "DriveDataCaptureConfigureArray(@2, 1, 0, 1000)". None
         // of the three longs is range-checked here, and a negative one is written with a leading
         // minus sign.
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      public void DriveDataCaptureConfigureArray(string axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints)
      {
         // Axis "X", configuration 1, start 0 and 1000 points give
         // "DriveDataCaptureConfigureArray(X, 1, 0, 1000)". The command goes to the default task.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveDataCaptureConfigureArray(int axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints, int executionTaskIndex)
      {
         // A caller only reaches this overload with a task index if the fourth argument is a long.
         // An int there binds to the obsolete task-index overload instead.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveDataCaptureConfigureArray(string axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints, int executionTaskIndex)
      {
         // This is the name form with configuration number and task index. The argument order in
         // the text is the same as in the index form.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveDataCaptureConfigureArray(int axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints, string executionTaskName)
      {
         // Routing by task name leaves no overlap with the obsolete overloads. The configuration
         // number stays in second place in the text.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory for data capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="driveArrayStartAddress">Defines where the stored data will start in the drive&apos;s memory.</param>
      /// <param name="numberOfPoints">The number of total memory points that will be allocated.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveDataCaptureConfigureArray(string axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints, string executionTaskName)
      {
         // Every part except the axis name goes through D formatting. The axis name is validated
         // before the text is built.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureInput(int axis, DriveDataCaptureInput input)
      {
         // The obsolete input form has no configuration number. The axis is checked first, then
         // the enum, so an invalid axis is reported even when the input is also invalid.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         // Enum.IsDefined accepts only values that equal a declared member, so an integer cast to
         // DriveDataCaptureInput that matches no member is rejected here. This check comes after
         // the axis check and before anything is sent. The message casts to long so that an
         // undefined value, which has no name, still shows its number.
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         // The D specifier writes the enum's underlying integer, not its member name. A member
         // whose value is 3 on axis index 0 yields "DriveDataCaptureConfigureInput(@0, 3)", so
         // renumbering the enum changes what the controller receives.
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {input:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureInput(string axis, DriveDataCaptureInput input)
      {
         // This is the name form of the obsolete input command. A valid name with an input member
         // of value 3 gives "DriveDataCaptureConfigureInput(X, 3)".
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {input:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureInput(int axis, DriveDataCaptureInput input, int executionTaskIndex)
      {
         // This is the same check order and text as the default-task form. Only the target task
         // differs, chosen by index.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureInput(string axis, DriveDataCaptureInput input, int executionTaskIndex)
      {
         // This is the name form routed by task index. The enum is still validated before sending.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureInput(int axis, DriveDataCaptureInput input, string executionTaskName)
      {
         // This is the index form routed by task name. The text has two arguments: the @-prefixed
         // index and the enum's number.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureInput(string axis, DriveDataCaptureInput input, string executionTaskName)
      {
         // This is the name form routed by task name. Both validations run before Execute is
         // called.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      public void DriveDataCaptureConfigureInput(int axis, long configurationNumber, DriveDataCaptureInput input)
      {
         // The configuration number goes between axis and input. Axis 0, configuration 1 and a
         // member of value 3 give "DriveDataCaptureConfigureInput(@0, 1, 3)".
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {configurationNumber:D}, {input:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      public void DriveDataCaptureConfigureInput(string axis, long configurationNumber, DriveDataCaptureInput input)
      {
         // This is the name form with configuration number, sent to the default task. The
         // configuration number is not range-checked here.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {configurationNumber:D}, {input:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveDataCaptureConfigureInput(int axis, long configurationNumber, DriveDataCaptureInput input, int executionTaskIndex)
      {
         // The enum check throws InvalidEnumArgumentException before the task index is used. No
         // command is built for an undefined input.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {configurationNumber:D}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      public void DriveDataCaptureConfigureInput(string axis, long configurationNumber, DriveDataCaptureInput input, int executionTaskIndex)
      {
         // This is the name form routed by task index. The argument order matches the index form.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {configurationNumber:D}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveDataCaptureConfigureInput(int axis, long configurationNumber, DriveDataCaptureInput input, string executionTaskName)
      {
         // This is the index form routed by task name. Axis, configuration and input appear in
         // that order in the text.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {configurationNumber:D}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s memory to determine what variable or parameter to capture.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="input">This argument is the input variable or parameter to capture.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      public void DriveDataCaptureConfigureInput(string axis, long configurationNumber, DriveDataCaptureInput input, string executionTaskName)
      {
         // Axis name and task name are both strings here, but only the axis name is validated.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {configurationNumber:D}, {input:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureTrigger(int axis, DriveDataCaptureTrigger trigger)
      {
         // The trigger is checked with Enum.IsDefined in the same way as the capture input, and D
         // writes its underlying number. A member of value 2 on axis 1 gives
         // "DriveDataCaptureConfigureTrigger(@1, 2)".
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {trigger:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureTrigger(string axis, DriveDataCaptureTrigger trigger)
      {
         // This is the name form of the obsolete trigger command, sent to the default task after
         // the axis and trigger checks.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {trigger:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureTrigger(int axis, DriveDataCaptureTrigger trigger, int executionTaskIndex)
      {
         // This is the obsolete trigger form routed by task index. The axis check runs before the
         // trigger check.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {trigger:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      /// <param name="executionTaskIndex">0-based index of the trajectory execution task to use.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureTrigger(string axis, DriveDataCaptureTrigger trigger, int executionTaskIndex)
      {
         // This is the name form routed by task index. An undefined trigger is reported with its
         // raw number in the message.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {trigger:D})");
         commandExecuter.Execute(commandString, executionTaskIndex);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureTrigger(int axis, DriveDataCaptureTrigger trigger, string executionTaskName)
      {
         // This is the index form routed by task name. The text holds only the axis and the
         // trigger number.
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {trigger:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      /// <param name="executionTaskName">The name of the execution task on which to run the command.</param>
      [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.", false)]
      public void DriveDataCaptureConfigureTrigger(string axis, DriveDataCaptureTrigger trigger, string executionTaskName)
      {
         // This is the name form routed by task name. Both checks run before Execute.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {trigger:D})");
         commandExecuter.Execute(commandString, executionTaskName);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">Zero-based index of the axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      public void DriveDataCaptureConfigureTrigger(int axis, long configurationNumber, DriveDataCaptureTrigger trigger)
      {
         // The configuration number sits between axis and trigger. Axis 1, configuration 0 and a
         // member of value 2 give "DriveDataCaptureConfigureTrigger(@1, 0, 2)".
         refreshableAxisSet.Value.ValidateAxisIndex(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {configurationNumber:D}, {trigger:D})");
         commandExecuter.Execute(commandString);
      }

      /// <summary>
      /// This command configures the Drive&apos;s waveform memory to use a particular trigger mechanism.
      /// </summary>
      /// <param name="axis">The axis to control.</param>
      /// <param name="configurationNumber">The data capture configuration number to modify.</param>
      /// <param name="trigger">This command input argument selects the drive trigger mechanism to use.</param>
      public void DriveDataCaptureConfigureTrigger(string axis, long configurationNumber, DriveDataCaptureTrigger trigger)
      {
         // This is the name form with configuration number, sent to the default task. The
         // configuration number is written with D and not range-checked here.
         refreshableAxisSet.Value.ValidateAxisName(axis);
         if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger)) throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trigger), (long)trigger, typeof(DriveDataCaptureTrigger)));
         var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {configurationNumber:D}, {trigger:D})");
         commandExecuter.Execute(commandString);
      }

    }
  }
}
