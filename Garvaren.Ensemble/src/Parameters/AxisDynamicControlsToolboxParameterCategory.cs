/*
 * Builds the "Dynamic Controls Toolbox" category, which holds no parameters of its own and only
 * groups four subcategories. init constructs each child with the same creator and contextKey, so
 * every child's parameters are created during this init. The children run in the order threshold,
 * dynamic gain, harmonic, command shaping, and the base init then receives them in that same
 * order.
 */
namespace Garvaren.Ensemble.Parameters
{
	public class AxisDynamicControlsToolboxParameterCategory : ParameterCategory
	{
		internal AxisDynamicControlsToolboxParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Each child constructor runs its own init at once. A cast failure inside a child
			// throws out of this init, so the later children and the base init call are never
			// reached.
			ThresholdGainScheduling_ = new AxisDynamicControlsToolboxThresholdGainSchedulingParameterCategory(creator, contextKey);
			DynamicGainScheduling_ = new AxisDynamicControlsToolboxDynamicGainSchedulingParameterCategory(creator, contextKey);
			HarmonicCancellation_ = new AxisDynamicControlsToolboxHarmonicCancellationParameterCategory(creator, contextKey);
			CommandShaping_ = new AxisDynamicControlsToolboxCommandShapingParameterCategory(creator, contextKey);

			init("Dynamic Controls Toolbox", new ParameterCategory[] { ThresholdGainScheduling_, DynamicGainScheduling_, HarmonicCancellation_, CommandShaping_ }, new Parameter[] { });
		}

		private AxisDynamicControlsToolboxThresholdGainSchedulingParameterCategory ThresholdGainScheduling_;
		public AxisDynamicControlsToolboxThresholdGainSchedulingParameterCategory ThresholdGainScheduling
		{
			get { return ThresholdGainScheduling_; }
		}
		private AxisDynamicControlsToolboxDynamicGainSchedulingParameterCategory DynamicGainScheduling_;
		public AxisDynamicControlsToolboxDynamicGainSchedulingParameterCategory DynamicGainScheduling
		{
			get { return DynamicGainScheduling_; }
		}
		private AxisDynamicControlsToolboxHarmonicCancellationParameterCategory HarmonicCancellation_;
		public AxisDynamicControlsToolboxHarmonicCancellationParameterCategory HarmonicCancellation
		{
			get { return HarmonicCancellation_; }
		}
		private AxisDynamicControlsToolboxCommandShapingParameterCategory CommandShaping_;
		public AxisDynamicControlsToolboxCommandShapingParameterCategory CommandShaping
		{
			get { return CommandShaping_; }
		}
	}
}
