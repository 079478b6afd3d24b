using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Parameters pertaining to Autofocus.
    /// </summary>
    public sealed class AutofocusAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "Autofocus";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// The range around the target value to ignore when calculating corrections to the autofocus movement.
        /// </summary>
        public FloatParameter AutofocusDeadband { get; }
        
        /// <summary>
        /// This scale factor converts from encoder count to voltage for the autofocus system. Set this value to the proper value for a non voltage-to-voltage system.
        /// </summary>
        public DoubleParameter AutofocusEncoderScaleFactor { get; }
        
        /// <summary>
        /// The P gain of the PID loop for the Autofocus system.
        /// </summary>
        public FloatParameter AutofocusGainK { get; }
        
        /// <summary>
        /// The reset integral gain of the PID loop for the Autofocus system.
        /// </summary>
        public FloatParameter AutofocusGainKi1 { get; }
        
        /// <summary>
        /// The integral limit of the PID loop for the Autofocus system.
        /// </summary>
        public FloatParameter AutofocusGainKi2 { get; }
        
        /// <summary>
        /// The low pass loop for the Autofocus system (so loop cutoff frequency = 1/(2 pi Ki3)).
        /// </summary>
        public FloatParameter AutofocusGainKi3 { get; }
        
        /// <summary>
        /// The maximum integrator contribution for the PID loop for the Autofocus system. This prevents some anti-reset windup functions without using a windup constant.
        /// </summary>
        public FloatParameter AutofocusGainKi4 { get; }
        
        /// <summary>
        /// The 1st derivative gain of the PID loop for the Autofocus system.
        /// </summary>
        public FloatParameter AutofocusGainKi5 { get; }

        /// <summary>
        /// The 'feed-forward gain' coefficient. This gain multiplies the speed of the motion during the autofocus operation, and it is added to the correction voltage.
        /// </summary>
        public DoubleParameter AutofocusGainTff { get; }

        /// <summary>
        /// The Aeroscript input signal to deactivate autofocus.
        /// </summary>
        public IntegerParameter AutofocusHoldInput { get; }

        /// <summary>
        /// The ramp time in ms to transition to autofocus when the move starts.
        /// </summary>
        public IntegerParameter AutofocusInitialRampTime { get; }

        /// <summary>
        /// The Aeroscript input signal to clamp autofocus motion.
        /// </summary>
        public IntegerParameter AutofocusInput { get; }

        /// <summary>
        /// The upper error limit in user-defined units. If the error output is greater than this may change the controller state to Autofocus limit.
        /// </summary>
        public DoubleParameter AutofocusLimitHigh { get; }

        /// <summary>
        /// The lower error limit in user-defined units. If the error output is less than this may change the controller state to Autofocus limit.
        /// </summary>
        public DoubleParameter AutofocusLimitLow { get; }

        /// <summary>
        /// Autofocus system status parameter. This indicates if the autofocus is running.
        /// </summary>
        public IntegerParameter AutofocusSetup { get; }

        /// <summary>
        /// The max speed the 'Autofocus on the Fly' will move the Z axis while it is activated.
        /// </summary>
        public DoubleParameter AutofocusSpeedClamp { get; }

        /// <summary>
        /// The target voltage reference for autofocus to try to achieve.
        /// </summary>
        public FloatParameter AutofocusTarget { get; }

        /// <summary>
        /// Every autofocus parameter uses the Axis context, so the context key selects which axis
        /// the values apply to.
        /// </summary>
        internal AutofocusAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // The Add calls are in alphabetical order, and that order becomes the order of
            // AllParameters.
            var allParameters = new List<Parameter>();
            // The gains, deadband and target are FloatParameter, while the encoder scale,
            // feed-forward gain, limits and speed clamp are DoubleParameter. A value keeps the
            // precision of its parameter type.
            allParameters.Add(this.AutofocusDeadband = new FloatParameter(ControllerContext.Axis, contextKey, 324, "AutofocusDeadband", "volts", 0, 10, 0, getParameter, setParameter));
            allParameters.Add(this.AutofocusEncoderScaleFactor = new DoubleParameter(ControllerContext.Axis, contextKey, 520, "AutofocusEncoderScaleFactor", "Volts / Encoder Count", 1, null, 0, getParameter, setParameter));
            allParameters.Add(this.AutofocusGainK = new FloatParameter(ControllerContext.Axis, contextKey, 326, "AutofocusGainK", null, 0, null, 0, getParameter, setParameter));
            allParameters.Add(this.AutofocusGainKi1 = new FloatParameter(ControllerContext.Axis, contextKey, 325, "AutofocusGainKi1", null, 0, null, 0, getParameter, setParameter));
            allParameters.Add(this.AutofocusGainKi2 = new FloatParameter(ControllerContext.Axis, contextKey, 352, "AutofocusGainKi2", null, 0, null, 0, getParameter, setParameter));
            allParameters.Add(this.AutofocusGainKi3 = new FloatParameter(ControllerContext.Axis, contextKey, 517, "AutofocusGainKi3", null, 0, null, 0, getParameter, setParameter));
            allParameters.Add(this.AutofocusGainKi4 = new FloatParameter(ControllerContext.Axis, contextKey, 518, "AutofocusGainKi4", null, 0, null, 0, getParameter, setParameter));
            allParameters.Add(this.AutofocusGainKi5 = new FloatParameter(ControllerContext.Axis, contextKey, 519, "AutofocusGainKi5", null, 0, null, 0, getParameter, setParameter));
            // AutofocusGainTff passes null for both trailing numeric arguments.
            allParameters.Add(this.AutofocusGainTff = new DoubleParameter(ControllerContext.Axis, contextKey, 534, "AutofocusGainTff", "User Units / Volt", 0, null, null, getParameter, setParameter));
            // AutofocusHoldInput passes -1 as both its first and its last numeric argument.
            allParameters.Add(this.AutofocusHoldInput = new IntegerParameter(ControllerContext.Axis, contextKey, 330, "AutofocusHoldInput", null, -1, 23, -1, getParameter, setParameter));
            allParameters.Add(this.AutofocusInitialRampTime = new IntegerParameter(ControllerContext.Axis, contextKey, 347, "AutofocusInitialRampTime", "time milliseconds", 0, 1000, 0, getParameter, setParameter));
            // AutofocusInput uses 0, 9 and -1, a narrower set than AutofocusHoldInput's -1, 23 and
            // -1.
            allParameters.Add(this.AutofocusInput = new IntegerParameter(ControllerContext.Axis, contextKey, 322, "AutofocusInput", null, 0, 9, -1, getParameter, setParameter));
            // AutofocusLimitHigh and AutofocusLimitLow carry the "distance" label and pass null
            // for both trailing numeric arguments.
            allParameters.Add(this.AutofocusLimitHigh = new DoubleParameter(ControllerContext.Axis, contextKey, 328, "AutofocusLimitHigh", "distance", 0, null, null, getParameter, setParameter));
            allParameters.Add(this.AutofocusLimitLow = new DoubleParameter(ControllerContext.Axis, contextKey, 327, "AutofocusLimitLow", "distance", 0, null, null, getParameter, setParameter));
            // AutofocusSetup passes 0 followed by two nulls.
            allParameters.Add(this.AutofocusSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 331, "AutofocusSetup", null, 0, null, null, getParameter, setParameter));
            allParameters.Add(this.AutofocusSpeedClamp = new DoubleParameter(ControllerContext.Axis, contextKey, 329, "AutofocusSpeedClamp", "velocity", 0, null, 0, getParameter, setParameter));
            // AutofocusTarget carries the "volts" label, with numeric arguments 0, 10 and -10.
            allParameters.Add(this.AutofocusTarget = new FloatParameter(ControllerContext.Axis, contextKey, 323, "AutofocusTarget", "volts", 0, 10, -10, getParameter, setParameter));

            this.AllParameters = allParameters.AsReadOnly();
        }
    }
}
