/*
 * Groups five float-typed axis parameters under a category titled "Amp Protection". The
 * constructor runs init, which asks the creator for each parameter by its string name and the
 * given contextKey, casts each result to TypedParameter<float> and stores it in a field. It then
 * hands the title, an empty subcategory array and the five parameters to the base init overload.
 * The read-only properties return the stored references, so callers get the same objects the base
 * category was given.
 */
using Garvaren.Common;

namespace Garvaren.Ensemble.Parameters
{
    public class AxisServoLoopAmpProtectionParameterCategory : ParameterCategory
    {
        internal AxisServoLoopAmpProtectionParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }

        /// <summary>
        /// Each string passed to CreateAxis must match a name the creator knows. If the creator
        /// returns a parameter of another element type, the cast throws InvalidCastException and
        /// construction fails partway through.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            LinearAmpMaxPower_ = (TypedParameter<float>)creator.CreateAxis("LinearAmpMaxPower", contextKey);
            LinearAmpDeratingFactor_ = (TypedParameter<float>)creator.CreateAxis("LinearAmpDeratingFactor", contextKey);
            LinearAmpBusVoltage_ = (TypedParameter<float>)creator.CreateAxis("LinearAmpBusVoltage", contextKey);
            MotorResistance_ = (TypedParameter<float>)creator.CreateAxis("MotorResistance", contextKey);
            MotorBackEMFConstant_ = (TypedParameter<float>)creator.CreateAxis("MotorBackEMFConstant", contextKey);

            init("Amp Protection", new ParameterCategory[0], new Parameter[] { LinearAmpMaxPower_, LinearAmpDeratingFactor_, LinearAmpBusVoltage_, MotorResistance_, MotorBackEMFConstant_ });
        }

        private TypedParameter<float> LinearAmpMaxPower_;
        public TypedParameter<float> LinearAmpMaxPower
        {
            get { return LinearAmpMaxPower_; }
        }

        private TypedParameter<float> LinearAmpDeratingFactor_;
        public TypedParameter<float> LinearAmpDeratingFactor
        {
            get { return LinearAmpDeratingFactor_; }
        }

        private TypedParameter<float> LinearAmpBusVoltage_;
        public TypedParameter<float> LinearAmpBusVoltage
        {
            get { return LinearAmpBusVoltage_; }
        }

        private TypedParameter<float> MotorResistance_;
        public TypedParameter<float> MotorResistance
        {
            get { return MotorResistance_; }
        }

        private TypedParameter<float> MotorBackEMFConstant_;
        public TypedParameter<float> MotorBackEMFConstant
        {
            get { return MotorBackEMFConstant_; }
        }
    }
}
