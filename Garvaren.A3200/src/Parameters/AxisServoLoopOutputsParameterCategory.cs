/*
 * Builds the axis-level "Outputs" group of three float parameters for one axis context. The
 * constructor runs init, which asks the creator for each parameter by name and context key and
 * casts it to TypedParameter<float>. It then registers the three with the base class, with no
 * sub-groups. The properties only return the stored objects.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class AxisServoLoopOutputsParameterCategory : ParameterCategory
    {
        TypedParameter<float> ServoOutputScaling_;
        TypedParameter<float> ServoOutputOffsetA_;
        TypedParameter<float> ServoOutputOffsetB_;
        internal AxisServoLoopOutputsParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }


        internal override void init(IParameterCreator creator, int contextKey)
        {
            // CreateAxis is used here rather than CreateTask, so the key is read as an axis
            // context. The cast fails if the creator returns another type for this name.
            this.ServoOutputScaling_ =  ((TypedParameter<float>)creator.CreateAxis("ServoOutputScaling", contextKey));
        this.ServoOutputOffsetA_ =  ((TypedParameter<float>)creator.CreateAxis("ServoOutputOffsetA", contextKey));
        this.ServoOutputOffsetB_ =  ((TypedParameter<float>)creator.CreateAxis("ServoOutputOffsetB", contextKey));
            
            // The fields must be assigned before this call, because the array captures their
            // current references.
            init("Outputs",new ParameterCategory[] {},new Parameter[] {this.ServoOutputScaling_, this.ServoOutputOffsetA_, this.ServoOutputOffsetB_});
        }

        public TypedParameter<float> ServoOutputScaling {
			get {
				return this.ServoOutputScaling_;
			}
		}

        public TypedParameter<float> ServoOutputOffsetA {
			get {
				return this.ServoOutputOffsetA_;
			}
		}

        public TypedParameter<float> ServoOutputOffsetB {
			get {
				return this.ServoOutputOffsetB_;
			}
		}
    }
}
