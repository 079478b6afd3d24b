namespace Garvaren.Ensemble.Parameters
{    
    #region SystemJoystickParameterCategory
    /// <summary>Joystick</summary>
    public class SystemJoystickParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// The joystick input 1 fields are declared before input 0. That order carries through to
        /// creation and to the category list below.
        /// </summary>
        TypedParameter<float> JoystickInput1MinVoltage_;
        TypedParameter<float> JoystickInput1MaxVoltage_;
        TypedParameter<float> JoystickInput1Deadband_;
        TypedParameter<float> JoystickInput0MinVoltage_;
        TypedParameter<float> JoystickInput0MaxVoltage_;
        TypedParameter<float> JoystickInput0Deadband_;
        TypedParameter<int> JoystickSetup_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal SystemJoystickParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // The voltage and deadband settings are float parameters and the setup word is int.
            // Each cast must match the type the creator builds for that name.
            JoystickInput1MinVoltage_ = (TypedParameter<float>)(creator.CreateSystem("JoystickInput1MinVoltage", contextKey));
            JoystickInput1MaxVoltage_ = (TypedParameter<float>)(creator.CreateSystem("JoystickInput1MaxVoltage", contextKey));
            JoystickInput1Deadband_ = (TypedParameter<float>)(creator.CreateSystem("JoystickInput1Deadband", contextKey));
            JoystickInput0MinVoltage_ = (TypedParameter<float>)(creator.CreateSystem("JoystickInput0MinVoltage", contextKey));
            JoystickInput0MaxVoltage_ = (TypedParameter<float>)(creator.CreateSystem("JoystickInput0MaxVoltage", contextKey));
            JoystickInput0Deadband_ = (TypedParameter<float>)(creator.CreateSystem("JoystickInput0Deadband", contextKey));
            JoystickSetup_ = (TypedParameter<int>)(creator.CreateSystem("JoystickSetup", contextKey));


            // The listed order matches the declaration order above, input 1 first, so a listing of
            // this category shows input 1 ahead of input 0.
            init("Joystick", new ParameterCategory[0] {
			},
			new Parameter[] {
   				JoystickInput1MinVoltage_,
				JoystickInput1MaxVoltage_,
				JoystickInput1Deadband_,
				JoystickInput0MinVoltage_,
				JoystickInput0MaxVoltage_,
				JoystickInput0Deadband_,
				JoystickSetup_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// The minimum voltage of the input joystick1 signal (-10 Volts is assumed).
        /// <para>Valid Values: Any Valid Voltage (float)</para>
        /// <para>Units: Volts</para>
        /// </summary>
        public TypedParameter<float> JoystickInput1MinVoltage { get { return JoystickInput1MinVoltage_; } }
        /// <summary>
        /// The maximum voltage of the input joystick1 signal (+10 Volts is assumed).
        /// <para>Valid Values: Any Valid Voltage (float)</para>
        /// <para>Units: Volts</para>
        /// </summary>
        public TypedParameter<float> JoystickInput1MaxVoltage { get { return JoystickInput1MaxVoltage_; } }
        /// <summary>
        /// The deadband percentage for the input joystick1 signal.
        /// <para>Valid Values: Any Valid Percentage (float)</para>
        /// <para>Units: Percent (in whole percent, not fraction)</para>
        /// </summary>
        public TypedParameter<float> JoystickInput1Deadband { get { return JoystickInput1Deadband_; } }
        /// <summary>
        /// The minimum voltage of the input joystick0 signal (-10 Volts is assumed).
        /// <para>Valid Values: Any Valid Voltage (float)</para>
        /// <para>Units: Volts</para>
        /// </summary>
        public TypedParameter<float> JoystickInput0MinVoltage { get { return JoystickInput0MinVoltage_; } }
        /// <summary>
        /// The maximum voltage of the input joystick0 signal (+10 Volts is assumed).
        /// <para>Valid Values: Any Valid Voltage (float)</para>
        /// <para>Units: Volts</para>
        /// </summary>
        public TypedParameter<float> JoystickInput0MaxVoltage { get { return JoystickInput0MaxVoltage_; } }
        /// <summary>
        /// The deadband percentage for the input joystick0 signal.
        /// <para>Valid Values: Any Valid Percentage (float)</para>
        /// <para>Units: Percent (in whole percent, not fraction)</para>
        /// </summary>
        public TypedParameter<float> JoystickInput0Deadband { get { return JoystickInput0Deadband_; } }
        /// <summary>
        /// Controls the joystick0 properties.
        /// <para>Valid Values: 0-15</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> JoystickSetup { get { return JoystickSetup_; } }
        #endregion
    }
    #endregion
}
