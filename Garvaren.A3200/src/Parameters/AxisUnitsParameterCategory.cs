/*
 * Builds the axis-level "Units" group of three parameters, typed double, int and string, for one
 * axis context. The constructor runs init, which creates each parameter through the creator by
 * name and key, casts it, and registers all three with the base class without sub-groups. The
 * getters return those same objects.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class AxisUnitsParameterCategory : ParameterCategory
    {
        TypedParameter<double> CountsPerUnit_;
        TypedParameter<int> DecimalPlaces_;
        TypedParameter<string> UnitsName_;
        internal AxisUnitsParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }


        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Each cast must match the type the creator gives back for that name. CountsPerUnit is
            // double, DecimalPlaces is int and UnitsName is string, so a mismatch fails at the
            // cast rather than later.
            this.CountsPerUnit_ =  ((TypedParameter<double>)creator.CreateAxis("CountsPerUnit", contextKey));
        this.DecimalPlaces_ =  ((TypedParameter<int>)creator.CreateAxis("DecimalPlaces", contextKey));
        this.UnitsName_ =  ((TypedParameter<string>)creator.CreateAxis("UnitsName", contextKey));
            
            init("Units",new ParameterCategory[] {},new Parameter[] {this.CountsPerUnit_, this.DecimalPlaces_, this.UnitsName_});
        }

        public TypedParameter<double> CountsPerUnit {
			get {
				return this.CountsPerUnit_;
			}
		}

        public TypedParameter<int> DecimalPlaces {
			get {
				return this.DecimalPlaces_;
			}
		}

        public TypedParameter<string> UnitsName {
			get {
				return this.UnitsName_;
			}
		}
    }
}
