/*
 * Builds the task-level "Hill Climb" group of ten parameters for one task context. The constructor
 * runs init, which creates each one through CreateTask with its name and the shared key, casts it
 * to TypedParameter of double or int, and registers the ten with the base class without
 * sub-groups. The getters return the stored objects.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class TaskFiberHillClimbParameterCategory : ParameterCategory
    {
        /// <summary>
        /// The first three fields are double and the remaining seven are int. HCAxis holds a single
        /// int, unlike the numbered axis fields in the other fiber groups.
        /// </summary>
        TypedParameter<double> HCScanIncrement_;
        TypedParameter<double> HCMaxDisplacement_;
        TypedParameter<double> HCThreshold_;
        TypedParameter<int> HCAxis_;
        TypedParameter<int> HCInputMode_;
        TypedParameter<int> HCInputChannelNum_;
        TypedParameter<int> HCInvertSearch_;
        TypedParameter<int> HCWholeWindow_;
        TypedParameter<int> HCDelayTime_;
        TypedParameter<int> HCPercentDrop_;
        internal TaskFiberHillClimbParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }


        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Each cast must match the type the creator returns for the name, or it fails. All ten
            // use the same contextKey, so the whole group belongs to one task.
            this.HCScanIncrement_ =  ((TypedParameter<double>)creator.CreateTask("HCScanIncrement", contextKey));
        this.HCMaxDisplacement_ =  ((TypedParameter<double>)creator.CreateTask("HCMaxDisplacement", contextKey));
        this.HCThreshold_ =  ((TypedParameter<double>)creator.CreateTask("HCThreshold", contextKey));
        this.HCAxis_ =  ((TypedParameter<int>)creator.CreateTask("HCAxis", contextKey));
        this.HCInputMode_ =  ((TypedParameter<int>)creator.CreateTask("HCInputMode", contextKey));
        this.HCInputChannelNum_ =  ((TypedParameter<int>)creator.CreateTask("HCInputChannelNum", contextKey));
        this.HCInvertSearch_ =  ((TypedParameter<int>)creator.CreateTask("HCInvertSearch", contextKey));
        this.HCWholeWindow_ =  ((TypedParameter<int>)creator.CreateTask("HCWholeWindow", contextKey));
        this.HCDelayTime_ =  ((TypedParameter<int>)creator.CreateTask("HCDelayTime", contextKey));
        this.HCPercentDrop_ =  ((TypedParameter<int>)creator.CreateTask("HCPercentDrop", contextKey));
            
            // The array order matches the field order, three double parameters and then seven int
            // ones, and this is the order the base class receives.
            init("Hill Climb",new ParameterCategory[] {},new Parameter[] {this.HCScanIncrement_, this.HCMaxDisplacement_, this.HCThreshold_, this.HCAxis_, this.HCInputMode_, this.HCInputChannelNum_, this.HCInvertSearch_, this.HCWholeWindow_, this.HCDelayTime_, this.HCPercentDrop_});
        }

        /// <summary>
        /// Each getter returns the field set in init; no getter creates or copies anything.
        /// </summary>
        public TypedParameter<double> HCScanIncrement {
			get {
				return this.HCScanIncrement_;
			}
		}

        public TypedParameter<double> HCMaxDisplacement {
			get {
				return this.HCMaxDisplacement_;
			}
		}

        public TypedParameter<double> HCThreshold {
			get {
				return this.HCThreshold_;
			}
		}

        public TypedParameter<int> HCAxis {
			get {
				return this.HCAxis_;
			}
		}

        public TypedParameter<int> HCInputMode {
			get {
				return this.HCInputMode_;
			}
		}

        public TypedParameter<int> HCInputChannelNum {
			get {
				return this.HCInputChannelNum_;
			}
		}

        public TypedParameter<int> HCInvertSearch {
			get {
				return this.HCInvertSearch_;
			}
		}

        public TypedParameter<int> HCWholeWindow {
			get {
				return this.HCWholeWindow_;
			}
		}

        public TypedParameter<int> HCDelayTime {
			get {
				return this.HCDelayTime_;
			}
		}

        /// <summary>
        /// HCPercentDrop is int-typed, so any percentage it holds is a whole number.
        /// </summary>
        public TypedParameter<int> HCPercentDrop {
			get {
				return this.HCPercentDrop_;
			}
		}
    }
}
