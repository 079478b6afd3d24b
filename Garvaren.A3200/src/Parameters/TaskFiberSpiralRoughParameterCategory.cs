/*
 * Builds the task-level "Spiral Rough" group of eleven parameters for one task context. The
 * constructor runs init, which creates each parameter through CreateTask by name and the shared
 * key, casts it to TypedParameter of double or int, and registers the eleven with the base class
 * without sub-groups. The getters return the stored objects. The layout matches the Spiral Fine
 * group, with SRMaxRadius in place of an end radius and an added SRThreshold.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class TaskFiberSpiralRoughParameterCategory : ParameterCategory
    {
        /// <summary>
        /// Three fields are double: SRMaxRadius, SRSegmentLength and SRThreshold. The remaining
        /// eight are int.
        /// </summary>
        TypedParameter<double> SRMaxRadius_;
        TypedParameter<int> SRNumSpirals_;
        TypedParameter<double> SRSegmentLength_;
        TypedParameter<double> SRThreshold_;
        TypedParameter<int> SRAxis1_;
        TypedParameter<int> SRAxis2_;
        TypedParameter<int> SRInputMode_;
        TypedParameter<int> SRInputChannelNum_;
        TypedParameter<int> SRInvertSearch_;
        TypedParameter<int> SRMotionType_;
        TypedParameter<int> SRDelayTime_;
        internal TaskFiberSpiralRoughParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }


        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Every call uses the same contextKey, so all eleven parameters belong to the task
            // this group was built for. Each cast fails if the creator returns another type for
            // the name.
            this.SRMaxRadius_ =  ((TypedParameter<double>)creator.CreateTask("SRMaxRadius", contextKey));
        this.SRNumSpirals_ =  ((TypedParameter<int>)creator.CreateTask("SRNumSpirals", contextKey));
        this.SRSegmentLength_ =  ((TypedParameter<double>)creator.CreateTask("SRSegmentLength", contextKey));
        this.SRThreshold_ =  ((TypedParameter<double>)creator.CreateTask("SRThreshold", contextKey));
        this.SRAxis1_ =  ((TypedParameter<int>)creator.CreateTask("SRAxis1", contextKey));
        this.SRAxis2_ =  ((TypedParameter<int>)creator.CreateTask("SRAxis2", contextKey));
        this.SRInputMode_ =  ((TypedParameter<int>)creator.CreateTask("SRInputMode", contextKey));
        this.SRInputChannelNum_ =  ((TypedParameter<int>)creator.CreateTask("SRInputChannelNum", contextKey));
        this.SRInvertSearch_ =  ((TypedParameter<int>)creator.CreateTask("SRInvertSearch", contextKey));
        this.SRMotionType_ =  ((TypedParameter<int>)creator.CreateTask("SRMotionType", contextKey));
        this.SRDelayTime_ =  ((TypedParameter<int>)creator.CreateTask("SRDelayTime", contextKey));
            
            // Eleven entries, in declaration order; SRThreshold sits fourth, between
            // SRSegmentLength and SRAxis1.
            init("Spiral Rough",new ParameterCategory[] {},new Parameter[] {this.SRMaxRadius_, this.SRNumSpirals_, this.SRSegmentLength_, this.SRThreshold_, this.SRAxis1_, this.SRAxis2_, this.SRInputMode_, this.SRInputChannelNum_, this.SRInvertSearch_, this.SRMotionType_, this.SRDelayTime_});
        }

        /// <summary>
        /// Each getter returns the object stored by init; a second init call would swap in new
        /// objects.
        /// </summary>
        public TypedParameter<double> SRMaxRadius {
			get {
				return this.SRMaxRadius_;
			}
		}

        public TypedParameter<int> SRNumSpirals {
			get {
				return this.SRNumSpirals_;
			}
		}

        public TypedParameter<double> SRSegmentLength {
			get {
				return this.SRSegmentLength_;
			}
		}

        public TypedParameter<double> SRThreshold {
			get {
				return this.SRThreshold_;
			}
		}

        public TypedParameter<int> SRAxis1 {
			get {
				return this.SRAxis1_;
			}
		}

        public TypedParameter<int> SRAxis2 {
			get {
				return this.SRAxis2_;
			}
		}

        public TypedParameter<int> SRInputMode {
			get {
				return this.SRInputMode_;
			}
		}

        public TypedParameter<int> SRInputChannelNum {
			get {
				return this.SRInputChannelNum_;
			}
		}

        public TypedParameter<int> SRInvertSearch {
			get {
				return this.SRInvertSearch_;
			}
		}

        public TypedParameter<int> SRMotionType {
			get {
				return this.SRMotionType_;
			}
		}

        /// <summary>
        /// SRDelayTime closes the list and is int-typed.
        /// </summary>
        public TypedParameter<int> SRDelayTime {
			get {
				return this.SRDelayTime_;
			}
		}
    }
}
