/*
 * Builds the per-axis "Motion" parameter tree: a top category with thirteen settings of its own
 * and five leaf subcategories, Autotune, Filters, Home, In Position and Stability. Each category's
 * constructor calls its init, which fetches parameters by name from the shared creator with the
 * same context key, casts them to the expected TypedParameter type and registers them with the
 * base category. The top category builds its children before its own parameters and then passes
 * both arrays to the base init. The tree is therefore complete as soon as the top constructor
 * returns. Properties on every class only return the stored child categories and parameters.
 */
namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// The five child fields hold whole category objects, not parameters, and they go into the
	/// subcategory array passed to the base init, separate from the thirteen Motion parameters.
	/// </summary>
	public class AxisMotionParameterCategory : ParameterCategory
	{
		private AxisMotionAutotuneParameterCategory Autotune_;
		private AxisMotionFiltersParameterCategory Filters_;
		private AxisMotionHomeParameterCategory Home_;
		private AxisMotionInPositionParameterCategory InPosition_;
		private AxisMotionStabilityParameterCategory Stability_;
		private TypedParameter<int> ReverseMotionDirection_;
		private TypedParameter<double> MaxJogDistance_;
		private TypedParameter<double> DefaultSpeed_;
		private TypedParameter<double> DefaultRampRate_;
		private TypedParameter<double> AbortDecelRate_;
		private TypedParameter<double> MaxJogSpeed_;
		private TypedParameter<double> JoystickLowSpeed_;
		private TypedParameter<double> JoystickHighSpeed_;
		private TypedParameter<int> DefaultRampMode_;
		private TypedParameter<double> DefaultRampTime_;
		private TypedParameter<double> MaxSpeedClamp_;
		private TypedParameter<int> DefaultRampType_;
		private TypedParameter<int> TrajectoryDecimationTime_;

		/// <summary>
		/// The creator and context key are not stored; init only forwards them, so every
		/// subcategory and parameter receives the same pair.
		/// </summary>
		internal AxisMotionParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// The subcategories are created first, so the creator is asked for all 24 child parameter
		/// names (4 + 5 + 6 + 5 + 4 = 24) before the first Motion name, "ReverseMotionDirection".
		/// Calling init again builds five new child objects and replaces the old ones, along with
		/// every parameter field.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Each child constructor runs its own init at once, so the Autotune parameters already
			// exist before the next line runs. A failing cast inside a child stops this init as
			// well.
			Autotune_ = new AxisMotionAutotuneParameterCategory(creator, contextKey);
			Filters_ = new AxisMotionFiltersParameterCategory(creator, contextKey);
			Home_ = new AxisMotionHomeParameterCategory(creator, contextKey);
			InPosition_ = new AxisMotionInPositionParameterCategory(creator, contextKey);
			Stability_ = new AxisMotionStabilityParameterCategory(creator, contextKey);
			// Of the Motion-level settings, four are int (ReverseMotionDirection, DefaultRampMode,
			// DefaultRampType, TrajectoryDecimationTime) and the other nine are double. Each cast
			// must agree with the creator's type for that name.
			ReverseMotionDirection_ = (TypedParameter<int>)creator.CreateAxis("ReverseMotionDirection", contextKey);
			MaxJogDistance_ = (TypedParameter<double>)creator.CreateAxis("MaxJogDistance", contextKey);
			DefaultSpeed_ = (TypedParameter<double>)creator.CreateAxis("DefaultSpeed", contextKey);
			DefaultRampRate_ = (TypedParameter<double>)creator.CreateAxis("DefaultRampRate", contextKey);
			AbortDecelRate_ = (TypedParameter<double>)creator.CreateAxis("AbortDecelRate", contextKey);
			MaxJogSpeed_ = (TypedParameter<double>)creator.CreateAxis("MaxJogSpeed", contextKey);
			JoystickLowSpeed_ = (TypedParameter<double>)creator.CreateAxis("JoystickLowSpeed", contextKey);
			JoystickHighSpeed_ = (TypedParameter<double>)creator.CreateAxis("JoystickHighSpeed", contextKey);
			DefaultRampMode_ = (TypedParameter<int>)creator.CreateAxis("DefaultRampMode", contextKey);
			DefaultRampTime_ = (TypedParameter<double>)creator.CreateAxis("DefaultRampTime", contextKey);
			MaxSpeedClamp_ = (TypedParameter<double>)creator.CreateAxis("MaxSpeedClamp", contextKey);
			DefaultRampType_ = (TypedParameter<int>)creator.CreateAxis("DefaultRampType", contextKey);
			TrajectoryDecimationTime_ = (TypedParameter<int>)creator.CreateAxis("TrajectoryDecimationTime", contextKey);

			// The five children go into the subcategory array in the order they were built, and
			// the thirteen parameters go into the parameter array. A new subcategory needs a
			// field, a construction call above, an entry here and a property.
			init("Motion", new ParameterCategory[] { Autotune_, Filters_, Home_, InPosition_, Stability_ }, new Parameter[] { ReverseMotionDirection_, MaxJogDistance_, DefaultSpeed_, DefaultRampRate_, AbortDecelRate_, MaxJogSpeed_, JoystickLowSpeed_, JoystickHighSpeed_, DefaultRampMode_, DefaultRampTime_, MaxSpeedClamp_, DefaultRampType_, TrajectoryDecimationTime_ });
		}

		/// <summary>
		/// These properties return the child category objects, so a caller reaches a nested setting
		/// in two steps, for example Home and then HomeSpeed.
		/// </summary>
		public AxisMotionAutotuneParameterCategory Autotune { get => Autotune_; }
		public AxisMotionFiltersParameterCategory Filters { get => Filters_; }
		public AxisMotionHomeParameterCategory Home { get => Home_; }
		public AxisMotionInPositionParameterCategory InPosition { get => InPosition_; }
		public AxisMotionStabilityParameterCategory Stability { get => Stability_; }
		public TypedParameter<int> ReverseMotionDirection { get => ReverseMotionDirection_; }
		public TypedParameter<double> MaxJogDistance { get => MaxJogDistance_; }
		public TypedParameter<double> DefaultSpeed { get => DefaultSpeed_; }
		public TypedParameter<double> DefaultRampRate { get => DefaultRampRate_; }
		public TypedParameter<double> AbortDecelRate { get => AbortDecelRate_; }
		public TypedParameter<double> MaxJogSpeed { get => MaxJogSpeed_; }
		public TypedParameter<double> JoystickLowSpeed { get => JoystickLowSpeed_; }
		public TypedParameter<double> JoystickHighSpeed { get => JoystickHighSpeed_; }
		public TypedParameter<int> DefaultRampMode { get => DefaultRampMode_; }
		public TypedParameter<double> DefaultRampTime { get => DefaultRampTime_; }
		public TypedParameter<double> MaxSpeedClamp { get => MaxSpeedClamp_; }
		public TypedParameter<int> DefaultRampType { get => DefaultRampType_; }
		public TypedParameter<int> TrajectoryDecimationTime { get => TrajectoryDecimationTime_; }
	}
	/// <summary>
	/// Leaf category with four double settings and no subcategories, built by the Motion category
	/// with that category's creator and key.
	/// </summary>
	public class AxisMotionAutotuneParameterCategory : ParameterCategory
	{
		private TypedParameter<double> AutotuneAmplitude_;
		private TypedParameter<double> AutotuneFrequency_;
		private TypedParameter<double> AutotuneBandwidth_;
		private TypedParameter<double> AutotunePhaseMargin_;

		internal AxisMotionAutotuneParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Each name is fetched and cast to TypedParameter&lt;double&gt;. If the creator returns
		/// another type, the cast throws here, which also stops the parent Motion init before its
		/// own parameters are created.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			AutotuneAmplitude_ = (TypedParameter<double>)creator.CreateAxis("AutotuneAmplitude", contextKey);
			AutotuneFrequency_ = (TypedParameter<double>)creator.CreateAxis("AutotuneFrequency", contextKey);
			AutotuneBandwidth_ = (TypedParameter<double>)creator.CreateAxis("AutotuneBandwidth", contextKey);
			AutotunePhaseMargin_ = (TypedParameter<double>)creator.CreateAxis("AutotunePhaseMargin", contextKey);

			init("Autotune", new ParameterCategory[] { }, new Parameter[] { AutotuneAmplitude_, AutotuneFrequency_, AutotuneBandwidth_, AutotunePhaseMargin_ });
		}

		public TypedParameter<double> AutotuneAmplitude { get => AutotuneAmplitude_; }
		public TypedParameter<double> AutotuneFrequency { get => AutotuneFrequency_; }
		public TypedParameter<double> AutotuneBandwidth { get => AutotuneBandwidth_; }
		public TypedParameter<double> AutotunePhaseMargin { get => AutotunePhaseMargin_; }
	}
	/// <summary>
	/// Leaf category of five settings: four int and one double, TrajectoryDelayFilter.
	/// </summary>
	public class AxisMotionFiltersParameterCategory : ParameterCategory
	{
		private TypedParameter<int> TrajectoryFIRFilter_;
		private TypedParameter<int> TrajectoryIIRFilter_;
		private TypedParameter<int> CalibrationIIRFilter_;
		private TypedParameter<int> BacklashIIRFilter_;
		private TypedParameter<double> TrajectoryDelayFilter_;

		internal AxisMotionFiltersParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// The type argument in each cast must match the corresponding field and property;
		/// TrajectoryDelayFilter is the only one cast to double.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			TrajectoryFIRFilter_ = (TypedParameter<int>)creator.CreateAxis("TrajectoryFIRFilter", contextKey);
			TrajectoryIIRFilter_ = (TypedParameter<int>)creator.CreateAxis("TrajectoryIIRFilter", contextKey);
			CalibrationIIRFilter_ = (TypedParameter<int>)creator.CreateAxis("CalibrationIIRFilter", contextKey);
			BacklashIIRFilter_ = (TypedParameter<int>)creator.CreateAxis("BacklashIIRFilter", contextKey);
			TrajectoryDelayFilter_ = (TypedParameter<double>)creator.CreateAxis("TrajectoryDelayFilter", contextKey);

			init("Filters", new ParameterCategory[] { }, new Parameter[] { TrajectoryFIRFilter_, TrajectoryIIRFilter_, CalibrationIIRFilter_, BacklashIIRFilter_, TrajectoryDelayFilter_ });
		}

		public TypedParameter<int> TrajectoryFIRFilter { get => TrajectoryFIRFilter_; }
		public TypedParameter<int> TrajectoryIIRFilter { get => TrajectoryIIRFilter_; }
		public TypedParameter<int> CalibrationIIRFilter { get => CalibrationIIRFilter_; }
		public TypedParameter<int> BacklashIIRFilter { get => BacklashIIRFilter_; }
		public TypedParameter<double> TrajectoryDelayFilter { get => TrajectoryDelayFilter_; }
	}
	/// <summary>
	/// Leaf category of six settings, two int (HomeType, HomeSetup) and four double.
	/// </summary>
	public class AxisMotionHomeParameterCategory : ParameterCategory
	{
		private TypedParameter<int> HomeType_;
		private TypedParameter<int> HomeSetup_;
		private TypedParameter<double> HomeSpeed_;
		private TypedParameter<double> HomeOffset_;
		private TypedParameter<double> HomeRampRate_;
		private TypedParameter<double> HomePositionSet_;

		internal AxisMotionHomeParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Settings are created and registered in the same order, from HomeType to HomePositionSet.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			HomeType_ = (TypedParameter<int>)creator.CreateAxis("HomeType", contextKey);
			HomeSetup_ = (TypedParameter<int>)creator.CreateAxis("HomeSetup", contextKey);
			HomeSpeed_ = (TypedParameter<double>)creator.CreateAxis("HomeSpeed", contextKey);
			HomeOffset_ = (TypedParameter<double>)creator.CreateAxis("HomeOffset", contextKey);
			HomeRampRate_ = (TypedParameter<double>)creator.CreateAxis("HomeRampRate", contextKey);
			HomePositionSet_ = (TypedParameter<double>)creator.CreateAxis("HomePositionSet", contextKey);

			init("Home", new ParameterCategory[] { }, new Parameter[] { HomeType_, HomeSetup_, HomeSpeed_, HomeOffset_, HomeRampRate_, HomePositionSet_ });
		}

		public TypedParameter<int> HomeType { get => HomeType_; }
		public TypedParameter<int> HomeSetup { get => HomeSetup_; }
		public TypedParameter<double> HomeSpeed { get => HomeSpeed_; }
		public TypedParameter<double> HomeOffset { get => HomeOffset_; }
		public TypedParameter<double> HomeRampRate { get => HomeRampRate_; }
		public TypedParameter<double> HomePositionSet { get => HomePositionSet_; }
	}
	/// <summary>
	/// The display name given to the base init is "In Position" with a space, while the class,
	/// field and property names use InPosition.
	/// </summary>
	public class AxisMotionInPositionParameterCategory : ParameterCategory
	{
		private TypedParameter<double> InPositionDistance_;
		private TypedParameter<int> InPositionTime_;
		private TypedParameter<int> InPositionDisableTimeout_;
		private TypedParameter<double> InPosition2Distance_;
		private TypedParameter<int> InPosition2Time_;

		internal AxisMotionInPositionParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// There are two sets of distance and time settings, with distances as double and times as
		/// int. Only the first set has the extra InPositionDisableTimeout, which is int.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			InPositionDistance_ = (TypedParameter<double>)creator.CreateAxis("InPositionDistance", contextKey);
			InPositionTime_ = (TypedParameter<int>)creator.CreateAxis("InPositionTime", contextKey);
			InPositionDisableTimeout_ = (TypedParameter<int>)creator.CreateAxis("InPositionDisableTimeout", contextKey);
			InPosition2Distance_ = (TypedParameter<double>)creator.CreateAxis("InPosition2Distance", contextKey);
			InPosition2Time_ = (TypedParameter<int>)creator.CreateAxis("InPosition2Time", contextKey);

			init("In Position", new ParameterCategory[] { }, new Parameter[] { InPositionDistance_, InPositionTime_, InPositionDisableTimeout_, InPosition2Distance_, InPosition2Time_ });
		}

		public TypedParameter<double> InPositionDistance { get => InPositionDistance_; }
		public TypedParameter<int> InPositionTime { get => InPositionTime_; }
		public TypedParameter<int> InPositionDisableTimeout { get => InPositionDisableTimeout_; }
		public TypedParameter<double> InPosition2Distance { get => InPosition2Distance_; }
		public TypedParameter<int> InPosition2Time { get => InPosition2Time_; }
	}
	/// <summary>
	/// Leaf category with two threshold and time pairs numbered 0 and 1; the thresholds are double
	/// and the times are int.
	/// </summary>
	public class AxisMotionStabilityParameterCategory : ParameterCategory
	{
		private TypedParameter<double> Stability0Threshold_;
		private TypedParameter<int> Stability0Time_;
		private TypedParameter<double> Stability1Threshold_;
		private TypedParameter<int> Stability1Time_;

		internal AxisMotionStabilityParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Pairs are created threshold first, then time, and registered in that same order.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			Stability0Threshold_ = (TypedParameter<double>)creator.CreateAxis("Stability0Threshold", contextKey);
			Stability0Time_ = (TypedParameter<int>)creator.CreateAxis("Stability0Time", contextKey);
			Stability1Threshold_ = (TypedParameter<double>)creator.CreateAxis("Stability1Threshold", contextKey);
			Stability1Time_ = (TypedParameter<int>)creator.CreateAxis("Stability1Time", contextKey);

			init("Stability", new ParameterCategory[] { }, new Parameter[] { Stability0Threshold_, Stability0Time_, Stability1Threshold_, Stability1Time_ });
		}

		/// <summary>
		/// As in the other categories, these getters return the objects that init stored.
		/// </summary>
		public TypedParameter<double> Stability0Threshold { get => Stability0Threshold_; }
		public TypedParameter<int> Stability0Time { get => Stability0Time_; }
		public TypedParameter<double> Stability1Threshold { get => Stability1Threshold_; }
		public TypedParameter<int> Stability1Time { get => Stability1Time_; }
	}
}
