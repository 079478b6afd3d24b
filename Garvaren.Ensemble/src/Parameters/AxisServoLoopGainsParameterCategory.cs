/*
 * Builds the "Gains" category of an axis from thirteen parameters, requested through the creator
 * by name with one shared contextKey. Ten are cast to TypedParameter<double>; the other three,
 * GainVff, GainAff and StaticFrictionCompensation, are cast to TypedParameter<float>. The cast
 * type of each request, field and property must agree. After storing them, init hands the title,
 * no subcategories and the thirteen fields to the base init overload, and the properties return
 * the stored references.
 */
using Garvaren.Common;

namespace Garvaren.Ensemble.Parameters
{
    public class AxisServoLoopGainsParameterCategory : ParameterCategory
    {
        /// <summary>
        /// Internal constructor; init runs here, so the fields are set before any caller outside
        /// the constructor sees the object.
        /// </summary>
        internal AxisServoLoopGainsParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }

        internal override void init(IParameterCreator creator, int contextKey)
        {
            // These are the double-typed requests. If the creator returns a parameter of another
            // element type for any of these names, the cast throws InvalidCastException and
            // construction fails.
            GainKpos_ = (TypedParameter<double>)creator.CreateAxis("GainKpos", contextKey);
            GainKi_ = (TypedParameter<double>)creator.CreateAxis("GainKi", contextKey);
            GainKp_ = (TypedParameter<double>)creator.CreateAxis("GainKp", contextKey);
            // GainVff and GainAff break the run of doubles: they are float-typed, so changing
            // either cast to double would throw during construction.
            GainVff_ = (TypedParameter<float>)creator.CreateAxis("GainVff", contextKey);
            GainAff_ = (TypedParameter<float>)creator.CreateAxis("GainAff", contextKey);
            GainKv_ = (TypedParameter<double>)creator.CreateAxis("GainKv", contextKey);
            GainKpi_ = (TypedParameter<double>)creator.CreateAxis("GainKpi", contextKey);
            // StaticFrictionCompensation is the third float-typed member and the only one here
            // without the Gain prefix; it is still part of this category's list.
            StaticFrictionCompensation_ = (TypedParameter<float>)creator.CreateAxis("StaticFrictionCompensation", contextKey);
            GainPff_ = (TypedParameter<double>)creator.CreateAxis("GainPff", contextKey);
            GainKd1_ = (TypedParameter<double>)creator.CreateAxis("GainKd1", contextKey);
            GainKp1_ = (TypedParameter<double>)creator.CreateAxis("GainKp1", contextKey);
            GainKsi1_ = (TypedParameter<double>)creator.CreateAxis("GainKsi1", contextKey);
            GainKsi2_ = (TypedParameter<double>)creator.CreateAxis("GainKsi2", contextKey);

            // List order follows request order, from GainKpos at position 0 to GainKsi2 at
            // position 12.
            init("Gains", new ParameterCategory[0], new Parameter[] { GainKpos_, GainKi_, GainKp_, GainVff_, GainAff_, GainKv_, GainKpi_, StaticFrictionCompensation_, GainPff_, GainKd1_, GainKp1_, GainKsi1_, GainKsi2_ });
        }

        private TypedParameter<double> GainKpos_;
        public TypedParameter<double> GainKpos
        {
            get { return GainKpos_; }
        }

        private TypedParameter<double> GainKi_;
        public TypedParameter<double> GainKi
        {
            get { return GainKi_; }
        }

        private TypedParameter<double> GainKp_;
        public TypedParameter<double> GainKp
        {
            get { return GainKp_; }
        }

        /// <summary>
        /// Float-typed, unlike the double-typed gains around it, so callers receive a
        /// TypedParameter&lt;float&gt; here.
        /// </summary>
        private TypedParameter<float> GainVff_;
        public TypedParameter<float> GainVff
        {
            get { return GainVff_; }
        }

        private TypedParameter<float> GainAff_;
        public TypedParameter<float> GainAff
        {
            get { return GainAff_; }
        }

        private TypedParameter<double> GainKv_;
        public TypedParameter<double> GainKv
        {
            get { return GainKv_; }
        }

        private TypedParameter<double> GainKpi_;
        public TypedParameter<double> GainKpi
        {
            get { return GainKpi_; }
        }

        private TypedParameter<float> StaticFrictionCompensation_;
        public TypedParameter<float> StaticFrictionCompensation
        {
            get { return StaticFrictionCompensation_; }
        }

        private TypedParameter<double> GainPff_;
        public TypedParameter<double> GainPff
        {
            get { return GainPff_; }
        }

        private TypedParameter<double> GainKd1_;
        public TypedParameter<double> GainKd1
        {
            get { return GainKd1_; }
        }

        private TypedParameter<double> GainKp1_;
        public TypedParameter<double> GainKp1
        {
            get { return GainKp1_; }
        }

        private TypedParameter<double> GainKsi1_;
        public TypedParameter<double> GainKsi1
        {
            get { return GainKsi1_; }
        }

        private TypedParameter<double> GainKsi2_;
        public TypedParameter<double> GainKsi2
        {
            get { return GainKsi2_; }
        }
    }
}
