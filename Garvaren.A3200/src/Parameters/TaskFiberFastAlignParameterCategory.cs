/*
 * Builds the task-level "Fast Align" group of 32 parameters for one task context. The constructor
 * calls init right away. init creates every parameter through the creator's CreateTask with its
 * name and the shared context key, casts each to TypedParameter of int or double, and hands all 32
 * to the base init in one array with no sub-groups. The group is built as one of the Fiber group's
 * children, with the same creator and key. Every public property returns the field that init
 * filled.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class TaskFiberFastAlignParameterCategory : ParameterCategory
    {
        /// <summary>
        /// FASelectAxis1 to FASelectAxis6 form one numbered series of int parameters. The offset
        /// and the two limit series below repeat the same 1 to 6 numbering with double values.
        /// </summary>
        TypedParameter<int> FASelectAxis1_;
        TypedParameter<int> FASelectAxis2_;
        TypedParameter<int> FASelectAxis3_;
        TypedParameter<int> FASelectAxis4_;
        TypedParameter<int> FASelectAxis5_;
        TypedParameter<int> FASelectAxis6_;
        /// <summary>
        /// The six offset fields are double-typed, unlike the int select fields above them. Their
        /// casts in init must use double to match.
        /// </summary>
        TypedParameter<double> FAOffsetAxis1_;
        TypedParameter<double> FAOffsetAxis2_;
        TypedParameter<double> FAOffsetAxis3_;
        TypedParameter<double> FAOffsetAxis4_;
        TypedParameter<double> FAOffsetAxis5_;
        TypedParameter<double> FAOffsetAxis6_;
        /// <summary>
        /// Positive-limit series for slots 1 to 6, kept as separate fields rather than an array.
        /// Adding a seventh slot means a new field, a new CreateTask line, a new array entry and a
        /// new getter.
        /// </summary>
        TypedParameter<double> FAPosLimitAxis1_;
        TypedParameter<double> FAPosLimitAxis2_;
        TypedParameter<double> FAPosLimitAxis3_;
        TypedParameter<double> FAPosLimitAxis4_;
        TypedParameter<double> FAPosLimitAxis5_;
        TypedParameter<double> FAPosLimitAxis6_;
        /// <summary>
        /// Negative-limit series, in the same order as the positive limits.
        /// </summary>
        TypedParameter<double> FANegLimitAxis1_;
        TypedParameter<double> FANegLimitAxis2_;
        TypedParameter<double> FANegLimitAxis3_;
        TypedParameter<double> FANegLimitAxis4_;
        TypedParameter<double> FANegLimitAxis5_;
        TypedParameter<double> FANegLimitAxis6_;
        /// <summary>
        /// Eight single parameters follow the per-slot series. Only FATermTolerance and
        /// FASaturationValue are double; the rest are int.
        /// </summary>
        TypedParameter<double> FATermTolerance_;
        TypedParameter<int> FAMaxNumIterations_;
        TypedParameter<double> FASaturationValue_;
        TypedParameter<int> FAReturnToStart_;
        TypedParameter<int> FAInputMode_;
        TypedParameter<int> FAInputChannelNum_;
        TypedParameter<int> FAInvertSearch_;
        TypedParameter<int> FADelayTime_;
        /// <summary>
        /// The constructor does nothing but init, so a new instance always comes back fully
        /// populated.
        /// </summary>
        internal TaskFiberFastAlignParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }


        /// <summary>
        /// If this method runs again on an existing instance, every field is replaced with a fresh
        /// object from the creator. References that callers got earlier from the getters would then
        /// point at the old objects.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Each name string is the key the creator resolves. A typo here yields whatever the
            // creator does for an unknown name, not a compile error.
            this.FASelectAxis1_ =  ((TypedParameter<int>)creator.CreateTask("FASelectAxis1", contextKey));
        this.FASelectAxis2_ =  ((TypedParameter<int>)creator.CreateTask("FASelectAxis2", contextKey));
        this.FASelectAxis3_ =  ((TypedParameter<int>)creator.CreateTask("FASelectAxis3", contextKey));
        this.FASelectAxis4_ =  ((TypedParameter<int>)creator.CreateTask("FASelectAxis4", contextKey));
        this.FASelectAxis5_ =  ((TypedParameter<int>)creator.CreateTask("FASelectAxis5", contextKey));
        this.FASelectAxis6_ =  ((TypedParameter<int>)creator.CreateTask("FASelectAxis6", contextKey));
        this.FAOffsetAxis1_ =  ((TypedParameter<double>)creator.CreateTask("FAOffsetAxis1", contextKey));
        this.FAOffsetAxis2_ =  ((TypedParameter<double>)creator.CreateTask("FAOffsetAxis2", contextKey));
        this.FAOffsetAxis3_ =  ((TypedParameter<double>)creator.CreateTask("FAOffsetAxis3", contextKey));
        this.FAOffsetAxis4_ =  ((TypedParameter<double>)creator.CreateTask("FAOffsetAxis4", contextKey));
        this.FAOffsetAxis5_ =  ((TypedParameter<double>)creator.CreateTask("FAOffsetAxis5", contextKey));
        this.FAOffsetAxis6_ =  ((TypedParameter<double>)creator.CreateTask("FAOffsetAxis6", contextKey));
        this.FAPosLimitAxis1_ =  ((TypedParameter<double>)creator.CreateTask("FAPosLimitAxis1", contextKey));
        this.FAPosLimitAxis2_ =  ((TypedParameter<double>)creator.CreateTask("FAPosLimitAxis2", contextKey));
        this.FAPosLimitAxis3_ =  ((TypedParameter<double>)creator.CreateTask("FAPosLimitAxis3", contextKey));
        this.FAPosLimitAxis4_ =  ((TypedParameter<double>)creator.CreateTask("FAPosLimitAxis4", contextKey));
        this.FAPosLimitAxis5_ =  ((TypedParameter<double>)creator.CreateTask("FAPosLimitAxis5", contextKey));
        this.FAPosLimitAxis6_ =  ((TypedParameter<double>)creator.CreateTask("FAPosLimitAxis6", contextKey));
        this.FANegLimitAxis1_ =  ((TypedParameter<double>)creator.CreateTask("FANegLimitAxis1", contextKey));
        this.FANegLimitAxis2_ =  ((TypedParameter<double>)creator.CreateTask("FANegLimitAxis2", contextKey));
        this.FANegLimitAxis3_ =  ((TypedParameter<double>)creator.CreateTask("FANegLimitAxis3", contextKey));
        this.FANegLimitAxis4_ =  ((TypedParameter<double>)creator.CreateTask("FANegLimitAxis4", contextKey));
        this.FANegLimitAxis5_ =  ((TypedParameter<double>)creator.CreateTask("FANegLimitAxis5", contextKey));
        this.FANegLimitAxis6_ =  ((TypedParameter<double>)creator.CreateTask("FANegLimitAxis6", contextKey));
        // The cast types here do not follow one pattern: FATermTolerance is double,
        // FAMaxNumIterations is int, FASaturationValue is double. Each must match its field.
        this.FATermTolerance_ =  ((TypedParameter<double>)creator.CreateTask("FATermTolerance", contextKey));
        this.FAMaxNumIterations_ =  ((TypedParameter<int>)creator.CreateTask("FAMaxNumIterations", contextKey));
        this.FASaturationValue_ =  ((TypedParameter<double>)creator.CreateTask("FASaturationValue", contextKey));
        this.FAReturnToStart_ =  ((TypedParameter<int>)creator.CreateTask("FAReturnToStart", contextKey));
        this.FAInputMode_ =  ((TypedParameter<int>)creator.CreateTask("FAInputMode", contextKey));
        this.FAInputChannelNum_ =  ((TypedParameter<int>)creator.CreateTask("FAInputChannelNum", contextKey));
        this.FAInvertSearch_ =  ((TypedParameter<int>)creator.CreateTask("FAInvertSearch", contextKey));
        this.FADelayTime_ =  ((TypedParameter<int>)creator.CreateTask("FADelayTime", contextKey));
            
            // The array is 32 long: four series of 6 make 24, plus 8 single parameters. Its order
            // is grouped by series, then by slot, and this is the order the base class receives.
            init("Fast Align",new ParameterCategory[] {},new Parameter[] {this.FASelectAxis1_, this.FASelectAxis2_, this.FASelectAxis3_, this.FASelectAxis4_, this.FASelectAxis5_, this.FASelectAxis6_, this.FAOffsetAxis1_, this.FAOffsetAxis2_, this.FAOffsetAxis3_, this.FAOffsetAxis4_, this.FAOffsetAxis5_, this.FAOffsetAxis6_, this.FAPosLimitAxis1_, this.FAPosLimitAxis2_, this.FAPosLimitAxis3_, this.FAPosLimitAxis4_, this.FAPosLimitAxis5_, this.FAPosLimitAxis6_, this.FANegLimitAxis1_, this.FANegLimitAxis2_, this.FANegLimitAxis3_, this.FANegLimitAxis4_, this.FANegLimitAxis5_, this.FANegLimitAxis6_, this.FATermTolerance_, this.FAMaxNumIterations_, this.FASaturationValue_, this.FAReturnToStart_, this.FAInputMode_, this.FAInputChannelNum_, this.FAInvertSearch_, this.FADelayTime_});
        }

        /// <summary>
        /// All getters in this class follow one pattern. Each returns the field init assigned, so
        /// the same object comes back until init runs again.
        /// </summary>
        public TypedParameter<int> FASelectAxis1 {
			get {
				return this.FASelectAxis1_;
			}
		}

        public TypedParameter<int> FASelectAxis2 {
			get {
				return this.FASelectAxis2_;
			}
		}

        public TypedParameter<int> FASelectAxis3 {
			get {
				return this.FASelectAxis3_;
			}
		}

        public TypedParameter<int> FASelectAxis4 {
			get {
				return this.FASelectAxis4_;
			}
		}

        public TypedParameter<int> FASelectAxis5 {
			get {
				return this.FASelectAxis5_;
			}
		}

        public TypedParameter<int> FASelectAxis6 {
			get {
				return this.FASelectAxis6_;
			}
		}

        /// <summary>
        /// The offset getters return TypedParameter&lt;double&gt;. Code that reads them as int will
        /// not compile.
        /// </summary>
        public TypedParameter<double> FAOffsetAxis1 {
			get {
				return this.FAOffsetAxis1_;
			}
		}

        public TypedParameter<double> FAOffsetAxis2 {
			get {
				return this.FAOffsetAxis2_;
			}
		}

        public TypedParameter<double> FAOffsetAxis3 {
			get {
				return this.FAOffsetAxis3_;
			}
		}

        public TypedParameter<double> FAOffsetAxis4 {
			get {
				return this.FAOffsetAxis4_;
			}
		}

        public TypedParameter<double> FAOffsetAxis5 {
			get {
				return this.FAOffsetAxis5_;
			}
		}

        public TypedParameter<double> FAOffsetAxis6 {
			get {
				return this.FAOffsetAxis6_;
			}
		}

        /// <summary>
        /// The positive-limit getters run from slot 1 to 6, matching the fields.
        /// </summary>
        public TypedParameter<double> FAPosLimitAxis1 {
			get {
				return this.FAPosLimitAxis1_;
			}
		}

        public TypedParameter<double> FAPosLimitAxis2 {
			get {
				return this.FAPosLimitAxis2_;
			}
		}

        public TypedParameter<double> FAPosLimitAxis3 {
			get {
				return this.FAPosLimitAxis3_;
			}
		}

        public TypedParameter<double> FAPosLimitAxis4 {
			get {
				return this.FAPosLimitAxis4_;
			}
		}

        public TypedParameter<double> FAPosLimitAxis5 {
			get {
				return this.FAPosLimitAxis5_;
			}
		}

        public TypedParameter<double> FAPosLimitAxis6 {
			get {
				return this.FAPosLimitAxis6_;
			}
		}

        /// <summary>
        /// The negative-limit getters mirror the positive ones slot for slot.
        /// </summary>
        public TypedParameter<double> FANegLimitAxis1 {
			get {
				return this.FANegLimitAxis1_;
			}
		}

        public TypedParameter<double> FANegLimitAxis2 {
			get {
				return this.FANegLimitAxis2_;
			}
		}

        public TypedParameter<double> FANegLimitAxis3 {
			get {
				return this.FANegLimitAxis3_;
			}
		}

        public TypedParameter<double> FANegLimitAxis4 {
			get {
				return this.FANegLimitAxis4_;
			}
		}

        public TypedParameter<double> FANegLimitAxis5 {
			get {
				return this.FANegLimitAxis5_;
			}
		}

        public TypedParameter<double> FANegLimitAxis6 {
			get {
				return this.FANegLimitAxis6_;
			}
		}

        /// <summary>
        /// The getters from here on expose the eight single parameters, in the same order as the
        /// array passed to the base init.
        /// </summary>
        public TypedParameter<double> FATermTolerance {
			get {
				return this.FATermTolerance_;
			}
		}

        public TypedParameter<int> FAMaxNumIterations {
			get {
				return this.FAMaxNumIterations_;
			}
		}

        public TypedParameter<double> FASaturationValue {
			get {
				return this.FASaturationValue_;
			}
		}

        public TypedParameter<int> FAReturnToStart {
			get {
				return this.FAReturnToStart_;
			}
		}

        public TypedParameter<int> FAInputMode {
			get {
				return this.FAInputMode_;
			}
		}

        public TypedParameter<int> FAInputChannelNum {
			get {
				return this.FAInputChannelNum_;
			}
		}

        public TypedParameter<int> FAInvertSearch {
			get {
				return this.FAInvertSearch_;
			}
		}

        /// <summary>
        /// FADelayTime is the last entry in the array and is int-typed.
        /// </summary>
        public TypedParameter<int> FADelayTime {
			get {
				return this.FADelayTime_;
			}
		}
    }
}
