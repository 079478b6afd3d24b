using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// This type provides access to controller commands that are executed within a queue.
	/// More information about these commands from the programming manual.
	/// </summary>
	public sealed partial class CommandQueueCommands
	{
        /// <summary>
        /// Exposes access to individual commands for motion setup commands.
        /// </summary>
        public sealed partial class MotionSetupCommands
        {
            #region Methods

            /// <summary>
            /// The SetupCoordinatedRampValue command specifies the coordinated ramp used in coordinated motion.
            /// </summary>
            /// <param name = "rampMode">The ramp mode parameter specifies the way the ramp value is used when calculating the ramp rate.</param>
            /// <param name = "rampValue">The ramp rate value used in the calculation of the ramp rate. This value takes motion units.</param>
            public void SetupCoordinatedRampValue(RampMode rampMode, double rampValue)
            {
			    if (!Enum.IsDefined(typeof(RampMode), rampMode))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
			    }
			
                string command = FormattableString.Invariant($"SetupCoordinatedRampValue({rampMode:D}, {rampValue:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupCoordinatedRampValue command specifies the coordinated ramp used in coordinated motion.
            /// </summary>
            /// <param name = "rampModeAccel">The acceleration ramp mode parameter specifies the way the ramp value is used when calculating the ramp rate.</param>
            /// <param name = "rampValueAccel">The acceleration ramp rate value used in the calculation of the ramp rate. This value takes position units.</param>
            /// <param name = "rampModeDecel">The deceleration ramp mode parameter specifies the way the ramp value is used when calculating the ramp rate.</param>
            /// <param name = "rampValueDecel">The deceleration ramp rate value used in the calculation of the ramp rate. This value takes position units.</param>
            public void SetupCoordinatedRampValue(RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
            {
			    if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), (int)rampModeAccel, typeof(RampMode)));
			    }
			
			    if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), (int)rampModeDecel, typeof(RampMode)));
			    }
			
                string command = FormattableString.Invariant($"SetupCoordinatedRampValue({rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupCoordinatedSpeed command sets the motion speed for subsequent coordinated motions.
            /// </summary>
            /// <param name = "speed">The coordinated speed for all coordinated motions. This parameter is in position / time terms, where position is Task Distance Units and time is Task Time Units.</param>
            public void SetupCoordinatedSpeed(double speed)
            {
                string command = FormattableString.Invariant($"SetupCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupDependentCoordinatedAccelLimit command specifies a dependent coordinated acceleration limit to be used during coordinated motions.
            /// </summary>
            /// <param name = "accelLimitDependent">The acceleration limit in units of task distance units / ms^2. Specify a value of zero for no limit.</param>
            public void SetupDependentCoordinatedAccelLimit(double accelLimitDependent)
            {
                string command = FormattableString.Invariant($"SetupDependentCoordinatedAccelLimit({accelLimitDependent:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupDependentCoordinatedRampRate command specifies the dependent coordinated ramp rate used in coordinated motion.
            /// </summary>
            /// <param name = "rampValue">The acceleration / deceleration ramp rate, in units of task distance units / ms^2.</param>
            public void SetupDependentCoordinatedRampRate(double rampValue)
            {
                string command = FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValue:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupDependentCoordinatedRampRate command specifies the dependent coordinated ramp rate used in coordinated motion.
            /// </summary>
            /// <param name = "rampValueAccel">The acceleration ramp rate, in units of task distance units / ms^2.</param>
            /// <param name = "rampValueDecel">The deceleration ramp rate, in units of task distance units / ms^2.</param>
            public void SetupDependentCoordinatedRampRate(double rampValueAccel, double rampValueDecel)
            {
                string command = FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValueAccel:G17}, {rampValueDecel:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupDependentCoordinatedSpeed command sets the dependent path speed for subsequent coordinated motions.
            /// </summary>
            /// <param name = "speed">The dependent coordinated speed for all coordinated motions. This parameter is in [task distance units]/[task time units].</param>
            public void SetupDependentCoordinatedSpeed(double speed)
            {
                string command = FormattableString.Invariant($"SetupDependentCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupTaskDistanceUnits command sets the task distance units.
            /// </summary>
            /// <param name = "distanceUnits">Specifies the distance units for position parameters used for path moves.</param>
            public void SetupTaskDistanceUnits(DistanceUnits distanceUnits)
            {
			    if (!Enum.IsDefined(typeof(DistanceUnits), distanceUnits))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(distanceUnits), (long)distanceUnits, typeof(DistanceUnits)));
			    }
			
                string command = FormattableString.Invariant($"SetupTaskDistanceUnits({distanceUnits:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupTaskTargetMode command specifies the target mode to be used in path moves.
            /// </summary>
            /// <param name = "targetMode">Sets the target mode for subsequent moves.</param>
            public void SetupTaskTargetMode(TargetMode targetMode)
            {
			    if (!Enum.IsDefined(typeof(TargetMode), targetMode))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(targetMode), (long)targetMode, typeof(TargetMode)));
			    }
			
                string command = FormattableString.Invariant($"SetupTaskTargetMode({targetMode:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupTaskTimeUnits command sets the time units associated with path velocities and acceleration.
            /// </summary>
            /// <param name = "timeUnits">Specifies the time units for velocity parameters used for path moves.</param>
            public void SetupTaskTimeUnits(TimeUnits timeUnits)
            {
			    if (!Enum.IsDefined(typeof(TimeUnits), timeUnits))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(timeUnits), (long)timeUnits, typeof(TimeUnits)));
			    }
			
                string command = FormattableString.Invariant($"SetupTaskTimeUnits({timeUnits:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SetupTaskWaitMode command specifies the wait mode to be used in path moves.
            /// </summary>
            /// <param name = "waitMode">Sets the wait mode for subsequent moves.</param>
            public void SetupTaskWaitMode(WaitMode waitMode)
            {
			    if (!Enum.IsDefined(typeof(WaitMode), waitMode))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waitMode), (long)waitMode, typeof(WaitMode)));
			    }
			
                string command = FormattableString.Invariant($"SetupTaskWaitMode({waitMode:D})");
                commandExecuter.Execute(command);
            }
            #endregion
        }
        /// <summary>
        /// Exposes access to individual commands for safe zone commands.
        /// </summary>
        public sealed class SafeZoneCommands
        {
            #region Constructors/Destructor

			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandQueue commandExecuter;

    		/// <summary>
    		/// Do not use in application code. This constructor must be in this form for source-generated tests.
    		/// </summary>
			internal SafeZoneCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

            #endregion

            #region Methods

            /// <summary>
            /// The SafeZoneBoundaryAdd command adds a boundary for the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            /// <param name = "axis">Axis index to define the axis the safe zone is monitoring.</param>
            /// <param name = "lowerBound">Defines the lower boundary of the safe zone for a safe-zone that is a cuboid shape.</param>
            /// <param name = "upperBound">Defines the upper boundary of the safe zone for a safe-zone that is a cuboid shape.</param>
            public void SafeZoneBoundaryAdd(long zone, int axis, double lowerBound, double upperBound)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, @{axis}, {lowerBound:G17}, {upperBound:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SafeZoneBoundaryAdd command adds a boundary for the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            /// <param name = "axis">Axis name to define the axis the safe zone is monitoring.</param>
            /// <param name = "lowerBound">Defines the lower boundary of the safe zone for a safe-zone that is a cuboid shape.</param>
            /// <param name = "upperBound">Defines the upper boundary of the safe zone for a safe-zone that is a cuboid shape.</param>
            public void SafeZoneBoundaryAdd(long zone, string axis, double lowerBound, double upperBound)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, {axis}, {lowerBound:G17}, {upperBound:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SafeZoneBoundaryRemove command removes a boundary for the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            /// <param name = "axis">Axis index to use.</param>
            public void SafeZoneBoundaryRemove(long zone, int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, @{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SafeZoneBoundaryRemove command removes a boundary for the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            /// <param name = "axis">Axis name to use.</param>
            public void SafeZoneBoundaryRemove(long zone, string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"SafeZoneBoundaryRemove({zone:D}, {axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SafeZoneBoundaryRemoveAll command removes all boundaries for the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            public void SafeZoneBoundaryRemoveAll(long zone)
            {
                string command = FormattableString.Invariant($"SafeZoneBoundaryRemoveAll({zone:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SafeZoneOff command disables the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            public void SafeZoneOff(long zone)
            {
                string command = FormattableString.Invariant($"SafeZoneOff({zone:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SafeZoneOn command enables the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            public void SafeZoneOn(long zone)
            {
                string command = FormattableString.Invariant($"SafeZoneOn({zone:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The SafeZoneSetType command sets the safezone type for the SafeZone parameter.
            /// </summary>
            /// <param name = "zone">Safe zone index to configure.</param>
            /// <param name = "zoneType">SafeZone Type that this safe zone will use.</param>
            public void SafeZoneSetType(long zone, SafeZoneType zoneType)
            {
			    if (!Enum.IsDefined(typeof(SafeZoneType), zoneType))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(zoneType), (long)zoneType, typeof(SafeZoneType)));
			    }
			
                string command = FormattableString.Invariant($"SafeZoneSetType({zone:D}, {zoneType:D})");
                commandExecuter.Execute(command);
            }
            #endregion
        }
        /// <summary>
        /// Exposes access to individual commands for transformation commands.
        /// </summary>
        public sealed class TransformationCommands
        {
            #region Constructors/Destructor

			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandQueue commandExecuter;

    		/// <summary>
    		/// Do not use in application code. This constructor must be in this form for source-generated tests.
    		/// </summary>
			internal TransformationCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

            #endregion

            #region Methods

            /// <summary>
            /// The CTransformationDisable command disables the specified transformation for the parent core.
            /// </summary>
            /// <param name = "transformationName">Transformation name.</param>
            public void CTransformationDisable(string transformationName)
            {
			    if (transformationName == null)
			    {
			        throw new ArgumentNullException(nameof(transformationName));
			    }
			
                string command = FormattableString.Invariant($"CTransformationDisable(\"{transformationName}\")");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationDisable command disables the specified transformation for the parent core.
            /// </summary>
            /// <param name = "transformationNames">A list variable containing transformation names.</param>
            public void CTransformationDisable(string[] transformationNames)
            {
			    if (transformationNames == null)
			    {
			        throw new ArgumentNullException(nameof(transformationNames));
			    }
			
                string command = FormattableString.Invariant($"CTransformationDisable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationEnable command enables the specified transformation for the parent core.
            /// </summary>
            /// <param name = "transformationName">Transformation name.</param>
            public void CTransformationEnable(string transformationName)
            {
			    if (transformationName == null)
			    {
			        throw new ArgumentNullException(nameof(transformationName));
			    }
			
                string command = FormattableString.Invariant($"CTransformationEnable(\"{transformationName}\")");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationEnable command enables the specified transformation for the parent core.
            /// </summary>
            /// <param name = "transformationNames">A list variable containing transformation names. Transformations will be enabled in the order they appear in this list.</param>
            public void CTransformationEnable(string[] transformationNames)
            {
			    if (transformationNames == null)
			    {
			        throw new ArgumentNullException(nameof(transformationNames));
			    }
			
                string command = FormattableString.Invariant($"CTransformationEnable([{string.Join(", ", transformationNames.Select(name => FormattableString.Invariant($"\"{name}\"")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationSetInputAxes command sets the input axes of the specified coordinate transformation on the parent core.
            /// </summary>
            /// <param name = "transformationName">Transformation name.</param>
            /// <param name = "inputAxes">A list variable containing axis indexes for the axes used for input corresponding to the source axes of the transformation.</param>
            public void CTransformationSetInputAxes(string transformationName, int[] inputAxes)
            {
			    if (transformationName == null)
			    {
			        throw new ArgumentNullException(nameof(transformationName));
			    }
			
			    if (inputAxes == null)
			    {
			        throw new ArgumentNullException(nameof(inputAxes));
			    }
			
			    foreach (int axis in inputAxes)
			    {
			        refreshableAxisSet.Value.ValidateAxisIndex(axis);
			    }
			
                string command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axisIndex => FormattableString.Invariant($"@{axisIndex}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationSetInputAxes command sets the input axes of the specified coordinate transformation on the parent core.
            /// </summary>
            /// <param name = "transformationName">Transformation name.</param>
            /// <param name = "inputAxes">A list variable containing axis names for the axes used for input corresponding to the source axes of the transformation.</param>
            public void CTransformationSetInputAxes(string transformationName, string[] inputAxes)
            {
			    if (transformationName == null)
			    {
			        throw new ArgumentNullException(nameof(transformationName));
			    }
			
			    if (inputAxes == null)
			    {
			        throw new ArgumentNullException(nameof(inputAxes));
			    }
			
			    foreach (string axis in inputAxes)
			    {
			        refreshableAxisSet.Value.ValidateAxisName(axis);
			    }
			
                string command = FormattableString.Invariant($"CTransformationSetInputAxes(\"{transformationName}\", [{string.Join(", ", inputAxes.Select(axisName => FormattableString.Invariant($"{axisName}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationSetOutputAxes command sets the output axes of the specified coordinate transformation on the parent core.
            /// </summary>
            /// <param name = "transformationName">Transformation name.</param>
            /// <param name = "outputAxes">A list variable containing axis indexes for the axes used for output corresponding to the destination axes of the transformation.</param>
            public void CTransformationSetOutputAxes(string transformationName, int[] outputAxes)
            {
			    if (transformationName == null)
			    {
			        throw new ArgumentNullException(nameof(transformationName));
			    }
			
			    if (outputAxes == null)
			    {
			        throw new ArgumentNullException(nameof(outputAxes));
			    }
			
			    foreach (int axis in outputAxes)
			    {
			        refreshableAxisSet.Value.ValidateAxisIndex(axis);
			    }
			
                string command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axisIndex => FormattableString.Invariant($"@{axisIndex}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationSetOutputAxes command sets the output axes of the specified coordinate transformation on the parent core.
            /// </summary>
            /// <param name = "transformationName">Transformation name.</param>
            /// <param name = "outputAxes">A list variable containing axis names for the axes used for output corresponding to the destination axes of the transformation.</param>
            public void CTransformationSetOutputAxes(string transformationName, string[] outputAxes)
            {
			    if (transformationName == null)
			    {
			        throw new ArgumentNullException(nameof(transformationName));
			    }
			
			    if (outputAxes == null)
			    {
			        throw new ArgumentNullException(nameof(outputAxes));
			    }
			
			    foreach (string axis in outputAxes)
			    {
			        refreshableAxisSet.Value.ValidateAxisName(axis);
			    }
			
                string command = FormattableString.Invariant($"CTransformationSetOutputAxes(\"{transformationName}\", [{string.Join(", ", outputAxes.Select(axisName => FormattableString.Invariant($"{axisName}")))}])");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// The CTransformationSetProperty command sets the index property relative to the transformation.
            /// </summary>
            /// <param name = "transformationName">Transformation name.</param>
            /// <param name = "property">Property name.</param>
            /// <param name = "value">New property value.</param>
            public void CTransformationSetProperty(string transformationName, string property, double value)
            {
			    if (transformationName == null)
			    {
			        throw new ArgumentNullException(nameof(transformationName));
			    }
			
			    if (property == null)
			    {
			        throw new ArgumentNullException(nameof(property));
			    }
			
                string command = FormattableString.Invariant($"CTransformationSetProperty(\"{transformationName}\", \"{property}\", {value:G17})");
                commandExecuter.Execute(command);
            }
            #endregion
        }
        /// <summary>
        /// Exposes access to individual commands for calibration commands.
        /// </summary>
        public sealed class CalibrationCommands
        {
            #region Constructors/Destructor

			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandQueue commandExecuter;

    		/// <summary>
    		/// Do not use in application code. This constructor must be in this form for source-generated tests.
    		/// </summary>
			internal CalibrationCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

            #endregion

            #region Methods

            /// <summary>
            /// Loads a calibration table from file for use on the controller.
            /// </summary>
            /// <param name = "calibrationType">The type of calibration to load.</param>
            /// <param name = "controllerFileName">The controller file containing the position compensation constants. Use the Controller File Manager in the Automation1 Configurator for information on loading files to the controller.</param>
            public void CalibrationLoad(CalibrationType calibrationType, string controllerFileName)
            {
			    if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(calibrationType), (int)calibrationType, typeof(CalibrationType)));
			    }
			
			    if (controllerFileName == null)
			    {
			        throw new ArgumentNullException(nameof(controllerFileName));
			    }
			
                string command = FormattableString.Invariant($"CalibrationLoad({calibrationType:D}, \"{controllerFileName}\")");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Unloads a calibration table on the controller.
            /// </summary>
            /// <param name = "calibrationType">The type of calibration to unload.</param>
            public void CalibrationUnload(CalibrationType calibrationType)
            {
			    if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
			    {
			        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(calibrationType), (int)calibrationType, typeof(CalibrationType)));
			    }
			
                string command = FormattableString.Invariant($"CalibrationUnload({calibrationType:D})");
                commandExecuter.Execute(command);
            }
            #endregion
        }
        /// <summary>
        /// Exposes access to individual commands for drive analog control commands.
        /// </summary>
        public sealed partial class DriveAnalogControlCommands
        {
            #region Constructors/Destructor

			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandQueue commandExecuter;

    		/// <summary>
    		/// Do not use in application code. This constructor must be in this form for source-generated tests.
    		/// </summary>
			internal DriveAnalogControlCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

            #endregion

            #region Methods

            /// <summary>
            /// Configures analog input for 'Acceleration Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Acceleration Feed-Forward Mode' control.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Acceleration Feed-Forward Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Acceleration Feed-Forward Mode' control.</param>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(int axis, long analogInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput(@{axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Acceleration Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Acceleration Feed-Forward Mode' control.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Acceleration Feed-Forward Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Acceleration Feed-Forward Mode' control.</param>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(string axis, long analogInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput({axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Acceleration Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to disable.</param>
            public void DriveAnalogAccelerationFeedforwardOff(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Acceleration Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to disable.</param>
            public void DriveAnalogAccelerationFeedforwardOff(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Acceleration Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to enable.</param>
            public void DriveAnalogAccelerationFeedforwardOn(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Acceleration Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to enable.</param>
            public void DriveAnalogAccelerationFeedforwardOn(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Current Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Current Control Mode' control.</param>
            /// <param name = "digitalInputNum">Digital input to use for 'Current Control Mode' control. Input must be DigitalInput0, DigitalInput1, DigitalInput2, or DigitalInput3.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Current Control Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Current Control Mode' control.</param>
            public void DriveAnalogCurrentControlConfigureInput(int axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput(@{axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Current Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Current Control Mode' control.</param>
            /// <param name = "digitalInputNum">Digital input to use for 'Current Control Mode' control. Input must be DigitalInput0, DigitalInput1, DigitalInput2, or DigitalInput3.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Current Control Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Current Control Mode' control.</param>
            public void DriveAnalogCurrentControlConfigureInput(string axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput({axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Current Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to disable.</param>
            public void DriveAnalogCurrentControlOff(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogCurrentControlOff(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Current Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to disable.</param>
            public void DriveAnalogCurrentControlOff(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogCurrentControlOff({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Current Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to enable.</param>
            public void DriveAnalogCurrentControlOn(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogCurrentControlOn(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Current Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to enable.</param>
            public void DriveAnalogCurrentControlOn(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogCurrentControlOn({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Position Control Mode'. control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to configure.</param>
            /// <param name = "inputNum">Analog input to use for 'Position Control Mode' control.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Position Control Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Position Control Mode' control.</param>
            public void DriveAnalogPositionControlConfigureInput(int axis, long inputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlConfigureInput(@{axis}, {inputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Position Control Mode'. control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to configure.</param>
            /// <param name = "inputNum">Analog input to use for 'Position Control Mode' control.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Position Control Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Position Control Mode' control.</param>
            public void DriveAnalogPositionControlConfigureInput(string axis, long inputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlConfigureInput({axis}, {inputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures the speed clamp used in 'Position Control Mode'.
            /// </summary>
            /// <param name = "axis">Axis index to configure.</param>
            /// <param name = "maxSpeed">Maximum positive and negative speeds that can be commanded.</param>
            public void DriveAnalogPositionControlConfigureSpeedClamp(int axis, double maxSpeed)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlConfigureSpeedClamp(@{axis}, {maxSpeed:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures the speed clamp used in 'Position Control Mode'.
            /// </summary>
            /// <param name = "axis">Axis name to configure.</param>
            /// <param name = "maxSpeed">Maximum positive and negative speeds that can be commanded.</param>
            public void DriveAnalogPositionControlConfigureSpeedClamp(string axis, double maxSpeed)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlConfigureSpeedClamp({axis}, {maxSpeed:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Position Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to disable.</param>
            public void DriveAnalogPositionControlOff(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlOff(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Position Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to disable.</param>
            public void DriveAnalogPositionControlOff(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlOff({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Position Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to enable.</param>
            public void DriveAnalogPositionControlOn(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlOn(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Position Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to enable.</param>
            public void DriveAnalogPositionControlOn(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogPositionControlOn({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Velocity Control Mode'. control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Velocity Control Mode' control.</param>
            /// <param name = "digitalInputNum">Digital input to use for 'Velocity Control Mode' control. Input must be DigitalInput0, DigitalInput1, DigitalInput2, or DigitalInput3.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Velocity Control Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Velocity Control Mode' control.</param>
            public void DriveAnalogVelocityControlConfigureInput(int axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityControlConfigureInput(@{axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Velocity Control Mode'. control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Velocity Control Mode' control.</param>
            /// <param name = "digitalInputNum">Digital input to use for 'Velocity Control Mode' control. Input must be DigitalInput0, DigitalInput1, DigitalInput2, or DigitalInput3.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Velocity Control Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Velocity Control Mode' control.</param>
            public void DriveAnalogVelocityControlConfigureInput(string axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityControlConfigureInput({axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Velocity Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to disable.</param>
            public void DriveAnalogVelocityControlOff(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityControlOff(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Velocity Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to disable.</param>
            public void DriveAnalogVelocityControlOff(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityControlOff({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Velocity Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to enable.</param>
            public void DriveAnalogVelocityControlOn(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityControlOn(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Enables 'Velocity Control Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to enable.</param>
            public void DriveAnalogVelocityControlOn(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityControlOn({axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Velocity Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Velocity Feed-Forward Mode' control.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Velocity Feed-Forward Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Velocity Feed-Forward Mode' control.</param>
            public void DriveAnalogVelocityFeedforwardConfigureInput(int axis, long analogInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityFeedforwardConfigureInput(@{axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Configures analog input for 'Velocity Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to configure.</param>
            /// <param name = "analogInputNum">Analog input to use for 'Velocity Feed-Forward Mode' control.</param>
            /// <param name = "inputScale">Scaling factor to apply to user input for 'Velocity Feed-Forward Mode' control.</param>
            /// <param name = "inputOffset">Offset to apply to user input for 'Velocity Feed-Forward Mode' control.</param>
            public void DriveAnalogVelocityFeedforwardConfigureInput(string axis, long analogInputNum, double inputScale, double inputOffset)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityFeedforwardConfigureInput({axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Velocity Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis index to disable.</param>
            public void DriveAnalogVelocityFeedforwardOff(int axis)
            {
			    refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityFeedforwardOff(@{axis})");
                commandExecuter.Execute(command);
            }

            /// <summary>
            /// Disables 'Velocity Feed-Forward Mode' control of the specified axis.
            /// </summary>
            /// <param name = "axis">Axis name to disable.</param>
            public void DriveAnalogVelocityFeedforwardOff(string axis)
            {
			    refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DriveAnalogVelocityFeedforwardOff({axis})");
                commandExecuter.Execute(command);
            }
            #endregion
        }
    }
}
