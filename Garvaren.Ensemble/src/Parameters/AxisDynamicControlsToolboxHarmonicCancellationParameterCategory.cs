/*
 * Builds the "Harmonic Cancellation" leaf category for one axis context. init requests 21
 * parameters by exact name with the shared contextKey: five numbered groups, 0 to 4, each holding
 * an integer type, a double period, a float gain and a float phase, followed by one integer setup.
 * Each result is cast, stored in a private field and passed to the base init with no
 * subcategories, and the constructor runs init so every property is set after construction.
 */
namespace Garvaren.Ensemble.Parameters
{
	public class AxisDynamicControlsToolboxHarmonicCancellationParameterCategory : ParameterCategory
	{
		/// <summary>
		/// The toolbox category builds this with the same creator and contextKey it received.
		/// </summary>
		internal AxisDynamicControlsToolboxHarmonicCancellationParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// Within each group the period is a double while the gain and phase are floats. Each cast
		/// must match the object the creator returns for that name, or InvalidCastException stops
		/// init and leaves the later fields unassigned.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// The group number is a single unpadded digit inside the name, as in
			// "HarmonicCancellation2Gain"; the name string must be spelled exactly so.
			HarmonicCancellation0Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation0Type", contextKey);
			HarmonicCancellation0Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation0Period", contextKey);
			HarmonicCancellation0Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation0Gain", contextKey);
			HarmonicCancellation0Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation0Phase", contextKey);
			HarmonicCancellation1Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation1Type", contextKey);
			HarmonicCancellation1Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation1Period", contextKey);
			HarmonicCancellation1Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation1Gain", contextKey);
			HarmonicCancellation1Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation1Phase", contextKey);
			HarmonicCancellation2Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation2Type", contextKey);
			HarmonicCancellation2Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation2Period", contextKey);
			HarmonicCancellation2Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation2Gain", contextKey);
			HarmonicCancellation2Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation2Phase", contextKey);
			HarmonicCancellation3Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation3Type", contextKey);
			HarmonicCancellation3Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation3Period", contextKey);
			HarmonicCancellation3Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation3Gain", contextKey);
			HarmonicCancellation3Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation3Phase", contextKey);
			HarmonicCancellation4Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation4Type", contextKey);
			HarmonicCancellation4Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation4Period", contextKey);
			HarmonicCancellation4Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation4Gain", contextKey);
			HarmonicCancellation4Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation4Phase", contextKey);
			// Unlike in the command-shaping and threshold categories, the setup parameter here is
			// created after all the groups rather than before them.
			HarmonicCancellationSetup_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellationSetup", contextKey);

			// Each group takes four slots, so group n's type sits at 4n, its period at 4n + 1, its
			// gain at 4n + 2 and its phase at 4n + 3. For example, group 3's gain is at 14, and
			// setup comes last at index 20.
			init("Harmonic Cancellation", new ParameterCategory[] { }, new Parameter[] { HarmonicCancellation0Type_, HarmonicCancellation0Period_, HarmonicCancellation0Gain_, HarmonicCancellation0Phase_, HarmonicCancellation1Type_, HarmonicCancellation1Period_, HarmonicCancellation1Gain_, HarmonicCancellation1Phase_, HarmonicCancellation2Type_, HarmonicCancellation2Period_, HarmonicCancellation2Gain_, HarmonicCancellation2Phase_, HarmonicCancellation3Type_, HarmonicCancellation3Period_, HarmonicCancellation3Gain_, HarmonicCancellation3Phase_, HarmonicCancellation4Type_, HarmonicCancellation4Period_, HarmonicCancellation4Gain_, HarmonicCancellation4Phase_, HarmonicCancellationSetup_ });
		}

		/// <summary>
		/// Fields are assigned only in init; running init again replaces them, and any reference
		/// taken earlier keeps the old object.
		/// </summary>
		private TypedParameter<int> HarmonicCancellation0Type_;
		public TypedParameter<int> HarmonicCancellation0Type
		{
			get { return HarmonicCancellation0Type_; }
		}
		/// <summary>
		/// The period is a double while the gain and phase beside it are floats, so changing any of
		/// these declarations means changing its cast in init to the same type.
		/// </summary>
		private TypedParameter<double> HarmonicCancellation0Period_;
		public TypedParameter<double> HarmonicCancellation0Period
		{
			get { return HarmonicCancellation0Period_; }
		}
		private TypedParameter<float> HarmonicCancellation0Gain_;
		public TypedParameter<float> HarmonicCancellation0Gain
		{
			get { return HarmonicCancellation0Gain_; }
		}
		private TypedParameter<float> HarmonicCancellation0Phase_;
		public TypedParameter<float> HarmonicCancellation0Phase
		{
			get { return HarmonicCancellation0Phase_; }
		}
		/// <summary>
		/// Group 1 starts at index 4 of the list, directly after group 0's phase at 3.
		/// </summary>
		private TypedParameter<int> HarmonicCancellation1Type_;
		public TypedParameter<int> HarmonicCancellation1Type
		{
			get { return HarmonicCancellation1Type_; }
		}
		private TypedParameter<double> HarmonicCancellation1Period_;
		public TypedParameter<double> HarmonicCancellation1Period
		{
			get { return HarmonicCancellation1Period_; }
		}
		private TypedParameter<float> HarmonicCancellation1Gain_;
		public TypedParameter<float> HarmonicCancellation1Gain
		{
			get { return HarmonicCancellation1Gain_; }
		}
		private TypedParameter<float> HarmonicCancellation1Phase_;
		public TypedParameter<float> HarmonicCancellation1Phase
		{
			get { return HarmonicCancellation1Phase_; }
		}
		private TypedParameter<int> HarmonicCancellation2Type_;
		public TypedParameter<int> HarmonicCancellation2Type
		{
			get { return HarmonicCancellation2Type_; }
		}
		private TypedParameter<double> HarmonicCancellation2Period_;
		public TypedParameter<double> HarmonicCancellation2Period
		{
			get { return HarmonicCancellation2Period_; }
		}
		private TypedParameter<float> HarmonicCancellation2Gain_;
		public TypedParameter<float> HarmonicCancellation2Gain
		{
			get { return HarmonicCancellation2Gain_; }
		}
		private TypedParameter<float> HarmonicCancellation2Phase_;
		public TypedParameter<float> HarmonicCancellation2Phase
		{
			get { return HarmonicCancellation2Phase_; }
		}
		private TypedParameter<int> HarmonicCancellation3Type_;
		public TypedParameter<int> HarmonicCancellation3Type
		{
			get { return HarmonicCancellation3Type_; }
		}
		private TypedParameter<double> HarmonicCancellation3Period_;
		public TypedParameter<double> HarmonicCancellation3Period
		{
			get { return HarmonicCancellation3Period_; }
		}
		private TypedParameter<float> HarmonicCancellation3Gain_;
		public TypedParameter<float> HarmonicCancellation3Gain
		{
			get { return HarmonicCancellation3Gain_; }
		}
		private TypedParameter<float> HarmonicCancellation3Phase_;
		public TypedParameter<float> HarmonicCancellation3Phase
		{
			get { return HarmonicCancellation3Phase_; }
		}
		/// <summary>
		/// Group 4 fills indices 16 to 19 and is the last full group.
		/// </summary>
		private TypedParameter<int> HarmonicCancellation4Type_;
		public TypedParameter<int> HarmonicCancellation4Type
		{
			get { return HarmonicCancellation4Type_; }
		}
		private TypedParameter<double> HarmonicCancellation4Period_;
		public TypedParameter<double> HarmonicCancellation4Period
		{
			get { return HarmonicCancellation4Period_; }
		}
		private TypedParameter<float> HarmonicCancellation4Gain_;
		public TypedParameter<float> HarmonicCancellation4Gain
		{
			get { return HarmonicCancellation4Gain_; }
		}
		private TypedParameter<float> HarmonicCancellation4Phase_;
		public TypedParameter<float> HarmonicCancellation4Phase
		{
			get { return HarmonicCancellation4Phase_; }
		}
		/// <summary>
		/// Setup is the final field and entry, at index 20; adding a sixth group ahead of it in the
		/// array would move it to 24.
		/// </summary>
		private TypedParameter<int> HarmonicCancellationSetup_;
		public TypedParameter<int> HarmonicCancellationSetup
		{
			get { return HarmonicCancellationSetup_; }
		}
	}
}
