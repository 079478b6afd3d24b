using System;
using System.Xml.Serialization;

namespace Garvaren.A3200.Parameters
{
    /// <summary>
    /// Gain settings under Servo Loop; the fields mix double and float, and each cast must match
    /// the type the factory returns for that name.
    /// </summary>
    public class AxisServoLoopGainsParameterCategory : ParameterCategory
    {
        private TypedParameter<double> GainKpos_;
        private TypedParameter<double> GainKi_;
        private TypedParameter<double> GainKp_;
        private TypedParameter<float> GainVff_;
        private TypedParameter<float> GainAff_;
        private TypedParameter<double> GainKv_;
        private TypedParameter<double> GainKpi_;
        private TypedParameter<float> GainDff_;
        private TypedParameter<float> StaticFrictionCompensation_;
        private TypedParameter<double> GainPff_;
        private TypedParameter<double> GainKd1_;
        private TypedParameter<double> GainKp1_;
        private TypedParameter<double> GainKsi1_;
        private TypedParameter<double> GainKsi2_;
        private TypedParameter<float> GainJff_;

        internal AxisServoLoopGainsParameterCategory(IParameterCreator creator,System.Int32 contextKey)
        {
            init(creator,contextKey);
        }

        /// <summary>
        /// The order of creation here matches the order of the array passed to the base init, and
        /// that array order is how the category lists the gains.
        /// </summary>
        internal override void init(IParameterCreator creator,System.Int32 contextKey)
        {
            GainKpos_ = (TypedParameter<double>)creator.CreateAxis("GainKpos",contextKey);
            GainKi_ = (TypedParameter<double>)creator.CreateAxis("GainKi",contextKey);
            GainKp_ = (TypedParameter<double>)creator.CreateAxis("GainKp",contextKey);
            GainVff_ = (TypedParameter<float>)creator.CreateAxis("GainVff",contextKey);
            GainAff_ = (TypedParameter<float>)creator.CreateAxis("GainAff",contextKey);
            GainKv_ = (TypedParameter<double>)creator.CreateAxis("GainKv",contextKey);
            GainKpi_ = (TypedParameter<double>)creator.CreateAxis("GainKpi",contextKey);
            GainDff_ = (TypedParameter<float>)creator.CreateAxis("GainDff",contextKey);
            // StaticFrictionCompensation sits in this group even though its name lacks the Gain
            // prefix.
            StaticFrictionCompensation_ = (TypedParameter<float>)creator.CreateAxis("StaticFrictionCompensation",contextKey);
            GainPff_ = (TypedParameter<double>)creator.CreateAxis("GainPff",contextKey);
            GainKd1_ = (TypedParameter<double>)creator.CreateAxis("GainKd1",contextKey);
            GainKp1_ = (TypedParameter<double>)creator.CreateAxis("GainKp1",contextKey);
            GainKsi1_ = (TypedParameter<double>)creator.CreateAxis("GainKsi1",contextKey);
            GainKsi2_ = (TypedParameter<double>)creator.CreateAxis("GainKsi2",contextKey);
            GainJff_ = (TypedParameter<float>)creator.CreateAxis("GainJff",contextKey);
            // Leaf group with fifteen parameters; a gain added above but left out of this array
            // would not be listed by the category.
            init("Gains",new ParameterCategory[] {  },new Parameter[] { GainKpos_, GainKi_, GainKp_, GainVff_, GainAff_, GainKv_, GainKpi_, GainDff_, StaticFrictionCompensation_, GainPff_, GainKd1_, GainKp1_, GainKsi1_, GainKsi2_, GainJff_ });
        }



        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKpos.
        ///</summary>
        public TypedParameter<double> GainKpos
        {
            get
            {
                return GainKpos_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKi.
        ///</summary>
        public TypedParameter<double> GainKi
        {
            get
            {
                return GainKi_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKp.
        ///</summary>
        public TypedParameter<double> GainKp
        {
            get
            {
                return GainKp_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainVff.
        ///</summary>
        public TypedParameter<float> GainVff
        {
            get
            {
                return GainVff_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainAff.
        ///</summary>
        public TypedParameter<float> GainAff
        {
            get
            {
                return GainAff_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKv.
        ///</summary>
        public TypedParameter<double> GainKv
        {
            get
            {
                return GainKv_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKpi.
        ///</summary>
        public TypedParameter<double> GainKpi
        {
            get
            {
                return GainKpi_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainDff.
        ///</summary>
        public TypedParameter<float> GainDff
        {
            get
            {
                return GainDff_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.StaticFrictionCompensation.
        ///</summary>
        public TypedParameter<float> StaticFrictionCompensation
        {
            get
            {
                return StaticFrictionCompensation_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainPff.
        ///</summary>
        public TypedParameter<double> GainPff
        {
            get
            {
                return GainPff_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKd1.
        ///</summary>
        public TypedParameter<double> GainKd1
        {
            get
            {
                return GainKd1_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKp1.
        ///</summary>
        public TypedParameter<double> GainKp1
        {
            get
            {
                return GainKp1_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKsi1.
        ///</summary>
        public TypedParameter<double> GainKsi1
        {
            get
            {
                return GainKsi1_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainKsi2.
        ///</summary>
        public TypedParameter<double> GainKsi2
        {
            get
            {
                return GainKsi2_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.GainJff.
        ///</summary>
        public TypedParameter<float> GainJff
        {
            get
            {
                return GainJff_;
            }
        }
    }
}
