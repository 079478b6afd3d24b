using Garvaren.Automation1.Communication;
using System;
using static System.FormattableString;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Commands that can be sent to the controller
    /// </summary>
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>
        /// Commands used with the Galvo software
        /// </summary>
        public sealed partial class GalvoCommands
        {
            /// <summary>
            /// These fields come only from the constructor and are never reassigned, so each is
            /// non-null for the life of the object.
            /// </summary>
            private readonly Requester requester;
            /// <summary>
            /// Value is read on every call, so validation uses whatever axis set the lazy holder
            /// currently has.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            /// <summary>
            /// Every command below is sent through this executer.
            /// </summary>
            private readonly ICommandExecuter commandExecuter;
            /// <summary>
            /// Internal, so instances are only created from inside the assembly.
            /// </summary>
            internal GalvoCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                // The null check runs before assignment, so a partly built object is never left
                // behind.
                this.requester = requester ?? throw new ArgumentNullException("requester");
                // Without this check a null would surface later, as a NullReferenceException
                // inside the first command call.
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException("refreshableAxisSet");
                // The parameter names are literal strings and must follow any rename.
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException("commandExecuter");
            }

            /// <summary>
            /// Sets the laser 1 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 1 pulse width (sec).</param>
            public void GalvoConfigureLaser1PulseWidth(int axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser1PulseWidth(@{axis}, {time:G17})");

                // With "@" the axis goes out as an index, e.g. axis 2 and 5e-6 become
                // "GalvoConfigureLaser1PulseWidth(@2, 5.0000000000000004E-06)". The time is not
                // range-checked here, so negative, NaN or infinite values reach the controller as
                // G17 text.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the laser 1 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 1 pulse width (sec).</param>
            public void GalvoConfigureLaser1PulseWidth(string axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser1PulseWidth({axis}, {time:G17})");

                // A name axis goes in bare with no quoting, so the name must already be valid
                // command text. ValidateAxisName is the only check on it.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the laser 1 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 1 pulse width (sec).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaser1PulseWidth(int axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser1PulseWidth(@{axis}, {time:G17})");

                // Same text as the overload without a task, sent to the task with this index.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Sets the laser 1 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 1 pulse width (sec).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaser1PulseWidth(string axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser1PulseWidth({axis}, {time:G17})");

                // Name axis routed to an indexed task. The task index is not checked here.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Sets the laser 1 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 1 pulse width (sec).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaser1PulseWidth(int axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser1PulseWidth(@{axis}, {time:G17})");

                // Index axis routed to a named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Sets the laser 1 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 1 pulse width (sec).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaser1PulseWidth(string axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser1PulseWidth({axis}, {time:G17})");

                // Name axis routed to a named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>
            /// Sets the laser 2 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 2 pulse width (sec).</param>
            public void GalvoConfigureLaser2PulseWidth(int axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser2PulseWidth(@{axis}, {time:G17})");

                // Same pattern as laser 1, with the laser 2 command name. Time is not checked.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the laser 2 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 2 pulse width (sec).</param>
            public void GalvoConfigureLaser2PulseWidth(string axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser2PulseWidth({axis}, {time:G17})");

                // Name axis, default execution target.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the laser 2 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 2 pulse width (sec).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaser2PulseWidth(int axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser2PulseWidth(@{axis}, {time:G17})");

                // Index axis, indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Sets the laser 2 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 2 pulse width (sec).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaser2PulseWidth(string axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser2PulseWidth({axis}, {time:G17})");

                // Name axis, indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Sets the laser 2 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 2 pulse width (sec).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaser2PulseWidth(int axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser2PulseWidth(@{axis}, {time:G17})");

                // Index axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Sets the laser 2 pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Galvo 2 pulse width (sec).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaser2PulseWidth(string axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaser2PulseWidth({axis}, {time:G17})");

                // Name axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>
            /// This command is used to adjust for inherent delays in the servo loop and laser electronics.  The on delay value is used to cause the laser to lase at the correct position while the off delay is used for the laser to shut off at the correct position.  The term axis is used as part of the naming convention.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="onDelay">Delay (sec) for the laser gate to be asserted (turned on).</param>
            /// <param name="offDelay">Delay (sec) for the laser gate to be de-asserted (turned off).</param>
            public void GalvoConfigureLaserDelays(int axis, double onDelay, double offDelay)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserDelays(@{axis}, {onDelay:G17}, {offDelay:G17})");

                // The on and off delays go out in that order. Swapping the arguments would
                // silently swap their meaning, since both are unchecked doubles.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command is used to adjust for inherent delays in the servo loop and laser electronics.  The on delay value is used to cause the laser to lase at the correct position while the off delay is used for the laser to shut off at the correct position.  The term axis is used as part of the naming convention.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="onDelay">Delay (sec) for the laser gate to be asserted (turned on).</param>
            /// <param name="offDelay">Delay (sec) for the laser gate to be de-asserted (turned off).</param>
            public void GalvoConfigureLaserDelays(string axis, double onDelay, double offDelay)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserDelays({axis}, {onDelay:G17}, {offDelay:G17})");

                // Name form of the axis. The delays are formatted with G17 under the invariant
                // culture, with a dot separator.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command is used to adjust for inherent delays in the servo loop and laser electronics.  The on delay value is used to cause the laser to lase at the correct position while the off delay is used for the laser to shut off at the correct position.  The term axis is used as part of the naming convention.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="onDelay">Delay (sec) for the laser gate to be asserted (turned on).</param>
            /// <param name="offDelay">Delay (sec) for the laser gate to be de-asserted (turned off).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaserDelays(int axis, double onDelay, double offDelay, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserDelays(@{axis}, {onDelay:G17}, {offDelay:G17})");

                // Sent to the indexed task. The delays are not checked against each other.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command is used to adjust for inherent delays in the servo loop and laser electronics.  The on delay value is used to cause the laser to lase at the correct position while the off delay is used for the laser to shut off at the correct position.  The term axis is used as part of the naming convention.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="onDelay">Delay (sec) for the laser gate to be asserted (turned on).</param>
            /// <param name="offDelay">Delay (sec) for the laser gate to be de-asserted (turned off).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaserDelays(string axis, double onDelay, double offDelay, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserDelays({axis}, {onDelay:G17}, {offDelay:G17})");

                // Name axis to an indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command is used to adjust for inherent delays in the servo loop and laser electronics.  The on delay value is used to cause the laser to lase at the correct position while the off delay is used for the laser to shut off at the correct position.  The term axis is used as part of the naming convention.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="onDelay">Delay (sec) for the laser gate to be asserted (turned on).</param>
            /// <param name="offDelay">Delay (sec) for the laser gate to be de-asserted (turned off).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaserDelays(int axis, double onDelay, double offDelay, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserDelays(@{axis}, {onDelay:G17}, {offDelay:G17})");

                // Index axis to a named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command is used to adjust for inherent delays in the servo loop and laser electronics.  The on delay value is used to cause the laser to lase at the correct position while the off delay is used for the laser to shut off at the correct position.  The term axis is used as part of the naming convention.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="onDelay">Delay (sec) for the laser gate to be asserted (turned on).</param>
            /// <param name="offDelay">Delay (sec) for the laser gate to be de-asserted (turned off).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaserDelays(string axis, double onDelay, double offDelay, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserDelays({axis}, {onDelay:G17}, {offDelay:G17})");

                // Name axis to a named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command is used to select unique laser modes using the laser table. It is possible to use different laser modes for different axes.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="laserMode">Parameter to indicate laser mode.  If a laser mode greater than zero is chosen, corresponding laser modes must exist in the LaserTable parameter.  Zero is element number, and one through four indicate laser modes from the LaserTable parameter.  Laser 1/2 will refer to the active laser mode.  As of version 1.290, PWM and IPG modes exist which interface with external hardware. USER1 (array index 5) can be used as a RTS-based laser mode and works like any normal Galvo laser mode.</param>
            public void GalvoConfigureLaserMode(int axis, long laserMode)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Compose command
                var command = Invariant($"GalvoConfigureLaserMode(@{axis}, {laserMode:D})");

                // The mode is a long and is written as a plain integer with "D". It is not checked
                // against any range, so any value is sent.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command is used to select unique laser modes using the laser table. It is possible to use different laser modes for different axes.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="laserMode">Parameter to indicate laser mode.  If a laser mode greater than zero is chosen, corresponding laser modes must exist in the LaserTable parameter.  Zero is element number, and one through four indicate laser modes from the LaserTable parameter.  Laser 1/2 will refer to the active laser mode.  As of version 1.290, PWM and IPG modes exist which interface with external hardware. USER1 (array index 5) can be used as a RTS-based laser mode and works like any normal Galvo laser mode.</param>
            public void GalvoConfigureLaserMode(string axis, long laserMode)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // Compose command
                var command = Invariant($"GalvoConfigureLaserMode({axis}, {laserMode:D})");

                // Name axis with the mode as an integer.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command is used to select unique laser modes using the laser table. It is possible to use different laser modes for different axes.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="laserMode">Parameter to indicate laser mode.  If a laser mode greater than zero is chosen, corresponding laser modes must exist in the LaserTable parameter.  Zero is element number, and one through four indicate laser modes from the LaserTable parameter.  Laser 1/2 will refer to the active laser mode.  As of version 1.290, PWM and IPG modes exist which interface with external hardware. USER1 (array index 5) can be used as a RTS-based laser mode and works like any normal Galvo laser mode.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaserMode(int axis, long laserMode, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Compose command
                var command = Invariant($"GalvoConfigureLaserMode(@{axis}, {laserMode:D})");

                // Indexed task. An unchecked mode is passed through.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command is used to select unique laser modes using the laser table. It is possible to use different laser modes for different axes.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="laserMode">Parameter to indicate laser mode.  If a laser mode greater than zero is chosen, corresponding laser modes must exist in the LaserTable parameter.  Zero is element number, and one through four indicate laser modes from the LaserTable parameter.  Laser 1/2 will refer to the active laser mode.  As of version 1.290, PWM and IPG modes exist which interface with external hardware. USER1 (array index 5) can be used as a RTS-based laser mode and works like any normal Galvo laser mode.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaserMode(string axis, long laserMode, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // Compose command
                var command = Invariant($"GalvoConfigureLaserMode({axis}, {laserMode:D})");

                // Name axis to an indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command is used to select unique laser modes using the laser table. It is possible to use different laser modes for different axes.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="laserMode">Parameter to indicate laser mode.  If a laser mode greater than zero is chosen, corresponding laser modes must exist in the LaserTable parameter.  Zero is element number, and one through four indicate laser modes from the LaserTable parameter.  Laser 1/2 will refer to the active laser mode.  As of version 1.290, PWM and IPG modes exist which interface with external hardware. USER1 (array index 5) can be used as a RTS-based laser mode and works like any normal Galvo laser mode.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaserMode(int axis, long laserMode, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Compose command
                var command = Invariant($"GalvoConfigureLaserMode(@{axis}, {laserMode:D})");

                // Index axis to a named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command is used to select unique laser modes using the laser table. It is possible to use different laser modes for different axes.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="laserMode">Parameter to indicate laser mode.  If a laser mode greater than zero is chosen, corresponding laser modes must exist in the LaserTable parameter.  Zero is element number, and one through four indicate laser modes from the LaserTable parameter.  Laser 1/2 will refer to the active laser mode.  As of version 1.290, PWM and IPG modes exist which interface with external hardware. USER1 (array index 5) can be used as a RTS-based laser mode and works like any normal Galvo laser mode.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaserMode(string axis, long laserMode, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // Compose command
                var command = Invariant($"GalvoConfigureLaserMode({axis}, {laserMode:D})");

                // Name axis to a named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>
            /// This command sets the master laser period used to determine the pulse frequency of the Galvo.  By default this is set to 150.0e-6 sec.  The protocol uses a divider to check how many master pulse clocks have cycled.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Period of one laser pulse (sec).</param>
            public void GalvoConfigureLaserOutputPeriod(int axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserOutputPeriod(@{axis}, {time:G17})");

                // The period is sent as given. A zero or negative period is not rejected here.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command sets the master laser period used to determine the pulse frequency of the Galvo.  By default this is set to 150.0e-6 sec.  The protocol uses a divider to check how many master pulse clocks have cycled.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Period of one laser pulse (sec).</param>
            public void GalvoConfigureLaserOutputPeriod(string axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserOutputPeriod({axis}, {time:G17})");

                // Name axis, default target.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command sets the master laser period used to determine the pulse frequency of the Galvo.  By default this is set to 150.0e-6 sec.  The protocol uses a divider to check how many master pulse clocks have cycled.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Period of one laser pulse (sec).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaserOutputPeriod(int axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserOutputPeriod(@{axis}, {time:G17})");

                // Indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command sets the master laser period used to determine the pulse frequency of the Galvo.  By default this is set to 150.0e-6 sec.  The protocol uses a divider to check how many master pulse clocks have cycled.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Period of one laser pulse (sec).</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureLaserOutputPeriod(string axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserOutputPeriod({axis}, {time:G17})");

                // Name axis, indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command sets the master laser period used to determine the pulse frequency of the Galvo.  By default this is set to 150.0e-6 sec.  The protocol uses a divider to check how many master pulse clocks have cycled.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Period of one laser pulse (sec).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaserOutputPeriod(int axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserOutputPeriod(@{axis}, {time:G17})");

                // Index axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command sets the master laser period used to determine the pulse frequency of the Galvo.  By default this is set to 150.0e-6 sec.  The protocol uses a divider to check how many master pulse clocks have cycled.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="time">Period of one laser pulse (sec).</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureLaserOutputPeriod(string axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureLaserOutputPeriod({axis}, {time:G17})");

                // Name axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Time delay between laser pulses. The resolution is 25 ns. For 80 MHz hardware the resolution is 12.5 ns.</param>
            public void GalvoConfigureStandbyPeriod(int axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPeriod(@{axis}, {time:G17})");

                // The time is sent unrounded. Any snapping to the resolution stated in the
                // parameter docs is not done here.
                this.commandExecuter.Execute(command);
            }

            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Time delay between laser pulses. The resolution is 25 ns. For 80 MHz hardware the resolution is 12.5 ns.</param>
            public void GalvoConfigureStandbyPeriod(string axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPeriod({axis}, {time:G17})");

                // Name axis, default target.
                this.commandExecuter.Execute(command);
            }

            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Time delay between laser pulses. The resolution is 25 ns. For 80 MHz hardware the resolution is 12.5 ns.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureStandbyPeriod(int axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPeriod(@{axis}, {time:G17})");

                // Indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Time delay between laser pulses. The resolution is 25 ns. For 80 MHz hardware the resolution is 12.5 ns.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureStandbyPeriod(string axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPeriod({axis}, {time:G17})");

                // Name axis, indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Time delay between laser pulses. The resolution is 25 ns. For 80 MHz hardware the resolution is 12.5 ns.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureStandbyPeriod(int axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPeriod(@{axis}, {time:G17})");

                // Index axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Time delay between laser pulses. The resolution is 25 ns. For 80 MHz hardware the resolution is 12.5 ns.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureStandbyPeriod(string axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPeriod({axis}, {time:G17})");

                // Name axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>
            /// This command can be used to adjust the standby pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the standby pulse. The resolution is 25 ns.</param>
            public void GalvoConfigureStandbyPulseWidth(int axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPulseWidth(@{axis}, {time:G17})");

                // The width goes out in seconds at full G17 precision, with no rounding to a
                // resolution.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command can be used to adjust the standby pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the standby pulse. The resolution is 25 ns.</param>
            public void GalvoConfigureStandbyPulseWidth(string axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPulseWidth({axis}, {time:G17})");

                // Name axis, default target.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command can be used to adjust the standby pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the standby pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureStandbyPulseWidth(int axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPulseWidth(@{axis}, {time:G17})");

                // Indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command can be used to adjust the standby pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the standby pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureStandbyPulseWidth(string axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPulseWidth({axis}, {time:G17})");

                // Name axis, indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command can be used to adjust the standby pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the standby pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureStandbyPulseWidth(int axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPulseWidth(@{axis}, {time:G17})");

                // Index axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command can be used to adjust the standby pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the standby pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureStandbyPulseWidth(string axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureStandbyPulseWidth({axis}, {time:G17})");

                // Name axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }
            /// <summary>
            /// This command can be used to adjust the suppression pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the suppression pulse. The resolution is 25 ns.</param>
            public void GalvoConfigureSuppressionPulseWidth(int axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureSuppressionPulseWidth(@{axis}, {time:G17})");

                // The suppression width is passed without checks, as with the standby width.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command can be used to adjust the suppression pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the suppression pulse. The resolution is 25 ns.</param>
            public void GalvoConfigureSuppressionPulseWidth(string axis, double time)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureSuppressionPulseWidth({axis}, {time:G17})");

                // Name axis, default target.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command can be used to adjust the suppression pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the suppression pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureSuppressionPulseWidth(int axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureSuppressionPulseWidth(@{axis}, {time:G17})");

                // Indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command can be used to adjust the suppression pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the suppression pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoConfigureSuppressionPulseWidth(string axis, double time, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureSuppressionPulseWidth({axis}, {time:G17})");

                // Name axis, indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command can be used to adjust the suppression pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the suppression pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureSuppressionPulseWidth(int axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureSuppressionPulseWidth(@{axis}, {time:G17})");

                // Index axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command can be used to adjust the suppression pulse width.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="time">Pulse width (sec) of the suppression pulse. The resolution is 25 ns.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void GalvoConfigureSuppressionPulseWidth(string axis, double time, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoConfigureSuppressionPulseWidth({axis}, {time:G17})");

                // Name axis, named task.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command is used to define the encoder resolution (value is in cts/GalvoLength) of the Galvo.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="encoderScaleFactor">Encoder resoultion.</param>
            public void GalvoEncoderScaleFactorSet(int axis, double encoderScaleFactor)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoEncoderScaleFactorSet(@{axis}, {encoderScaleFactor:G17})");

                // The scale factor is sent as a G17 double. Zero or negative values are not
                // rejected here.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command is used to define the encoder resolution (value is in cts/GalvoLength) of the Galvo.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="encoderScaleFactor">Encoder resoultion.</param>
            public void GalvoEncoderScaleFactorSet(string axis, double encoderScaleFactor)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoEncoderScaleFactorSet({axis}, {encoderScaleFactor:G17})");

                // Name axis, default target.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command is used to define the encoder resolution (value is in cts/GalvoLength) of the Galvo.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="encoderScaleFactor">Encoder resoultion.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoEncoderScaleFactorSet(int axis, double encoderScaleFactor, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);


                // Compose command
                var command = Invariant($"GalvoEncoderScaleFactorSet(@{axis}, {encoderScaleFactor:G17})");

                // Indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command is used to define the encoder resolution (value is in cts/GalvoLength) of the Galvo.
            /// </summary>
            /// <param name="axis">The name of THIS axis</param>
            /// <param name="encoderScaleFactor">Encoder resoultion.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void GalvoEncoderScaleFactorSet(string axis, double encoderScaleFactor, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);


                // Compose command
                var command = Invariant($"GalvoEncoderScaleFactorSet({axis}, {encoderScaleFactor:G17})");

                // Name axis, indexed task.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
        }
    }
}
