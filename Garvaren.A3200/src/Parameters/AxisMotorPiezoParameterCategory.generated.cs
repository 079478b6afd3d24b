/*
 * Builds the "Piezo" sub-category, a leaf node of the motor parameter tree. init creates five
 * parameters through IParameterCreator.CreateAxis for the given context key and registers them
 * with the base class. The Motor category creates it with its own creator and key, and the
 * properties return the objects made in init.
 */
using System;
using System.Xml.Serialization;

namespace Garvaren.A3200.Parameters
{
    public class AxisMotorPiezoParameterCategory : ParameterCategory
    {
        private TypedParameter<float> PiezoVoltsPerUnit_;
        private TypedParameter<float> PiezoVoltageClampLow_;
        private TypedParameter<float> PiezoVoltageClampHigh_;
        private TypedParameter<float> PiezoSlewRateClamp_;
        private TypedParameter<int> PiezoDefaultServoState_;

        /// <summary>
        /// Because the constructor calls init, construction fails as a whole if any lookup or cast
        /// fails.
        /// </summary>
        internal AxisMotorPiezoParameterCategory(IParameterCreator creator,System.Int32 contextKey)
        {
            init(creator,contextKey);
        }

        /// <summary>
        /// Four of the parameters are float and one is int; each cast must match the object
        /// CreateAxis returns for that name.
        /// </summary>
        internal override void init(IParameterCreator creator,System.Int32 contextKey)
        {
            PiezoVoltsPerUnit_ = (TypedParameter<float>)creator.CreateAxis("PiezoVoltsPerUnit",contextKey);
            PiezoVoltageClampLow_ = (TypedParameter<float>)creator.CreateAxis("PiezoVoltageClampLow",contextKey);
            PiezoVoltageClampHigh_ = (TypedParameter<float>)creator.CreateAxis("PiezoVoltageClampHigh",contextKey);
            PiezoSlewRateClamp_ = (TypedParameter<float>)creator.CreateAxis("PiezoSlewRateClamp",contextKey);
            PiezoDefaultServoState_ = (TypedParameter<int>)creator.CreateAxis("PiezoDefaultServoState",contextKey);
            // An empty array, not null, is passed for children because this category has no nested
            // categories. The parameter array keeps field order.
            init("Piezo",new ParameterCategory[] {  },new Parameter[] { PiezoVoltsPerUnit_, PiezoVoltageClampLow_, PiezoVoltageClampHigh_, PiezoSlewRateClamp_, PiezoDefaultServoState_ });
        }



        ///<summary>
        ///Gets the value of Motor.Piezo.PiezoVoltsPerUnit.
        ///</summary>
        public TypedParameter<float> PiezoVoltsPerUnit
        {
            get
            {
                return PiezoVoltsPerUnit_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Piezo.PiezoVoltageClampLow.
        ///</summary>
        public TypedParameter<float> PiezoVoltageClampLow
        {
            get
            {
                return PiezoVoltageClampLow_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Piezo.PiezoVoltageClampHigh.
        ///</summary>
        public TypedParameter<float> PiezoVoltageClampHigh
        {
            get
            {
                return PiezoVoltageClampHigh_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Piezo.PiezoSlewRateClamp.
        ///</summary>
        public TypedParameter<float> PiezoSlewRateClamp
        {
            get
            {
                return PiezoSlewRateClamp_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Piezo.PiezoDefaultServoState.
        ///</summary>
        public TypedParameter<int> PiezoDefaultServoState
        {
            get
            {
                // Returns the int parameter set in init; no value is read from it here.
                return PiezoDefaultServoState_;
            }
        }
    }
}
