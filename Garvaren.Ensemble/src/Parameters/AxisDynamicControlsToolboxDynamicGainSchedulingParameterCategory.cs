/*
 * Builds the "Dynamic Gain Scheduling" leaf category for one axis context. init fetches four
 * parameters from the creator by name and contextKey, an integer setup and three float scales,
 * then registers them with the base init in that order with no subcategories.
 */
namespace Garvaren.Ensemble.Parameters
{
	public class AxisDynamicControlsToolboxDynamicGainSchedulingParameterCategory : ParameterCategory
	{
		internal AxisDynamicControlsToolboxDynamicGainSchedulingParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		internal override void init(IParameterCreator creator, int contextKey)
		{
			DynamicScheduleSetup_ = (TypedParameter<int>)creator.CreateAxis("DynamicScheduleSetup", contextKey);
			// These scales are floats, unlike the double gains in the threshold category, so these
			// casts must stay TypedParameter<float>.
			DynamicGainKposScale_ = (TypedParameter<float>)creator.CreateAxis("DynamicGainKposScale", contextKey);
			DynamicGainKpScale_ = (TypedParameter<float>)creator.CreateAxis("DynamicGainKpScale", contextKey);
			DynamicGainKiScale_ = (TypedParameter<float>)creator.CreateAxis("DynamicGainKiScale", contextKey);

			init("Dynamic Gain Scheduling", new ParameterCategory[] { }, new Parameter[] { DynamicScheduleSetup_, DynamicGainKposScale_, DynamicGainKpScale_, DynamicGainKiScale_ });
		}

		private TypedParameter<int> DynamicScheduleSetup_;
		public TypedParameter<int> DynamicScheduleSetup
		{
			get { return DynamicScheduleSetup_; }
		}
		private TypedParameter<float> DynamicGainKposScale_;
		public TypedParameter<float> DynamicGainKposScale
		{
			get { return DynamicGainKposScale_; }
		}
		private TypedParameter<float> DynamicGainKpScale_;
		public TypedParameter<float> DynamicGainKpScale
		{
			get { return DynamicGainKpScale_; }
		}
		private TypedParameter<float> DynamicGainKiScale_;
		public TypedParameter<float> DynamicGainKiScale
		{
			get { return DynamicGainKiScale_; }
		}
	}
}
