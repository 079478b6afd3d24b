/*
 * Builds the "Servo Loop" category for an axis as a small tree: three child categories for amp
 * protection, gains and filters, plus three parameters of its own. The same creator and contextKey
 * go into each child's constructor, and each child fills its own parameters. Only then does this
 * category request ServoRate, ServoSetup and FeedforwardAdvance. The base init overload receives
 * the children and the own parameters as separate arrays.
 */
using Garvaren.Common;

namespace Garvaren.Ensemble.Parameters
{
    public class AxisServoLoopParameterCategory : ParameterCategory
    {
        internal AxisServoLoopParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }

        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Children are built first, so the creator receives their 59 requests (5 + 13 + 41)
            // before the three below. Moving these lines changes that request order.
            AmpProtection_ = new AxisServoLoopAmpProtectionParameterCategory(creator, contextKey);
            Gains_ = new AxisServoLoopGainsParameterCategory(creator, contextKey);
            Filters_ = new AxisServoLoopFiltersParameterCategory(creator, contextKey);

            // ServoRate and ServoSetup are int-typed and FeedforwardAdvance is float-typed; each
            // cast must match what the creator returns.
            ServoRate_ = (TypedParameter<int>) creator.CreateAxis("ServoRate", contextKey);
            ServoSetup_ = (TypedParameter<int>)creator.CreateAxis("ServoSetup", contextKey);
            FeedforwardAdvance_ = (TypedParameter<float>)creator.CreateAxis("FeedforwardAdvance", contextKey);

            init("Servo Loop", new ParameterCategory[] { AmpProtection_, Gains_, Filters_ }, new Parameter[] { ServoRate_, ServoSetup_, FeedforwardAdvance_ });
        }

        private AxisServoLoopAmpProtectionParameterCategory AmpProtection_;
        public AxisServoLoopAmpProtectionParameterCategory AmpProtection
        {
            get { return AmpProtection_; }
        }

        private AxisServoLoopGainsParameterCategory Gains_;
        public AxisServoLoopGainsParameterCategory Gains
        {
            get { return Gains_; }
        }

        private AxisServoLoopFiltersParameterCategory Filters_;
        public AxisServoLoopFiltersParameterCategory Filters
        {
            get { return Filters_; }
        }

        private TypedParameter<int> ServoRate_;
        public TypedParameter<int> ServoRate
        {
            get { return ServoRate_; }
        }

        private TypedParameter<int> ServoSetup_;
        public TypedParameter<int> ServoSetup
        {
            get { return ServoSetup_; }
        }

        private TypedParameter<float> FeedforwardAdvance_;
        public TypedParameter<float> FeedforwardAdvance
        {
            get { return FeedforwardAdvance_; }
        }
    }
}
