/*
 * Builds the "Stepper" sub-category of the motor tree. init asks IParameterCreator.CreateAxis for
 * seven parameters under one context key, casts each to its declared type and passes them to the
 * base class under the name "Stepper". Motor creates it with its own creator and key, so these
 * parameters share the motor's context. Afterwards, access goes through getters that return the
 * stored objects.
 */
using System;
using System.Xml.Serialization;

namespace Garvaren.A3200.Parameters
{
    /// <summary>
    /// This is a leaf category: it registers parameters but no nested categories.
    /// </summary>
    public class AxisMotorStepperParameterCategory : ParameterCategory
    {
        private TypedParameter<int> StepperResolution_;
        private TypedParameter<float> StepperRunningCurrent_;
        private TypedParameter<float> StepperHoldingCurrent_;
        /// <summary>
        /// This is the only double here; the others are int or float, and its cast must stay double
        /// to match.
        /// </summary>
        private TypedParameter<double> StepperVerificationSpeed_;
        private TypedParameter<int> StepperRunningCurrentDelay_;
        private TypedParameter<float> StepperDampingGain_;
        private TypedParameter<float> StepperDampingCutoffFrequency_;

        /// <summary>
        /// The constructor delegates to init, so the instance is fully populated, or construction
        /// throws, before any getter can run.
        /// </summary>
        internal AxisMotorStepperParameterCategory(IParameterCreator creator,System.Int32 contextKey)
        {
            init(creator,contextKey);
        }

        /// <summary>
        /// Each assignment must come before the final init call, which reads all seven fields into
        /// its array.
        /// </summary>
        internal override void init(IParameterCreator creator,System.Int32 contextKey)
        {
            StepperResolution_ = (TypedParameter<int>)creator.CreateAxis("StepperResolution",contextKey);
            StepperRunningCurrent_ = (TypedParameter<float>)creator.CreateAxis("StepperRunningCurrent",contextKey);
            StepperHoldingCurrent_ = (TypedParameter<float>)creator.CreateAxis("StepperHoldingCurrent",contextKey);
            StepperVerificationSpeed_ = (TypedParameter<double>)creator.CreateAxis("StepperVerificationSpeed",contextKey);
            StepperRunningCurrentDelay_ = (TypedParameter<int>)creator.CreateAxis("StepperRunningCurrentDelay",contextKey);
            StepperDampingGain_ = (TypedParameter<float>)creator.CreateAxis("StepperDampingGain",contextKey);
            StepperDampingCutoffFrequency_ = (TypedParameter<float>)creator.CreateAxis("StepperDampingCutoffFrequency",contextKey);
            // Passes an empty child array and the seven parameters in declaration order under the
            // name "Stepper".
            init("Stepper",new ParameterCategory[] {  },new Parameter[] { StepperResolution_, StepperRunningCurrent_, StepperHoldingCurrent_, StepperVerificationSpeed_, StepperRunningCurrentDelay_, StepperDampingGain_, StepperDampingCutoffFrequency_ });
        }



        ///<summary>
        ///Gets the value of Motor.Stepper.StepperResolution.
        ///</summary>
        public TypedParameter<int> StepperResolution
        {
            get
            {
                return StepperResolution_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Stepper.StepperRunningCurrent.
        ///</summary>
        public TypedParameter<float> StepperRunningCurrent
        {
            get
            {
                return StepperRunningCurrent_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Stepper.StepperHoldingCurrent.
        ///</summary>
        public TypedParameter<float> StepperHoldingCurrent
        {
            get
            {
                return StepperHoldingCurrent_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Stepper.StepperVerificationSpeed.
        ///</summary>
        public TypedParameter<double> StepperVerificationSpeed
        {
            get
            {
                return StepperVerificationSpeed_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Stepper.StepperRunningCurrentDelay.
        ///</summary>
        public TypedParameter<int> StepperRunningCurrentDelay
        {
            get
            {
                return StepperRunningCurrentDelay_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Stepper.StepperDampingGain.
        ///</summary>
        public TypedParameter<float> StepperDampingGain
        {
            get
            {
                return StepperDampingGain_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Stepper.StepperDampingCutoffFrequency.
        ///</summary>
        public TypedParameter<float> StepperDampingCutoffFrequency
        {
            get
            {
                // Returns the float parameter stored by init without checking it.
                return StepperDampingCutoffFrequency_;
            }
        }
    }
}
