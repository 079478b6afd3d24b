/*
 * Builds the per-axis "Limits" parameter group of nine settings with mixed types: four double,
 * three int and two float. init fetches each setting by name from the creator and casts it to the
 * matching TypedParameter type. The list is registered with the base category under "Limits" with
 * no subcategories, and the read-only properties hand out the stored objects.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisLimitsParameterCategory : ParameterCategory
	{
		private TypedParameter<double> SoftwareLimitLow_;
		private TypedParameter<double> SoftwareLimitHigh_;
		private TypedParameter<double> LimitDecelDistance_;
		private TypedParameter<int> LimitDebounceTime_;
		private TypedParameter<int> EndOfTravelLimitSetup_;
		private TypedParameter<double> LimitDebounceDistance_;
		private TypedParameter<int> SoftwareLimitSetup_;
		/// <summary>
		/// These two thresholds are float while the limit and distance settings are double, so
		/// callers work with TypedParameter&lt;float&gt; here and TypedParameter&lt;double&gt; for
		/// those.
		/// </summary>
		private TypedParameter<float> EndOfTravelCurrentThresholdLow_;
		private TypedParameter<float> EndOfTravelCurrentThresholdHigh_;

		internal AxisLimitsParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Each cast must agree with the type the creator builds for that name. A mismatch throws
		/// InvalidCastException partway through, which leaves the later fields unset and the base
		/// init never called.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			SoftwareLimitLow_ = (TypedParameter<double>)creator.CreateAxis("SoftwareLimitLow", contextKey);
			SoftwareLimitHigh_ = (TypedParameter<double>)creator.CreateAxis("SoftwareLimitHigh", contextKey);
			LimitDecelDistance_ = (TypedParameter<double>)creator.CreateAxis("LimitDecelDistance", contextKey);
			LimitDebounceTime_ = (TypedParameter<int>)creator.CreateAxis("LimitDebounceTime", contextKey);
			EndOfTravelLimitSetup_ = (TypedParameter<int>)creator.CreateAxis("EndOfTravelLimitSetup", contextKey);
			LimitDebounceDistance_ = (TypedParameter<double>)creator.CreateAxis("LimitDebounceDistance", contextKey);
			SoftwareLimitSetup_ = (TypedParameter<int>)creator.CreateAxis("SoftwareLimitSetup", contextKey);
			EndOfTravelCurrentThresholdLow_ = (TypedParameter<float>)creator.CreateAxis("EndOfTravelCurrentThresholdLow", contextKey);
			EndOfTravelCurrentThresholdHigh_ = (TypedParameter<float>)creator.CreateAxis("EndOfTravelCurrentThresholdHigh", contextKey);

			// The order follows creation order, not type or name, so the low and high software
			// limits come first and the two current thresholds last.
			init("Limits", new ParameterCategory[] { }, new Parameter[] { SoftwareLimitLow_, SoftwareLimitHigh_, LimitDecelDistance_, LimitDebounceTime_, EndOfTravelLimitSetup_, LimitDebounceDistance_, SoftwareLimitSetup_, EndOfTravelCurrentThresholdLow_, EndOfTravelCurrentThresholdHigh_ });
		}

		public TypedParameter<double> SoftwareLimitLow { get => SoftwareLimitLow_; }
		public TypedParameter<double> SoftwareLimitHigh { get => SoftwareLimitHigh_; }
		public TypedParameter<double> LimitDecelDistance { get => LimitDecelDistance_; }
		public TypedParameter<int> LimitDebounceTime { get => LimitDebounceTime_; }
		public TypedParameter<int> EndOfTravelLimitSetup { get => EndOfTravelLimitSetup_; }
		public TypedParameter<double> LimitDebounceDistance { get => LimitDebounceDistance_; }
		public TypedParameter<int> SoftwareLimitSetup { get => SoftwareLimitSetup_; }
		public TypedParameter<float> EndOfTravelCurrentThresholdLow { get => EndOfTravelCurrentThresholdLow_; }
		public TypedParameter<float> EndOfTravelCurrentThresholdHigh { get => EndOfTravelCurrentThresholdHigh_; }
	}
}
