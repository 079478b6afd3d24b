using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Core;
using Garvaren.Common;

namespace Garvaren.Ensemble.Parameters
{   
    #region AxisParameterCategory
    /// <summary>
    /// This is the per-axis root category. It owns thirteen subcategories and a set of direct axis
    /// parameters, and exposes the axis name through INamed&lt;string&gt;.
    /// </summary>
    public class AxisParameterCategory : ParameterCategory, INamed<string>
    {

        #region Internal Declarations
        /// <summary>
        /// Each subcategory is built in init with the same context key, which is the axis index, so
        /// all of them refer to the same axis.
        /// </summary>
        AxisAutofocusLoopParameterCategory AutofocusLoop_;
        AxisCurrentLoopParameterCategory CurrentLoop_;
        AxisDynamicControlsToolboxParameterCategory DynamicControlsToolbox_;
        AxisEnhancedThroughputModuleParameterCategory EnhancedThroughputModule_;
        AxisEnhancedTrackingControlParameterCategory EnhancedTrackingControl_;
        AxisFaultParameterCategory Fault_;
        AxisFeedbackParameterCategory Feedback_;
        AxisIOParameterCategory IO_;
        AxisLimitsParameterCategory Limits_;
        AxisMotionParameterCategory Motion_;
        AxisMotorParameterCategory Motor_;
        AxisServoLoopParameterCategory ServoLoop_;
        AxisUnitsParameterCategory Units_;
        TypedParameter<int> AxisType_;
        TypedParameter<double> RolloverCounts_;
        TypedParameter<int> GantryMasterAxis_;
        TypedParameter<double> BacklashDistance_;
        TypedParameter<int> GantrySetup_;
        TypedParameter<int> RolloverMode_;
        TypedParameter<int> PiezoSetup_;
        TypedParameter<string> RequiredStageSerialNumber_;
        /// <summary>
        /// axisNumber is the zero-based axis index taken from the mask in the constructor. It is
        /// also the context key handed to every parameter.
        /// </summary>
        int axisNumber;
        /// <summary>
        /// The name parameter is created in the constructor rather than in init, and it is kept out
        /// of the category's parameter list. It is reached only through AxisName.
        /// </summary>
        internal TypedParameter<string> AxisNameParameter;
        #endregion


        #region Parameter Accessors

        /// <summary>
        /// Parameter Category Autofocus Loop.
        /// </summary>
        public AxisAutofocusLoopParameterCategory AutofocusLoop { get { return AutofocusLoop_; } }
        /// <summary>
        /// Parameter Category Current Loop.
        /// </summary>
        public AxisCurrentLoopParameterCategory CurrentLoop { get { return CurrentLoop_; } }
        /// <summary>
        /// Parameter Category Dynamic Controls Toolbox.
        /// </summary>
        public AxisDynamicControlsToolboxParameterCategory DynamicControlsToolbox { get { return DynamicControlsToolbox_; } }
        /// <summary>
        /// Parameter Category Enhanced Throughput Module.
        /// </summary>
        public AxisEnhancedThroughputModuleParameterCategory EnhancedThroughputModule { get { return EnhancedThroughputModule_; } }
        /// <summary>
        /// Parameter Category Enhanced Tracking Control.
        /// </summary>
        public AxisEnhancedTrackingControlParameterCategory EnhancedTrackingControl { get { return EnhancedTrackingControl_; } }
        /// <summary>
        /// Parameter Category Fault.
        /// </summary>
        public AxisFaultParameterCategory Fault { get { return Fault_; } }
        /// <summary>
        /// Parameter Category Feedback.
        /// </summary>
        public AxisFeedbackParameterCategory Feedback { get { return Feedback_; } }
        /// <summary>
        /// Parameter Category I/O.
        /// </summary>
        public AxisIOParameterCategory IO { get { return IO_; } }
        /// <summary>
        /// Parameter Category Limits.
        /// </summary>
        public AxisLimitsParameterCategory Limits { get { return Limits_; } }
        /// <summary>
        /// Parameter Category Motion.
        /// </summary>
        public AxisMotionParameterCategory Motion { get { return Motion_; } }
        /// <summary>
        /// Parameter Category Motor.
        /// </summary>
        public AxisMotorParameterCategory Motor { get { return Motor_; } }
        /// <summary>
        /// Parameter Category Servo Loop.
        /// </summary>
        public AxisServoLoopParameterCategory ServoLoop { get { return ServoLoop_; } }
        /// <summary>
        /// Parameter Category Units.
        /// </summary>
        public AxisUnitsParameterCategory Units { get { return Units_; } }
        /// <summary>
        /// Axis Type.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> AxisType { get { return AxisType_; } }
        /// <summary>
        /// Absolute feedback rollover distance.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Units</para>
        /// </summary>
        public TypedParameter<double> RolloverCounts { get { return RolloverCounts_; } }
        /// <summary>
        /// The master axis number for this axis.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> GantryMasterAxis { get { return GantryMasterAxis_; } }
        /// <summary>
        /// Backlash distance.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Units</para>
        /// </summary>
        public TypedParameter<double> BacklashDistance { get { return BacklashDistance_; } }
        /// <summary>
        /// Controls the gantry settings.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> GantrySetup { get { return GantrySetup_; } }
        /// <summary>
        /// Absolute feedback rollover mode.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> RolloverMode { get { return RolloverMode_; } }
        /// <summary>
        /// Controls the piezo settings.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> PiezoSetup { get { return PiezoSetup_; } }
        /// <summary>
        /// Required Stage Serial number.
        /// <para>Valid Values: Any valid serial number. An empty string means no required stage.</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<string> RequiredStageSerialNumber { get { return RequiredStageSerialNumber_; } }
        #endregion


        #region Initialization

        /// <summary>
        /// Every subcategory and parameter here is created per axis with CreateAxis. contextKey is
        /// the axis index, not a mask.
        /// </summary>
        internal override void init (IParameterCreator creator, int contextKey )
        {
         
            // The subcategories must exist before base.init below, which receives them in this
            // order.
            AutofocusLoop_ = new AxisAutofocusLoopParameterCategory(creator, contextKey);
            CurrentLoop_ = new AxisCurrentLoopParameterCategory(creator, contextKey);
            DynamicControlsToolbox_ = new AxisDynamicControlsToolboxParameterCategory(creator, contextKey);
            EnhancedThroughputModule_ = new AxisEnhancedThroughputModuleParameterCategory(creator, contextKey);
            EnhancedTrackingControl_ = new AxisEnhancedTrackingControlParameterCategory(creator, contextKey);
            Fault_ = new AxisFaultParameterCategory(creator, contextKey);
            Feedback_ = new AxisFeedbackParameterCategory(creator, contextKey);
            IO_ = new AxisIOParameterCategory(creator, contextKey);
            Limits_ = new AxisLimitsParameterCategory(creator, contextKey);
            Motion_ = new AxisMotionParameterCategory(creator, contextKey);
            Motor_ = new AxisMotorParameterCategory(creator, contextKey);
            ServoLoop_ = new AxisServoLoopParameterCategory(creator, contextKey);
            Units_ = new AxisUnitsParameterCategory(creator, contextKey);
            AxisType_ = (TypedParameter<int>)(creator.CreateAxis("AxisType", contextKey));
            RolloverCounts_ = (TypedParameter<double>)(creator.CreateAxis("RolloverCounts", contextKey));
            GantryMasterAxis_ = (TypedParameter<int>)(creator.CreateAxis("GantryMasterAxis", contextKey));
            BacklashDistance_ = (TypedParameter<double>)(creator.CreateAxis("BacklashDistance", contextKey));
            GantrySetup_ = (TypedParameter<int>)(creator.CreateAxis("GantrySetup", contextKey));
            RolloverMode_ = (TypedParameter<int>)(creator.CreateAxis("RolloverMode", contextKey));
            PiezoSetup_ = (TypedParameter<int>)(creator.CreateAxis("PiezoSetup", contextKey));
            RequiredStageSerialNumber_ = (TypedParameter<string>)(creator.CreateAxis("RequiredStageSerialNumber", contextKey));

            // The thirteen subcategories and eight direct parameters are registered here in the
            // order they are listed. AxisNameParameter is not among them.
            base.init("Axis",new ParameterCategory[] {
     			AutofocusLoop_, CurrentLoop_, DynamicControlsToolbox_, EnhancedThroughputModule_, EnhancedTrackingControl_, Fault_, Feedback_, IO_, Limits_, Motion_, Motor_, ServoLoop_, Units_
			},
			new Parameter[] {
   				AxisType_,
				RolloverCounts_,
				GantryMasterAxis_,
				BacklashDistance_,
				GantrySetup_,
				RolloverMode_,
				PiezoSetup_,
				RequiredStageSerialNumber_
               });
        }

        #endregion

        #region Constructors

        /// <summary>
        /// axisMask is expected to have exactly one bit set. Creator builds it as 1 &lt;&lt;
        /// axisNumber, so that bit's index becomes the axis number.
        /// </summary>
        internal AxisParameterCategory(IParameterCreator creator, AxisMask axisMask)
        {
            // For example, a mask of 0x8 (bit 3) gives axis number 3, which is then the key for
            // every parameter of this axis.
            axisNumber = InternalUtilities.Mask2Index((int)axisMask);
            // The name parameter has to exist before init runs.
            AxisNameParameter = (TypedParameter<string>)(creator.CreateAxis("AxisName", axisNumber));
            init(creator, axisNumber);
        }

        #endregion


        #region Public Members        

        /// <summary>
        /// Name of the axis, stored in the axis name parameter.
        /// </summary>
        public string AxisName
        {
            // The value is checked before it is stored. A name that fails the check is never
            // written, and no change event is raised for it.
            set
            {
                // The pattern accepts one or more letters or underscores and nothing else, so
                // digits, spaces and the empty string are rejected. A null value makes IsMatch
                // throw ArgumentNullException.
                Regex AxisNameRegex = new Regex("^^[a-zA-Z_]+$$");
                if (!AxisNameRegex.IsMatch(value))
                {
                    // The error message is built from the current stored name, not from the
                    // rejected value.
                    ExceptionResolver.ResolveThrow(ErrorCode.AxisNameInvalid, string.Format(Resources.ErrorInvalidAxisName, AxisNameParameter.Value));
                }
                else
                {
                    // The listeners are told only after the new value has been stored, so a
                    // handler that reads AxisName sees the new name.
                    AxisNameParameter.Value = value;
                    // The event is raised on every valid assignment, even when the new name equals
                    // the old one.
                    OnAxisNameChanged();
                }
            }
            get
            {
                // This returns whatever the name parameter currently holds. No check is applied
                // when reading.
                return AxisNameParameter.Value;
            }
        }

        /// <summary>
        /// The sender is this category and the property name given is "AxisName".
        /// </summary>
        public event PropertyChangedEventHandler AxisNameChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Axis number
        /// </summary>
        public int AxisNumber
        {
            get { return axisNumber; }
        }

        #endregion
        #region Internal Functions

        /// <summary>
        /// The handler is copied into a local first, so a listener that unsubscribes between the
        /// null test and the call cannot cause a null invocation.
        /// </summary>
        internal void OnAxisNameChanged()
        {
            PropertyChangedEventHandler handler = AxisNameChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs("AxisName"));
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Axis parameter multi-axis instance creator.
        /// </summary>
        /// <param name="axisNumber">automatically set by multi-axis creator</param>
        /// <returns></returns>
        internal static AxisParameterCategory Creator(IParameterCreator creator, int axisNumber)
        {
            // For example, axisNumber 2 becomes mask 0x4, which the constructor turns back into
            // index 2. axisNumber must lie between 0 and 30 for the shift to give a positive
            // single-bit int.
            return new AxisParameterCategory(creator, (AxisMask)(1 << axisNumber));
        }

        #endregion

    }
    #endregion
    #region AxisAutofocusLoopParameterCategory
    /// <summary>Autofocus Loop</summary>
    public class AxisAutofocusLoopParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// Gains, target and deadband are float parameters, while limits and speed clamp are
        /// double. Keep each cast in init in step with its field type.
        /// </summary>
        TypedParameter<int> AutofocusInput_;
        TypedParameter<float> AutofocusTarget_;
        TypedParameter<float> AutofocusDeadband_;
        TypedParameter<float> AutofocusGainKi_;
        TypedParameter<float> AutofocusGainKp_;
        TypedParameter<double> AutofocusLimitLow_;
        TypedParameter<double> AutofocusLimitHigh_;
        TypedParameter<double> AutofocusSpeedClamp_;
        TypedParameter<int> AutofocusHoldInput_;
        TypedParameter<int> AutofocusSetup_;
        TypedParameter<int> AutofocusInitialRampTime_;
        TypedParameter<float> AutofocusGainKi2_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal AxisAutofocusLoopParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // All autofocus parameters are created per axis, using the axis index as contextKey.
            AutofocusInput_ = (TypedParameter<int>)(creator.CreateAxis("AutofocusInput", contextKey));
            AutofocusTarget_ = (TypedParameter<float>)(creator.CreateAxis("AutofocusTarget", contextKey));
            AutofocusDeadband_ = (TypedParameter<float>)(creator.CreateAxis("AutofocusDeadband", contextKey));
            AutofocusGainKi_ = (TypedParameter<float>)(creator.CreateAxis("AutofocusGainKi", contextKey));
            AutofocusGainKp_ = (TypedParameter<float>)(creator.CreateAxis("AutofocusGainKp", contextKey));
            AutofocusLimitLow_ = (TypedParameter<double>)(creator.CreateAxis("AutofocusLimitLow", contextKey));
            AutofocusLimitHigh_ = (TypedParameter<double>)(creator.CreateAxis("AutofocusLimitHigh", contextKey));
            AutofocusSpeedClamp_ = (TypedParameter<double>)(creator.CreateAxis("AutofocusSpeedClamp", contextKey));
            AutofocusHoldInput_ = (TypedParameter<int>)(creator.CreateAxis("AutofocusHoldInput", contextKey));
            AutofocusSetup_ = (TypedParameter<int>)(creator.CreateAxis("AutofocusSetup", contextKey));
            AutofocusInitialRampTime_ = (TypedParameter<int>)(creator.CreateAxis("AutofocusInitialRampTime", contextKey));
            AutofocusGainKi2_ = (TypedParameter<float>)(creator.CreateAxis("AutofocusGainKi2", contextKey));


            // This category has no subcategories. The listed order follows the declarations, with
            // the alternate gain Ki2 last.
            init("Autofocus Loop", new ParameterCategory[0] {
			},
			new Parameter[] {
   				AutofocusInput_,
				AutofocusTarget_,
				AutofocusDeadband_,
				AutofocusGainKi_,
				AutofocusGainKp_,
				AutofocusLimitLow_,
				AutofocusLimitHigh_,
				AutofocusSpeedClamp_,
				AutofocusHoldInput_,
				AutofocusSetup_,
				AutofocusInitialRampTime_,
				AutofocusGainKi2_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// Selects which input channel to use for the autofocus closed loop system.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> AutofocusInput { get { return AutofocusInput_; } }
        /// <summary>
        /// The desired position for the autofocus closed loop system.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Volts or mA</para>
        /// </summary>
        public TypedParameter<float> AutofocusTarget { get { return AutofocusTarget_; } }
        /// <summary>
        /// The error limit in which to suspend the autofocus loop.
        /// <para>Valid Values: Any Valid Error Amount</para>
        /// <para>Units: Volts or mA</para>
        /// </summary>
        public TypedParameter<float> AutofocusDeadband { get { return AutofocusDeadband_; } }
        /// <summary>
        /// Integral gain for autofocus system.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Distance/Time/Voltage</para>
        /// </summary>
        public TypedParameter<float> AutofocusGainKi { get { return AutofocusGainKi_; } }
        /// <summary>
        /// Proportional gain for autofocus system.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Distance/Voltage</para>
        /// </summary>
        public TypedParameter<float> AutofocusGainKp { get { return AutofocusGainKp_; } }
        /// <summary>
        /// The lower limit of the autofocus movement.
        /// <para>Units: Units</para>
        /// </summary>
        public TypedParameter<double> AutofocusLimitLow { get { return AutofocusLimitLow_; } }
        /// <summary>
        /// The autofocus upper limit.
        /// <para>Units: Units</para>
        /// </summary>
        public TypedParameter<double> AutofocusLimitHigh { get { return AutofocusLimitHigh_; } }
        /// <summary>
        /// This is the maximum system speed allowed by the autofocus feedback loop. When the autofocus calculations require a higher speed the feedback output is clamped for maximum system safety.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Units/Second</para>
        /// </summary>
        public TypedParameter<double> AutofocusSpeedClamp { get { return AutofocusSpeedClamp_; } }
        /// <summary>
        /// Selects which physical input will hold the autofocus loop.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> AutofocusHoldInput { get { return AutofocusHoldInput_; } }
        /// <summary>
        /// Controls the autofocus set-up.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> AutofocusSetup { get { return AutofocusSetup_; } }
        /// <summary>
        /// Ramp time of the autofocus at startup.
        /// <para>Units: Milliseconds</para>
        /// </summary>
        public TypedParameter<int> AutofocusInitialRampTime { get { return AutofocusInitialRampTime_; } }
        /// <summary>
        /// Alternate integral gain for autofocus system.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Distance/Time/Voltage</para>
        /// </summary>
        public TypedParameter<float> AutofocusGainKi2 { get { return AutofocusGainKi2_; } }
        #endregion
    }
    #endregion
    
    #region AxisCurrentLoopParameterCategory
    /// <summary>Current Loop</summary>
    public class AxisCurrentLoopParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// Every current loop setting is a float parameter for this axis.
        /// </summary>
        TypedParameter<float> AmplifierDeadtime_;
        TypedParameter<float> CurrentGainKi_;
        TypedParameter<float> CurrentGainKp_;
        TypedParameter<float> CurrentOffsetA_;
        TypedParameter<float> CurrentOffsetB_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal AxisCurrentLoopParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // These are created per axis. The A and B offsets are separate parameters for the two
            // current loop inputs.
            AmplifierDeadtime_ = (TypedParameter<float>)(creator.CreateAxis("AmplifierDeadtime", contextKey));
            CurrentGainKi_ = (TypedParameter<float>)(creator.CreateAxis("CurrentGainKi", contextKey));
            CurrentGainKp_ = (TypedParameter<float>)(creator.CreateAxis("CurrentGainKp", contextKey));
            CurrentOffsetA_ = (TypedParameter<float>)(creator.CreateAxis("CurrentOffsetA", contextKey));
            CurrentOffsetB_ = (TypedParameter<float>)(creator.CreateAxis("CurrentOffsetB", contextKey));


            // This category has no subcategories. The parameters are listed in declaration order.
            init("Current Loop", new ParameterCategory[0] {
			},
			new Parameter[] {
   				AmplifierDeadtime_,
				CurrentGainKi_,
				CurrentGainKp_,
				CurrentOffsetA_,
				CurrentOffsetB_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// Amplifier deadtime.
        /// <para>Units: Seconds</para>
        /// </summary>
        public TypedParameter<float> AmplifierDeadtime { get { return AmplifierDeadtime_; } }
        /// <summary>
        /// Integral gain for current PI loop.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Volts/Second/Amperes</para>
        /// </summary>
        public TypedParameter<float> CurrentGainKi { get { return CurrentGainKi_; } }
        /// <summary>
        /// Proportional gain for current PI loop.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: Volts/Amperes</para>
        /// </summary>
        public TypedParameter<float> CurrentGainKp { get { return CurrentGainKp_; } }
        /// <summary>
        /// Offset for input A of internal current loop.
        /// </summary>
        public TypedParameter<float> CurrentOffsetA { get { return CurrentOffsetA_; } }
        /// <summary>
        /// Offset for input B of internal current loop.
        /// </summary>
        public TypedParameter<float> CurrentOffsetB { get { return CurrentOffsetB_; } }
        #endregion
    }
    #endregion
}
