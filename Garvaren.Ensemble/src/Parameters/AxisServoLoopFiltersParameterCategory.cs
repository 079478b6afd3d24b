/*
 * Builds the "Filters" category of an axis: eight filters numbered 0 to 7, each with five float
 * coefficients named N0, N1, N2, D1 and D2, plus one int-typed ServoFilterSetup parameter, for 41
 * parameters in all. The constructor calls init, which requests every parameter from the creator
 * by name with the same contextKey, casts each to its typed form and stores it in a field. It then
 * passes the category title, no subcategories and the 41 fields to the base init overload, in the
 * same order they were requested. The properties only return those stored references.
 */
using Garvaren.Common;

namespace Garvaren.Ensemble.Parameters
{
    public class AxisServoLoopFiltersParameterCategory : ParameterCategory
    {
        /// <summary>
        /// Internal, so only code in this assembly creates the category. The fields stay null until
        /// the init call below has finished.
        /// </summary>
        internal AxisServoLoopFiltersParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }

        /// <summary>
        /// The 41 requests differ only in their name strings; every request carries the same
        /// contextKey, so all of them are made for one context.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Filter 0's five coefficients come first and become positions 0 to 4 of the list
            // handed to the base init.
            ServoFilter0CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter0CoeffN0", contextKey);
            ServoFilter0CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter0CoeffN1", contextKey);
            ServoFilter0CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter0CoeffN2", contextKey);
            ServoFilter0CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter0CoeffD1", contextKey);
            ServoFilter0CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter0CoeffD2", contextKey);
            // Filter 1 follows the same N0, N1, N2, D1, D2 pattern and takes positions 5 to 9.
            ServoFilter1CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter1CoeffN0", contextKey);
            ServoFilter1CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter1CoeffN1", contextKey);
            ServoFilter1CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter1CoeffN2", contextKey);
            ServoFilter1CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter1CoeffD1", contextKey);
            ServoFilter1CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter1CoeffD2", contextKey);
            // Filter 2's requests take positions 10 to 14.
            ServoFilter2CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter2CoeffN0", contextKey);
            ServoFilter2CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter2CoeffN1", contextKey);
            ServoFilter2CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter2CoeffN2", contextKey);
            ServoFilter2CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter2CoeffD1", contextKey);
            ServoFilter2CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter2CoeffD2", contextKey);
            // Filter 3's requests take positions 15 to 19 and close the first block of twenty
            // coefficients.
            ServoFilter3CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter3CoeffN0", contextKey);
            ServoFilter3CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter3CoeffN1", contextKey);
            ServoFilter3CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter3CoeffN2", contextKey);
            ServoFilter3CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter3CoeffD1", contextKey);
            ServoFilter3CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter3CoeffD2", contextKey);
            // ServoFilterSetup is the one int-typed parameter here, so it is cast to
            // TypedParameter<int>; a float-typed result would throw InvalidCastException. It sits
            // between filter 3 and filter 4 at position 20, and the list below keeps that spot.
            ServoFilterSetup_ = (TypedParameter<int>)creator.CreateAxis("ServoFilterSetup", contextKey);
            // Filters 4 to 7 come after the setup parameter, so each starts at position 5k+1
            // rather than 5k. Filter 4 starts at 21, filter 7 at 36, and the list ends at 40.
            ServoFilter4CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter4CoeffN0", contextKey);
            ServoFilter4CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter4CoeffN1", contextKey);
            ServoFilter4CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter4CoeffN2", contextKey);
            ServoFilter4CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter4CoeffD1", contextKey);
            ServoFilter4CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter4CoeffD2", contextKey);
            // Filter 5's requests take positions 26 to 30.
            ServoFilter5CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter5CoeffN0", contextKey);
            ServoFilter5CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter5CoeffN1", contextKey);
            ServoFilter5CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter5CoeffN2", contextKey);
            ServoFilter5CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter5CoeffD1", contextKey);
            ServoFilter5CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter5CoeffD2", contextKey);
            // Filter 6's requests take positions 31 to 35.
            ServoFilter6CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter6CoeffN0", contextKey);
            ServoFilter6CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter6CoeffN1", contextKey);
            ServoFilter6CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter6CoeffN2", contextKey);
            ServoFilter6CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter6CoeffD1", contextKey);
            ServoFilter6CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter6CoeffD2", contextKey);
            // Filter 7's requests take positions 36 to 40 and close the requests.
            ServoFilter7CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter7CoeffN0", contextKey);
            ServoFilter7CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter7CoeffN1", contextKey);
            ServoFilter7CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter7CoeffN2", contextKey);
            ServoFilter7CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter7CoeffD1", contextKey);
            ServoFilter7CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("ServoFilter7CoeffD2", contextKey);

            // The array repeats the request order exactly; keep the two in step, or the positions
            // worked out above no longer hold. The empty ParameterCategory array passes no
            // subcategories to the base.
            init("Filters", new ParameterCategory[0], new Parameter[] { ServoFilter0CoeffN0_, ServoFilter0CoeffN1_, ServoFilter0CoeffN2_, ServoFilter0CoeffD1_, ServoFilter0CoeffD2_, ServoFilter1CoeffN0_, ServoFilter1CoeffN1_, ServoFilter1CoeffN2_, ServoFilter1CoeffD1_, ServoFilter1CoeffD2_, ServoFilter2CoeffN0_, ServoFilter2CoeffN1_, ServoFilter2CoeffN2_, ServoFilter2CoeffD1_, ServoFilter2CoeffD2_, ServoFilter3CoeffN0_, ServoFilter3CoeffN1_, ServoFilter3CoeffN2_, ServoFilter3CoeffD1_, ServoFilter3CoeffD2_, ServoFilterSetup_, ServoFilter4CoeffN0_, ServoFilter4CoeffN1_, ServoFilter4CoeffN2_, ServoFilter4CoeffD1_, ServoFilter4CoeffD2_, ServoFilter5CoeffN0_, ServoFilter5CoeffN1_, ServoFilter5CoeffN2_, ServoFilter5CoeffD1_, ServoFilter5CoeffD2_, ServoFilter6CoeffN0_, ServoFilter6CoeffN1_, ServoFilter6CoeffN2_, ServoFilter6CoeffD1_, ServoFilter6CoeffD2_, ServoFilter7CoeffN0_, ServoFilter7CoeffN1_, ServoFilter7CoeffN2_, ServoFilter7CoeffD1_, ServoFilter7CoeffD2_ });
        }

        /// <summary>
        /// Backing fields are assigned only inside init and nowhere else in this class, so each
        /// property returns whatever init last stored.
        /// </summary>
        private TypedParameter<float> ServoFilter0CoeffN0_;
        public TypedParameter<float> ServoFilter0CoeffN0 { get { return ServoFilter0CoeffN0_; } }

        private TypedParameter<float> ServoFilter0CoeffN1_;
        public TypedParameter<float> ServoFilter0CoeffN1 { get { return ServoFilter0CoeffN1_; } }

        private TypedParameter<float> ServoFilter0CoeffN2_;
        public TypedParameter<float> ServoFilter0CoeffN2 { get { return ServoFilter0CoeffN2_; } }

        private TypedParameter<float> ServoFilter0CoeffD1_;
        public TypedParameter<float> ServoFilter0CoeffD1 { get { return ServoFilter0CoeffD1_; } }

        private TypedParameter<float> ServoFilter0CoeffD2_;
        public TypedParameter<float> ServoFilter0CoeffD2 { get { return ServoFilter0CoeffD2_; } }

        /// <summary>
        /// Each filter group is five fields long, so for filters 0 to 3, filter k starts at
        /// position 5k: filter 1 at 5, filter 2 at 10.
        /// </summary>
        private TypedParameter<float> ServoFilter1CoeffN0_;
        public TypedParameter<float> ServoFilter1CoeffN0 { get { return ServoFilter1CoeffN0_; } }

        private TypedParameter<float> ServoFilter1CoeffN1_;
        public TypedParameter<float> ServoFilter1CoeffN1 { get { return ServoFilter1CoeffN1_; } }

        private TypedParameter<float> ServoFilter1CoeffN2_;
        public TypedParameter<float> ServoFilter1CoeffN2 { get { return ServoFilter1CoeffN2_; } }

        private TypedParameter<float> ServoFilter1CoeffD1_;
        public TypedParameter<float> ServoFilter1CoeffD1 { get { return ServoFilter1CoeffD1_; } }

        private TypedParameter<float> ServoFilter1CoeffD2_;
        public TypedParameter<float> ServoFilter1CoeffD2 { get { return ServoFilter1CoeffD2_; } }

        private TypedParameter<float> ServoFilter2CoeffN0_;
        public TypedParameter<float> ServoFilter2CoeffN0 { get { return ServoFilter2CoeffN0_; } }

        private TypedParameter<float> ServoFilter2CoeffN1_;
        public TypedParameter<float> ServoFilter2CoeffN1 { get { return ServoFilter2CoeffN1_; } }

        private TypedParameter<float> ServoFilter2CoeffN2_;
        public TypedParameter<float> ServoFilter2CoeffN2 { get { return ServoFilter2CoeffN2_; } }

        private TypedParameter<float> ServoFilter2CoeffD1_;
        public TypedParameter<float> ServoFilter2CoeffD1 { get { return ServoFilter2CoeffD1_; } }

        private TypedParameter<float> ServoFilter2CoeffD2_;
        public TypedParameter<float> ServoFilter2CoeffD2 { get { return ServoFilter2CoeffD2_; } }

        /// <summary>
        /// Filter 3's properties correspond to positions 15 to 19, the last group before the setup
        /// parameter.
        /// </summary>
        private TypedParameter<float> ServoFilter3CoeffN0_;
        public TypedParameter<float> ServoFilter3CoeffN0 { get { return ServoFilter3CoeffN0_; } }

        private TypedParameter<float> ServoFilter3CoeffN1_;
        public TypedParameter<float> ServoFilter3CoeffN1 { get { return ServoFilter3CoeffN1_; } }

        private TypedParameter<float> ServoFilter3CoeffN2_;
        public TypedParameter<float> ServoFilter3CoeffN2 { get { return ServoFilter3CoeffN2_; } }

        private TypedParameter<float> ServoFilter3CoeffD1_;
        public TypedParameter<float> ServoFilter3CoeffD1 { get { return ServoFilter3CoeffD1_; } }

        private TypedParameter<float> ServoFilter3CoeffD2_;
        public TypedParameter<float> ServoFilter3CoeffD2 { get { return ServoFilter3CoeffD2_; } }

        /// <summary>
        /// Typed as TypedParameter&lt;int&gt;, so code that walks the base list and treats every
        /// entry as float must allow for this entry at position 20.
        /// </summary>
        private TypedParameter<int> ServoFilterSetup_;
        public TypedParameter<int> ServoFilterSetup { get { return ServoFilterSetup_; } }

        /// <summary>
        /// Filter 4's fields are declared after ServoFilterSetup_, in request order. Declaration
        /// order has no effect on the list, which is fixed by the array in init.
        /// </summary>
        private TypedParameter<float> ServoFilter4CoeffN0_;
        public TypedParameter<float> ServoFilter4CoeffN0 { get { return ServoFilter4CoeffN0_; } }

        private TypedParameter<float> ServoFilter4CoeffN1_;
        public TypedParameter<float> ServoFilter4CoeffN1 { get { return ServoFilter4CoeffN1_; } }

        private TypedParameter<float> ServoFilter4CoeffN2_;
        public TypedParameter<float> ServoFilter4CoeffN2 { get { return ServoFilter4CoeffN2_; } }

        private TypedParameter<float> ServoFilter4CoeffD1_;
        public TypedParameter<float> ServoFilter4CoeffD1 { get { return ServoFilter4CoeffD1_; } }

        private TypedParameter<float> ServoFilter4CoeffD2_;
        public TypedParameter<float> ServoFilter4CoeffD2 { get { return ServoFilter4CoeffD2_; } }

        /// <summary>
        /// Filter 5 starts at position 26, following the 5k+1 rule for groups after the setup
        /// parameter.
        /// </summary>
        private TypedParameter<float> ServoFilter5CoeffN0_;
        public TypedParameter<float> ServoFilter5CoeffN0 { get { return ServoFilter5CoeffN0_; } }

        private TypedParameter<float> ServoFilter5CoeffN1_;
        public TypedParameter<float> ServoFilter5CoeffN1 { get { return ServoFilter5CoeffN1_; } }

        private TypedParameter<float> ServoFilter5CoeffN2_;
        public TypedParameter<float> ServoFilter5CoeffN2 { get { return ServoFilter5CoeffN2_; } }

        private TypedParameter<float> ServoFilter5CoeffD1_;
        public TypedParameter<float> ServoFilter5CoeffD1 { get { return ServoFilter5CoeffD1_; } }

        private TypedParameter<float> ServoFilter5CoeffD2_;
        public TypedParameter<float> ServoFilter5CoeffD2 { get { return ServoFilter5CoeffD2_; } }

        private TypedParameter<float> ServoFilter6CoeffN0_;
        public TypedParameter<float> ServoFilter6CoeffN0 { get { return ServoFilter6CoeffN0_; } }

        private TypedParameter<float> ServoFilter6CoeffN1_;
        public TypedParameter<float> ServoFilter6CoeffN1 { get { return ServoFilter6CoeffN1_; } }

        private TypedParameter<float> ServoFilter6CoeffN2_;
        public TypedParameter<float> ServoFilter6CoeffN2 { get { return ServoFilter6CoeffN2_; } }

        private TypedParameter<float> ServoFilter6CoeffD1_;
        public TypedParameter<float> ServoFilter6CoeffD1 { get { return ServoFilter6CoeffD1_; } }

        private TypedParameter<float> ServoFilter6CoeffD2_;
        public TypedParameter<float> ServoFilter6CoeffD2 { get { return ServoFilter6CoeffD2_; } }

        /// <summary>
        /// Filter 7 is the last group, and its D2 coefficient is the final entry, position 40, of
        /// the 41-entry list.
        /// </summary>
        private TypedParameter<float> ServoFilter7CoeffN0_;
        public TypedParameter<float> ServoFilter7CoeffN0 { get { return ServoFilter7CoeffN0_; } }

        private TypedParameter<float> ServoFilter7CoeffN1_;
        public TypedParameter<float> ServoFilter7CoeffN1 { get { return ServoFilter7CoeffN1_; } }

        private TypedParameter<float> ServoFilter7CoeffN2_;
        public TypedParameter<float> ServoFilter7CoeffN2 { get { return ServoFilter7CoeffN2_; } }

        private TypedParameter<float> ServoFilter7CoeffD1_;
        public TypedParameter<float> ServoFilter7CoeffD1 { get { return ServoFilter7CoeffD1_; } }

        private TypedParameter<float> ServoFilter7CoeffD2_;
        public TypedParameter<float> ServoFilter7CoeffD2 { get { return ServoFilter7CoeffD2_; } }
    }
}
