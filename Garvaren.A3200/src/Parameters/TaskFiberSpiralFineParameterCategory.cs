/*
 * Builds the task-level "Spiral Fine" group of ten parameters for one task context. The
 * constructor runs init, which creates each parameter through CreateTask by name and the shared
 * key, casts it to TypedParameter of double or int, and registers the ten with the base class
 * without sub-groups. The getters return the stored objects.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class TaskFiberSpiralFineParameterCategory : ParameterCategory
    {
        /// <summary>
        /// SFEndRadius and SFSegmentLength are double; the other eight, including the two numbered
        /// axis fields SFAxis1 and SFAxis2, are int.
        /// </summary>
        TypedParameter<double> SFEndRadius_;
        TypedParameter<int> SFNumSpirals_;
        TypedParameter<double> SFSegmentLength_;
        TypedParameter<int> SFAxis1_;
        TypedParameter<int> SFAxis2_;
        TypedParameter<int> SFInputMode_;
        TypedParameter<int> SFInputChannelNum_;
        TypedParameter<int> SFInvertSearch_;
        TypedParameter<int> SFMotionType_;
        TypedParameter<int> SFDelayTime_;
        internal TaskFiberSpiralFineParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }


        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Each name string must match what the creator knows, and the cast type must match
            // what it returns for that name. SFNumSpirals is int while its neighbours are double.
            this.SFEndRadius_ =  ((TypedParameter<double>)creator.CreateTask("SFEndRadius", contextKey));
        this.SFNumSpirals_ =  ((TypedParameter<int>)creator.CreateTask("SFNumSpirals", contextKey));
        this.SFSegmentLength_ =  ((TypedParameter<double>)creator.CreateTask("SFSegmentLength", contextKey));
        this.SFAxis1_ =  ((TypedParameter<int>)creator.CreateTask("SFAxis1", contextKey));
        this.SFAxis2_ =  ((TypedParameter<int>)creator.CreateTask("SFAxis2", contextKey));
        this.SFInputMode_ =  ((TypedParameter<int>)creator.CreateTask("SFInputMode", contextKey));
        this.SFInputChannelNum_ =  ((TypedParameter<int>)creator.CreateTask("SFInputChannelNum", contextKey));
        this.SFInvertSearch_ =  ((TypedParameter<int>)creator.CreateTask("SFInvertSearch", contextKey));
        this.SFMotionType_ =  ((TypedParameter<int>)creator.CreateTask("SFMotionType", contextKey));
        this.SFDelayTime_ =  ((TypedParameter<int>)creator.CreateTask("SFDelayTime", contextKey));
            
            // The array lists the ten fields in declaration order, which is the order the base
            // class receives. This group has no threshold entry, unlike the Spiral Rough group.
            init("Spiral Fine",new ParameterCategory[] {},new Parameter[] {this.SFEndRadius_, this.SFNumSpirals_, this.SFSegmentLength_, this.SFAxis1_, this.SFAxis2_, this.SFInputMode_, this.SFInputChannelNum_, this.SFInvertSearch_, this.SFMotionType_, this.SFDelayTime_});
        }

        /// <summary>
        /// Each getter returns the field init assigned and keeps that field's type.
        /// </summary>
        public TypedParameter<double> SFEndRadius {
			get {
				return this.SFEndRadius_;
			}
		}

        public TypedParameter<int> SFNumSpirals {
			get {
				return this.SFNumSpirals_;
			}
		}

        public TypedParameter<double> SFSegmentLength {
			get {
				return this.SFSegmentLength_;
			}
		}

        public TypedParameter<int> SFAxis1 {
			get {
				return this.SFAxis1_;
			}
		}

        public TypedParameter<int> SFAxis2 {
			get {
				return this.SFAxis2_;
			}
		}

        public TypedParameter<int> SFInputMode {
			get {
				return this.SFInputMode_;
			}
		}

        public TypedParameter<int> SFInputChannelNum {
			get {
				return this.SFInputChannelNum_;
			}
		}

        public TypedParameter<int> SFInvertSearch {
			get {
				return this.SFInvertSearch_;
			}
		}

        public TypedParameter<int> SFMotionType {
			get {
				return this.SFMotionType_;
			}
		}

        /// <summary>
        /// SFDelayTime is the last parameter and is int-typed.
        /// </summary>
        public TypedParameter<int> SFDelayTime {
			get {
				return this.SFDelayTime_;
			}
		}
    }
}
