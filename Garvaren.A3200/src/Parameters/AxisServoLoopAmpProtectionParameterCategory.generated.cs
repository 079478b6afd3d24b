/*
 * Builds the "Amp Protection" sub-category of the servo loop tree. Five float parameters come from
 * IParameterCreator.CreateAxis for one context key and are registered with the base class under
 * that display name. The servo loop category constructs it with the creator and key it received,
 * and the getters return the objects set up in init.
 */
using System;
using System.Xml.Serialization;

namespace Garvaren.A3200.Parameters
{
    /// <summary>
    /// This is a leaf category with no nested categories; all its members are float parameters.
    /// </summary>
    public class AxisServoLoopAmpProtectionParameterCategory : ParameterCategory
    {
        private TypedParameter<float> LinearAmpMaxPower_;
        private TypedParameter<float> LinearAmpDeratingFactor_;
        private TypedParameter<float> LinearAmpBusVoltage_;
        private TypedParameter<float> MotorResistance_;
        private TypedParameter<float> MotorBackEMFConstant_;

        /// <summary>
        /// The constructor calls init at once, so a failed lookup or cast surfaces as an exception
        /// from the constructor.
        /// </summary>
        internal AxisServoLoopAmpProtectionParameterCategory(IParameterCreator creator,System.Int32 contextKey)
        {
            init(creator,contextKey);
        }

        /// <summary>
        /// All five casts are to TypedParameter&lt;float&gt;; if CreateAxis returns a different
        /// runtime type for any of these names, the cast throws.
        /// </summary>
        internal override void init(IParameterCreator creator,System.Int32 contextKey)
        {
            LinearAmpMaxPower_ = (TypedParameter<float>)creator.CreateAxis("LinearAmpMaxPower",contextKey);
            LinearAmpDeratingFactor_ = (TypedParameter<float>)creator.CreateAxis("LinearAmpDeratingFactor",contextKey);
            LinearAmpBusVoltage_ = (TypedParameter<float>)creator.CreateAxis("LinearAmpBusVoltage",contextKey);
            MotorResistance_ = (TypedParameter<float>)creator.CreateAxis("MotorResistance",contextKey);
            MotorBackEMFConstant_ = (TypedParameter<float>)creator.CreateAxis("MotorBackEMFConstant",contextKey);
            // The name passed to the base is "Amp Protection" with a space, unlike the property
            // name AmpProtection. Anything matching categories by name must use the string exactly
            // as written here.
            init("Amp Protection",new ParameterCategory[] {  },new Parameter[] { LinearAmpMaxPower_, LinearAmpDeratingFactor_, LinearAmpBusVoltage_, MotorResistance_, MotorBackEMFConstant_ });
        }



        ///<summary>
        ///Gets the value of Servo Loop.AmpProtection.LinearAmpMaxPower.
        ///</summary>
        public TypedParameter<float> LinearAmpMaxPower
        {
            get
            {
                return LinearAmpMaxPower_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.AmpProtection.LinearAmpDeratingFactor.
        ///</summary>
        public TypedParameter<float> LinearAmpDeratingFactor
        {
            get
            {
                return LinearAmpDeratingFactor_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.AmpProtection.LinearAmpBusVoltage.
        ///</summary>
        public TypedParameter<float> LinearAmpBusVoltage
        {
            get
            {
                return LinearAmpBusVoltage_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.AmpProtection.MotorResistance.
        ///</summary>
        public TypedParameter<float> MotorResistance
        {
            get
            {
                return MotorResistance_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.AmpProtection.MotorBackEMFConstant.
        ///</summary>
        public TypedParameter<float> MotorBackEMFConstant
        {
            get
            {
                // Returns the last parameter created in init, unchanged.
                return MotorBackEMFConstant_;
            }
        }
    }
}
