/*
 * Groups six task-level fiber categories under one "Fiber" node. init constructs each child with
 * the same creator and context key, so every parameter in the subtree is created for the same
 * task. It then registers the children with the base class as sub-groups, with no parameters of
 * its own. The properties return the child objects.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class TaskFiberParameterCategory : ParameterCategory
    {
        TaskFiberHillClimbParameterCategory HillClimb_;
        TaskFiberSpiralRoughParameterCategory SpiralRough_;
        TaskFiberSpiralFineParameterCategory SpiralFine_;
        TaskFiberFastAlignParameterCategory FastAlign_;
        TaskFiberGeoCenterParameterCategory GeoCenter_;
        TaskFiberCentroidParameterCategory Centroid_;
        /// <summary>
        /// Building this object builds all six children, and through them every parameter they
        /// hold, in one call.
        /// </summary>
        internal TaskFiberParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }


        internal override void init(IParameterCreator creator, int contextKey)
        {
            // The children are created in a fixed order, and each child's constructor runs its own
            // init. Any failing cast in a child therefore stops construction here.
            this.HillClimb_ =  (new TaskFiberHillClimbParameterCategory(creator, contextKey));
        this.SpiralRough_ =  (new TaskFiberSpiralRoughParameterCategory(creator, contextKey));
        this.SpiralFine_ =  (new TaskFiberSpiralFineParameterCategory(creator, contextKey));
        this.FastAlign_ =  (new TaskFiberFastAlignParameterCategory(creator, contextKey));
        this.GeoCenter_ =  (new TaskFiberGeoCenterParameterCategory(creator, contextKey));
        this.Centroid_ =  (new TaskFiberCentroidParameterCategory(creator, contextKey));
            
            // The Parameter array is empty on purpose: this node only holds sub-groups. The
            // sub-group order here is the order the base class receives.
            init("Fiber",new ParameterCategory[] {this.HillClimb_, this.SpiralRough_, this.SpiralFine_, this.FastAlign_, this.GeoCenter_, this.Centroid_},new Parameter[] {});
        }

        /// <summary>
        /// Each getter returns the child built in init, so callers reach parameters as
        /// Fiber.HillClimb and so on.
        /// </summary>
        public TaskFiberHillClimbParameterCategory HillClimb {
			get {
				return this.HillClimb_;
			}
		}

        public TaskFiberSpiralRoughParameterCategory SpiralRough {
			get {
				return this.SpiralRough_;
			}
		}

        public TaskFiberSpiralFineParameterCategory SpiralFine {
			get {
				return this.SpiralFine_;
			}
		}

        public TaskFiberFastAlignParameterCategory FastAlign {
			get {
				return this.FastAlign_;
			}
		}

        public TaskFiberGeoCenterParameterCategory GeoCenter {
			get {
				return this.GeoCenter_;
			}
		}

        public TaskFiberCentroidParameterCategory Centroid {
			get {
				return this.Centroid_;
			}
		}
    }
}
