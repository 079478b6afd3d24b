/*
 * Builds the "Servo Loop" node. init constructs four child categories and two leaf parameters with
 * the same creator and context key, then registers them with the base class. Children such as
 * AmpProtection and Gains create their own parameters inside their constructors, so one
 * construction here fills most of the subtree. Getters return the objects stored during init.
 */
using System;
using System.Xml.Serialization;

namespace Garvaren.A3200.Parameters
{
    /// <summary>
    /// This category nests four sub-categories and holds only two parameters of its own.
    /// </summary>
    public class AxisServoLoopParameterCategory : ParameterCategory
    {
        /// <summary>
        /// These four child references are assigned in init before the base registration reads
        /// them.
        /// </summary>
        private AxisServoLoopAmpProtectionParameterCategory AmpProtection_;
        private AxisServoLoopGainsParameterCategory Gains_;
        private AxisServoLoopFiltersParameterCategory Filters_;
        private AxisServoLoopOutputsParameterCategory Outputs_;
        private TypedParameter<int> ServoSetup_;
        private TypedParameter<float> FeedforwardAdvance_;

        internal AxisServoLoopParameterCategory(IParameterCreator creator,System.Int32 contextKey)
        {
            // Running init here means the whole subtree exists once this constructor returns.
            init(creator,contextKey);
        }

        /// <summary>
        /// Children are created in the order AmpProtection, Gains, Filters, Outputs, which is also
        /// their order in the children array. The shared creator therefore receives their requests
        /// in that sequence.
        /// </summary>
        internal override void init(IParameterCreator creator,System.Int32 contextKey)
        {
            AmpProtection_ = new AxisServoLoopAmpProtectionParameterCategory(creator,contextKey);
            Gains_ = new AxisServoLoopGainsParameterCategory(creator,contextKey);
            Filters_ = new AxisServoLoopFiltersParameterCategory(creator,contextKey);
            Outputs_ = new AxisServoLoopOutputsParameterCategory(creator,contextKey);
            // Only these two parameters belong directly to this category; the rest live in the
            // children.
            ServoSetup_ = (TypedParameter<int>)creator.CreateAxis("ServoSetup",contextKey);
            FeedforwardAdvance_ = (TypedParameter<float>)creator.CreateAxis("FeedforwardAdvance",contextKey);
            // Registers "Servo Loop" with all four children and both parameters; this must stay
            // after every assignment above.
            init("Servo Loop",new ParameterCategory[] { AmpProtection_, Gains_, Filters_, Outputs_ },new Parameter[] { ServoSetup_, FeedforwardAdvance_ });
        }



        ///<summary>
        ///Gets the value of Servo Loop.AmpProtection.
        ///</summary>
        public AxisServoLoopAmpProtectionParameterCategory AmpProtection
        {
            get
            {
                return AmpProtection_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Gains.
        ///</summary>
        public AxisServoLoopGainsParameterCategory Gains
        {
            get
            {
                return Gains_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Filters.
        ///</summary>
        public AxisServoLoopFiltersParameterCategory Filters
        {
            get
            {
                return Filters_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.Outputs.
        ///</summary>
        public AxisServoLoopOutputsParameterCategory Outputs
        {
            get
            {
                return Outputs_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.ServoSetup.
        ///</summary>
        public TypedParameter<int> ServoSetup
        {
            get
            {
                return ServoSetup_;
            }
        }

        ///<summary>
        ///Gets the value of Servo Loop.FeedforwardAdvance.
        ///</summary>
        public TypedParameter<float> FeedforwardAdvance
        {
            get
            {
                // Returns the float parameter created in init.
                return FeedforwardAdvance_;
            }
        }
    }
}
