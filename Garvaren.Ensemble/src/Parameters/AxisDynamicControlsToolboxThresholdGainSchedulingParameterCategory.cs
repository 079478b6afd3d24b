/*
 * Builds the "Threshold Gain Scheduling" leaf category for one axis context. init requests 13
 * parameters by name with the shared contextKey, casts and stores each one, and passes them to the
 * base init in creation order with no subcategories. The list is an integer setup, then float
 * High/Low bounds for regions 2 and 4, then four double gains each (Kpos, Kp, Ki, Kpi) for regions
 * 3 and 5.
 */
namespace Garvaren.Ensemble.Parameters
{
	public class AxisDynamicControlsToolboxThresholdGainSchedulingParameterCategory : ParameterCategory
	{
		internal AxisDynamicControlsToolboxThresholdGainSchedulingParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		internal override void init(IParameterCreator creator, int contextKey)
		{
			// In the list below, setup is at 0, region 2's bounds at 1 to 2, region 3's gains at 3
			// to 6, region 4's bounds at 7 to 8 and region 5's gains at 9 to 12.
			ThresholdScheduleSetup_ = (TypedParameter<int>)creator.CreateAxis("ThresholdScheduleSetup", contextKey);
			// Bounds are floats and gains are doubles, and each cast must match what the creator
			// returns for that name.
			ThresholdRegion2High_ = (TypedParameter<float>)creator.CreateAxis("ThresholdRegion2High", contextKey);
			ThresholdRegion2Low_ = (TypedParameter<float>)creator.CreateAxis("ThresholdRegion2Low", contextKey);
			// Regions 3 and 5 use the same four gain names, differing only in the digit. A gain
			// added to one block needs its field, property, cast and array entry, and the same in
			// the other block to keep them parallel.
			ThresholdRegion3GainKpos_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion3GainKpos", contextKey);
			ThresholdRegion3GainKp_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion3GainKp", contextKey);
			ThresholdRegion3GainKi_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion3GainKi", contextKey);
			ThresholdRegion3GainKpi_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion3GainKpi", contextKey);
			ThresholdRegion4High_ = (TypedParameter<float>)creator.CreateAxis("ThresholdRegion4High", contextKey);
			ThresholdRegion4Low_ = (TypedParameter<float>)creator.CreateAxis("ThresholdRegion4Low", contextKey);
			ThresholdRegion5GainKpos_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion5GainKpos", contextKey);
			ThresholdRegion5GainKp_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion5GainKp", contextKey);
			ThresholdRegion5GainKi_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion5GainKi", contextKey);
			ThresholdRegion5GainKpi_ = (TypedParameter<double>)creator.CreateAxis("ThresholdRegion5GainKpi", contextKey);

			// Creation order and array order match here; for example, ThresholdRegion5GainKi is
			// the twelfth parameter created and sits at index 11.
			init("Threshold Gain Scheduling", new ParameterCategory[] { }, new Parameter[] { ThresholdScheduleSetup_, ThresholdRegion2High_, ThresholdRegion2Low_, ThresholdRegion3GainKpos_, ThresholdRegion3GainKp_, ThresholdRegion3GainKi_, ThresholdRegion3GainKpi_, ThresholdRegion4High_, ThresholdRegion4Low_, ThresholdRegion5GainKpos_, ThresholdRegion5GainKp_, ThresholdRegion5GainKi_, ThresholdRegion5GainKpi_ });
		}

		/// <summary>
		/// Each field is written only by init and read only by its getter, which returns the stored
		/// reference.
		/// </summary>
		private TypedParameter<int> ThresholdScheduleSetup_;
		public TypedParameter<int> ThresholdScheduleSetup
		{
			get { return ThresholdScheduleSetup_; }
		}
		private TypedParameter<float> ThresholdRegion2High_;
		public TypedParameter<float> ThresholdRegion2High
		{
			get { return ThresholdRegion2High_; }
		}
		private TypedParameter<float> ThresholdRegion2Low_;
		public TypedParameter<float> ThresholdRegion2Low
		{
			get { return ThresholdRegion2Low_; }
		}
		private TypedParameter<double> ThresholdRegion3GainKpos_;
		public TypedParameter<double> ThresholdRegion3GainKpos
		{
			get { return ThresholdRegion3GainKpos_; }
		}
		private TypedParameter<double> ThresholdRegion3GainKp_;
		public TypedParameter<double> ThresholdRegion3GainKp
		{
			get { return ThresholdRegion3GainKp_; }
		}
		private TypedParameter<double> ThresholdRegion3GainKi_;
		public TypedParameter<double> ThresholdRegion3GainKi
		{
			get { return ThresholdRegion3GainKi_; }
		}
		private TypedParameter<double> ThresholdRegion3GainKpi_;
		public TypedParameter<double> ThresholdRegion3GainKpi
		{
			get { return ThresholdRegion3GainKpi_; }
		}
		/// <summary>
		/// Region 4's bounds repeat region 2's float High/Low pair, at indices 7 and 8.
		/// </summary>
		private TypedParameter<float> ThresholdRegion4High_;
		public TypedParameter<float> ThresholdRegion4High
		{
			get { return ThresholdRegion4High_; }
		}
		private TypedParameter<float> ThresholdRegion4Low_;
		public TypedParameter<float> ThresholdRegion4Low
		{
			get { return ThresholdRegion4Low_; }
		}
		private TypedParameter<double> ThresholdRegion5GainKpos_;
		public TypedParameter<double> ThresholdRegion5GainKpos
		{
			get { return ThresholdRegion5GainKpos_; }
		}
		private TypedParameter<double> ThresholdRegion5GainKp_;
		public TypedParameter<double> ThresholdRegion5GainKp
		{
			get { return ThresholdRegion5GainKp_; }
		}
		private TypedParameter<double> ThresholdRegion5GainKi_;
		public TypedParameter<double> ThresholdRegion5GainKi
		{
			get { return ThresholdRegion5GainKi_; }
		}
		/// <summary>
		/// This is the last field and the last array entry, at index 12.
		/// </summary>
		private TypedParameter<double> ThresholdRegion5GainKpi_;
		public TypedParameter<double> ThresholdRegion5GainKpi
		{
			get { return ThresholdRegion5GainKpi_; }
		}
	}
}
