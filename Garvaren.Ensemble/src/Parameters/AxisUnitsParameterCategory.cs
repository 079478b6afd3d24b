/*
 * Builds the "Units" category of an axis from three parameters with different element types:
 * CountsPerUnit as double, DecimalPlaces as int and UnitsName as string. The constructor runs
 * init, which requests each parameter by name with the shared contextKey, casts it and stores it.
 * It then hands the three to the base init overload with no subcategories.
 */
using Garvaren.Common;

namespace Garvaren.Ensemble.Parameters
{
    public class AxisUnitsParameterCategory : ParameterCategory
    {
        internal AxisUnitsParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }

        internal override void init(IParameterCreator creator, int contextKey)
        {
            CountsPerUnit_ = (TypedParameter<double>) creator.CreateAxis("CountsPerUnit", contextKey);
            DecimalPlaces_ = (TypedParameter<int>) creator.CreateAxis("DecimalPlaces", contextKey);
            UnitsName_ = (TypedParameter<string>) creator.CreateAxis("UnitsName", contextKey);

            init("Units", new ParameterCategory[0], new Parameter[] { CountsPerUnit_, DecimalPlaces_, UnitsName_ });
        }

        private TypedParameter<double> CountsPerUnit_;
        public TypedParameter<double> CountsPerUnit
        {
            get { return CountsPerUnit_; }
        }

        private TypedParameter<int> DecimalPlaces_;
        public TypedParameter<int> DecimalPlaces
        {
            get { return DecimalPlaces_; }
        }

        private TypedParameter<string> UnitsName_;
        public TypedParameter<string> UnitsName
        {
            get { return UnitsName_; }
        }
    }
}
