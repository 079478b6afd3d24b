/*
 * Turns typed .NET calls for servo-loop tuning, galvo laser and wobble settings, and IFOV setup
 * into text commands, and hands each one to a command queue. Every method follows the same path:
 * check each axis against the set read from refreshableAxisSet.Value, check for nulls and enum
 * values, build the command with FormattableString.Invariant, then pass that string to
 * commandExecuter.Execute. Integer axes are written with a leading @ and axis names are written as
 * given. Doubles use G17, enums and longs use D, and arrays become bracketed, comma-separated
 * lists. The two nested classes each use the same pair of fields and share no other state, and no
 * order of calls between methods is enforced here.
 */
namespace Garvaren.Automation1.DotNet
{
    using System;


    #pragma warning disable CS1591

    public sealed partial class CommandQueueCommands
    {
        public sealed partial class ServoLoopTuningCommands
        {
            /// <summary>
            /// Sends paired lists of feedforward gain kinds and their values for one named axis.
            /// The checks run in a fixed order: the axis name, then a null gain array, then each
            /// gain's enum value, then a null value array. The lengths of the two arrays are not
            /// compared here, and both are sent as given.
            /// </summary>
            public void TuningSetFeedforwardGains(string axis, FeedforwardGain[] feedforwardGains, double[] feedforwardGainValues)
            {
                // The axis is checked before any array, so if this check throws, the array
                // arguments are never examined.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (feedforwardGains == null)  {
                    throw new System.ArgumentNullException(nameof(feedforwardGains));
                }
                // Each gain must be a declared member of FeedforwardGain. The value array has no
                // matching loop because any double is accepted.
                foreach (var value in feedforwardGains)  {
                    if (!Enum.IsDefined(typeof(FeedforwardGain), value)) {
                        // Enum.IsDefined is false for any number that is not a declared member,
                        // such as an out-of-range cast. The message shows that number through the
                        // long cast and names the argument "value", the loop variable.
                        throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(FeedforwardGain)));
                    }
                }
                // This null check comes after the enum loop, so a bad gain is reported before a
                // null value array.
                if (feedforwardGainValues == null)  {
                    throw new System.ArgumentNullException(nameof(feedforwardGainValues));
                }
                // Example: axis "X", gains whose underlying values are 0 and 2, and values {0.5,
                // 1} give "TuningSetFeedforwardGains(X, [0, 2], [0.5, 1])". D writes each enum as
                // its integer, not its member name. G17 keeps enough digits for a double to
                // round-trip, so 0.1 is sent as 0.10000000000000001. Invariant formatting keeps
                // the decimal point a dot under any current culture, and an empty array becomes
                // [].
                string command = System.FormattableString.Invariant($"{"TuningSetFeedforwardGains"}({axis}, [{string.Join(", ", System.Linq.Enumerable.Select(feedforwardGains, a => System.FormattableString.Invariant($"{ a :D}")))}], [{string.Join(", ", System.Linq.Enumerable.Select(feedforwardGainValues, a => System.FormattableString.Invariant($"{ a :G17}")))}])");
                // The string reaches the queue only after every earlier check has passed; if any
                // of them throws, nothing is sent.
                this.commandExecuter.Execute(command);
            }

            public void TuningSetMotorAngle(int axis, double current, double angle)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Current and angle get no range check here; a NaN would go out as the invariant
                // text NaN.
                string command = System.FormattableString.Invariant($"{"TuningSetMotorAngle"}(@{axis}, {current :G17}, {angle :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// In the name form, the axis text goes into the command without @ or quotes, so "X"
            /// yields "TuningSetMotorAngle(X, 1.5, 90)".
            /// </summary>
            public void TuningSetMotorAngle(string axis, double current, double angle)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"TuningSetMotorAngle"}({axis}, {current :G17}, {angle :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the two-argument current command. The overloads below add a duration, which
            /// is sent as a third argument.
            /// </summary>
            public void TuningSetMotorCurrent(int axis, double current)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"TuningSetMotorCurrent"}(@{axis}, {current :G17})");
                this.commandExecuter.Execute(command);
            }

            public void TuningSetMotorCurrent(string axis, double current)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"TuningSetMotorCurrent"}({axis}, {current :G17})");
                this.commandExecuter.Execute(command);
            }

            public void TuningSetMotorCurrent(int axis, double current, long duration)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"TuningSetMotorCurrent"}(@{axis}, {current :G17}, {duration :D})");
                this.commandExecuter.Execute(command);
            }

            public void TuningSetMotorCurrent(string axis, double current, long duration)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"TuningSetMotorCurrent"}({axis}, {current :G17}, {duration :D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the servo-loop counterpart of the feedforward command, taking an axis index.
            /// It uses the same order of checks and the same bracketed-list output, and the array
            /// lengths are not compared before sending.
            /// </summary>
            public void TuningSetServoLoopGains(int axis, ServoLoopGain[] servoGains, double[] servoGainValues)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (servoGains == null)  {
                    throw new System.ArgumentNullException(nameof(servoGains));
                }
                foreach (var value in servoGains)  {
                    if (!Enum.IsDefined(typeof(ServoLoopGain), value)) {
                        // As in the feedforward command, the message names the argument "value"
                        // and shows the rejected number.
                        throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(ServoLoopGain)));
                    }
                }
                if (servoGainValues == null)  {
                    throw new System.ArgumentNullException(nameof(servoGainValues));
                }
                // Example: axis 1, gains whose underlying values are 3 and 4, and values {10,
                // 0.25} give "TuningSetServoLoopGains(@1, [3, 4], [10, 0.25])".
                string command = System.FormattableString.Invariant($"{"TuningSetServoLoopGains"}(@{axis}, [{string.Join(", ", System.Linq.Enumerable.Select(servoGains, a => System.FormattableString.Invariant($"{ a :D}")))}], [{string.Join(", ", System.Linq.Enumerable.Select(servoGainValues, a => System.FormattableString.Invariant($"{ a :G17}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the name form of the servo-loop gains command; only the axis check and the
            /// axis text in the output differ from the index form.
            /// </summary>
            public void TuningSetServoLoopGains(string axis, ServoLoopGain[] servoGains, double[] servoGainValues)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (servoGains == null)  {
                    throw new System.ArgumentNullException(nameof(servoGains));
                }
                foreach (var value in servoGains)  {
                    if (!Enum.IsDefined(typeof(ServoLoopGain), value)) {
                        throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(ServoLoopGain)));
                    }
                }
                if (servoGainValues == null)  {
                    throw new System.ArgumentNullException(nameof(servoGainValues));
                }
                string command = System.FormattableString.Invariant($"{"TuningSetServoLoopGains"}({axis}, [{string.Join(", ", System.Linq.Enumerable.Select(servoGains, a => System.FormattableString.Invariant($"{ a :D}")))}], [{string.Join(", ", System.Linq.Enumerable.Select(servoGainValues, a => System.FormattableString.Invariant($"{ a :G17}")))}])");
                this.commandExecuter.Execute(command);
            }
        }

        public sealed partial class GalvoCommands
        {
            /// <summary>
            /// This axis set is used to check every axis index or name. Value is read on each call,
            /// and once per element in the array loops, rather than kept in a local.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            /// <summary>
            /// This queue receives each finished command string; no method here reads a result back
            /// from it.
            /// </summary>
            private readonly ICommandQueue commandExecuter;
            /// <summary>
            /// Both dependencies are required: a null for either throws ArgumentNullException at
            /// construction, so the later methods use them without further null checks. The
            /// constructor is internal, so code outside the assembly cannot create this class
            /// directly.
            /// </summary>
            internal GalvoCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
            {
                this.refreshableAxisSet = refreshableAxisSet ?? throw new System.ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new System.ArgumentNullException(nameof(commandExecuter));
            }

            public void GalvoConfigureLaser1PulseWidth(int axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaser1PulseWidth"}(@{axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the name form of the laser 1 pulse width command.
            /// </summary>
            public void GalvoConfigureLaser1PulseWidth(string axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaser1PulseWidth"}({axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the index form of the laser 2 pulse width; it has the same shape as the
            /// laser 1 command except for the command name.
            /// </summary>
            public void GalvoConfigureLaser2PulseWidth(int axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaser2PulseWidth"}(@{axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureLaser2PulseWidth(string axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaser2PulseWidth"}({axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureLaserDelays(int axis, double onDelay, double offDelay)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaserDelays"}(@{axis}, {onDelay :G17}, {offDelay :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureLaserDelays(string axis, double onDelay, double offDelay)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaserDelays"}({axis}, {onDelay :G17}, {offDelay :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// laserMode is a plain long, not an enum, so no IsDefined check applies. Any number,
            /// including a negative one, is written as is with D.
            /// </summary>
            public void GalvoConfigureLaserMode(int axis, long laserMode)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaserMode"}(@{axis}, {laserMode :D})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureLaserMode(string axis, long laserMode)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaserMode"}({axis}, {laserMode :D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the index form of the output period; time passes through unchecked.
            /// </summary>
            public void GalvoConfigureLaserOutputPeriod(int axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaserOutputPeriod"}(@{axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureLaserOutputPeriod(string axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureLaserOutputPeriod"}({axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// The standby period follows the same single-time-value pattern as the output period.
            /// </summary>
            public void GalvoConfigureStandbyPeriod(int axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureStandbyPeriod"}(@{axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureStandbyPeriod(string axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureStandbyPeriod"}({axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the index form of the standby pulse width, with time sent as G17.
            /// </summary>
            public void GalvoConfigureStandbyPulseWidth(int axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureStandbyPulseWidth"}(@{axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureStandbyPulseWidth(string axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureStandbyPulseWidth"}({axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the index form of the suppression pulse width, with time sent as G17.
            /// </summary>
            public void GalvoConfigureSuppressionPulseWidth(int axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureSuppressionPulseWidth"}(@{axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoConfigureSuppressionPulseWidth(string axis, double time)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoConfigureSuppressionPulseWidth"}({axis}, {time :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// The scale factor is written with G17, so very small or large factors are sent in
            /// exponent form; for example, 1e-20 is written as "1E-20".
            /// </summary>
            public void GalvoEncoderScaleFactorSet(int axis, double encoderScaleFactor)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoEncoderScaleFactorSet"}(@{axis}, {encoderScaleFactor :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoEncoderScaleFactorSet(string axis, double encoderScaleFactor)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoEncoderScaleFactorSet"}({axis}, {encoderScaleFactor :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoLaserOutput(int axis, GalvoLaser laserState)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(GalvoLaser), laserState)) {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "laserState", (long)laserState, typeof(GalvoLaser)));
                }
                string command = System.FormattableString.Invariant($"{"GalvoLaserOutput"}(@{axis}, {laserState :D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the name form, with the same enum check before the axis name is written into
            /// the command.
            /// </summary>
            public void GalvoLaserOutput(string axis, GalvoLaser laserState)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(GalvoLaser), laserState)) {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "laserState", (long)laserState, typeof(GalvoLaser)));
                }
                string command = System.FormattableString.Invariant($"{"GalvoLaserOutput"}({axis}, {laserState :D})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoProjectionOff(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoProjectionOff"}(@{axis})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoProjectionOff(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoProjectionOff"}({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the counterpart of GalvoProjectionOff, with the same one-argument shape.
            /// </summary>
            public void GalvoProjectionOn(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoProjectionOn"}(@{axis})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoProjectionOn(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoProjectionOn"}({axis})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoProjectionSetCoefficients(int axis, double[] coefficients)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (coefficients == null)  {
                    throw new System.ArgumentNullException(nameof(coefficients));
                }
                string command = System.FormattableString.Invariant($"{"GalvoProjectionSetCoefficients"}(@{axis}, [{string.Join(", ", System.Linq.Enumerable.Select(coefficients, a => System.FormattableString.Invariant($"{ a :G17}")))}])");
                this.commandExecuter.Execute(command);
            }

            public void GalvoProjectionSetCoefficients(string axis, double[] coefficients)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (coefficients == null)  {
                    throw new System.ArgumentNullException(nameof(coefficients));
                }
                string command = System.FormattableString.Invariant($"{"GalvoProjectionSetCoefficients"}({axis}, [{string.Join(", ", System.Linq.Enumerable.Select(coefficients, a => System.FormattableString.Invariant($"{ a :G17}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// The angle is sent as G17 exactly as passed; no unit conversion or wrapping happens
            /// here.
            /// </summary>
            public void GalvoRotationSet(int axis, double angle)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoRotationSet"}(@{axis}, {angle :G17})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoRotationSet(string axis, double angle)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoRotationSet"}({axis}, {angle :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// The wobble off and on commands take only the axis, like the projection pair.
            /// </summary>
            public void GalvoWobbleOff(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoWobbleOff"}(@{axis})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoWobbleOff(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoWobbleOff"}({axis})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoWobbleOn(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = System.FormattableString.Invariant($"{"GalvoWobbleOn"}(@{axis})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoWobbleOn(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = System.FormattableString.Invariant($"{"GalvoWobbleOn"}({axis})");
                this.commandExecuter.Execute(command);
            }

            public void GalvoWobbleSetConfiguration(int axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode)) {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "wobbleMode", (long)wobbleMode, typeof(GalvoWobbleMode)));
                }
                if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType)) {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "wobbleType", (long)wobbleType, typeof(GalvoWobbleType)));
                }
                string command = System.FormattableString.Invariant($"{"GalvoWobbleSetConfiguration"}(@{axis}, {amplitudeParallel :G17}, {amplitudePerpendicular :G17}, {frequency :G17}, {wobbleMode :D}, {wobbleType :D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the name form, with the same two enum checks in the same order.
            /// </summary>
            public void GalvoWobbleSetConfiguration(string axis, double amplitudeParallel, double amplitudePerpendicular, double frequency, GalvoWobbleMode wobbleMode, GalvoWobbleType wobbleType)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(GalvoWobbleMode), wobbleMode)) {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "wobbleMode", (long)wobbleMode, typeof(GalvoWobbleMode)));
                }
                if (!Enum.IsDefined(typeof(GalvoWobbleType), wobbleType)) {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "wobbleType", (long)wobbleType, typeof(GalvoWobbleType)));
                }
                string command = System.FormattableString.Invariant($"{"GalvoWobbleSetConfiguration"}({axis}, {amplitudeParallel :G17}, {amplitudePerpendicular :G17}, {frequency :G17}, {wobbleMode :D}, {wobbleType :D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This takes no axis, so the axis set is not touched, and the command is always
            /// "IfovOff()".
            /// </summary>
            public void IfovOff()
            {
                string command = System.FormattableString.Invariant($"{"IfovOff"}()");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This has the same shape as IfovOff and always sends "IfovOn()".
            /// </summary>
            public void IfovOn()
            {
                string command = System.FormattableString.Invariant($"{"IfovOn"}()");
                this.commandExecuter.Execute(command);
            }

            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV)
            {
                if (axisPairH == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairH));
                }
                foreach (var value in axisPairH)  {
                    // Value is read once per element, so each index is checked against the axis
                    // set returned at that moment.
                    this.refreshableAxisSet.Value.ValidateAxisIndex(value);
                }
                if (axisPairV == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairV));
                }
                foreach (var value in axisPairV)  {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(value);
                }
                // The inner Invariant call has no format specifier; for an int it produces plain
                // digits, with a minus sign for negatives.
                string command = System.FormattableString.Invariant($"{"IfovSetAxisPairs"}([{string.Join(", ", System.Linq.Enumerable.Select(axisPairH, a => System.FormattableString.Invariant($"@{ a }")))}], [{string.Join(", ", System.Linq.Enumerable.Select(axisPairV, a => System.FormattableString.Invariant($"@{ a }")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// In the name form, names are written bare, so {"X", "Y"} and {"U", "V"} give
            /// "IfovSetAxisPairs([X, Y], [U, V])".
            /// </summary>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV)
            {
                if (axisPairH == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairH));
                }
                foreach (var value in axisPairH)  {
                    this.refreshableAxisSet.Value.ValidateAxisName(value);
                }
                if (axisPairV == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairV));
                }
                foreach (var value in axisPairV)  {
                    this.refreshableAxisSet.Value.ValidateAxisName(value);
                }
                string command = System.FormattableString.Invariant($"{"IfovSetAxisPairs"}([{string.Join(", ", System.Linq.Enumerable.Select(axisPairH, a => System.FormattableString.Invariant($"{ a }")))}], [{string.Join(", ", System.Linq.Enumerable.Select(axisPairV, a => System.FormattableString.Invariant($"{ a }")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This adds the two scale factors after the lists as G17 values, horizontal first and
            /// then vertical; the factors themselves are not checked.
            /// </summary>
            public void IfovSetAxisPairs(int[] axisPairH, int[] axisPairV, double scaleFactorH, double scaleFactorV)
            {
                if (axisPairH == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairH));
                }
                foreach (var value in axisPairH)  {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(value);
                }
                if (axisPairV == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairV));
                }
                foreach (var value in axisPairV)  {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(value);
                }
                // Example: {0, 1}, {2, 3}, 1 and 0.5 give "IfovSetAxisPairs([@0, @1], [@2, @3], 1,
                // 0.5)".
                string command = System.FormattableString.Invariant($"{"IfovSetAxisPairs"}([{string.Join(", ", System.Linq.Enumerable.Select(axisPairH, a => System.FormattableString.Invariant($"@{ a }")))}], [{string.Join(", ", System.Linq.Enumerable.Select(axisPairV, a => System.FormattableString.Invariant($"@{ a }")))}], {scaleFactorH :G17}, {scaleFactorV :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This is the name form of the scaled pairing, with the same order of checks and the
            /// names written bare.
            /// </summary>
            public void IfovSetAxisPairs(string[] axisPairH, string[] axisPairV, double scaleFactorH, double scaleFactorV)
            {
                if (axisPairH == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairH));
                }
                foreach (var value in axisPairH)  {
                    this.refreshableAxisSet.Value.ValidateAxisName(value);
                }
                if (axisPairV == null)  {
                    throw new System.ArgumentNullException(nameof(axisPairV));
                }
                foreach (var value in axisPairV)  {
                    this.refreshableAxisSet.Value.ValidateAxisName(value);
                }
                string command = System.FormattableString.Invariant($"{"IfovSetAxisPairs"}([{string.Join(", ", System.Linq.Enumerable.Select(axisPairH, a => System.FormattableString.Invariant($"{ a }")))}], [{string.Join(", ", System.Linq.Enumerable.Select(axisPairV, a => System.FormattableString.Invariant($"{ a }")))}], {scaleFactorH :G17}, {scaleFactorV :G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// The size is sent without any axis or range check; 2.5 gives "IfovSetSize(2.5)".
            /// </summary>
            public void IfovSetSize(double size)
            {
                string command = System.FormattableString.Invariant($"{"IfovSetSize"}({size :G17})");
                this.commandExecuter.Execute(command);
            }

            public void IfovSetSyncAxes(int[] axes)
            {
                if (axes == null)  {
                    throw new System.ArgumentNullException(nameof(axes));
                }
                foreach (var value in axes)  {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(value);
                }
                string command = System.FormattableString.Invariant($"{"IfovSetSyncAxes"}([{string.Join(", ", System.Linq.Enumerable.Select(axes, a => System.FormattableString.Invariant($"@{ a }")))}])");
                this.commandExecuter.Execute(command);
            }
        }
    }
    #pragma warning restore CS1591
}
