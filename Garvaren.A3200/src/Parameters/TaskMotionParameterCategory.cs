/*
 * Builds the "Motion" group of task parameters and its nested "Lookahead" group. Each constructor
 * runs init, which asks the creator for every parameter by name under one context key and stores
 * them in fields. It then hands the name, child groups and parameters to the base class. The
 * Motion group creates its Lookahead child first with the same creator and key, so both levels
 * share a context, and registers it as its only child next to sixteen parameters of its own. The
 * read-only properties return what init stored.
 */
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters
{  
	public class TaskMotionParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Built at the start of init, so it exists when the child array is formed for the base
		/// registration.
		/// </summary>
		private TaskMotionLookaheadParameterCategory Lookahead_;
		private TypedParameter<int> DefaultWaitMode_;
		private TypedParameter<double> DefaultSCurve_;
		private TypedParameter<double> DefaultCoordinatedSpeed_;
		private TypedParameter<double> DefaultCoordinatedRampRate_;
		private TypedParameter<double> DefaultDependentCoordinatedRampRate_;
		private TypedParameter<int> DefaultCoordinatedRampMode_;
		private TypedParameter<double> DefaultCoordinatedRampTime_;
		private TypedParameter<double> DefaultDependentCoordinatedSpeed_;
		private TypedParameter<double> RadiusCorrectionThreshold_;
		private TypedParameter<double> RadiusErrorThreshold_;
		private TypedParameter<double> MotionUpdateRate_;
		private TypedParameter<int> DefaultMotionMode_;
		private TypedParameter<int> DefaultProgrammingMode_;
		private TypedParameter<int> DefaultCoordinatedRampType_;
		private TypedParameter<int> MotionInterpolationMode_;
		private TypedParameter<int> DefaultTimeMode_;

		/// <summary>
		/// Runs the overriding init; the category is not registered with the base class until that
		/// call finishes.
		/// </summary>
		internal TaskMotionParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// All assignments must come before the base init call at the end, because both arrays are
		/// filled through the properties that read these fields.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Same creator and key as the parent, so Lookahead parameters are created for the same
			// context.
			Lookahead_ = new TaskMotionLookaheadParameterCategory(creator, contextKey);
			// Integer and double parameters alternate with no grouping. Each cast must stay paired
			// with its own name, since a mismatch throws InvalidCastException during construction.
			DefaultWaitMode_ = (TypedParameter<int>)creator.CreateTask("DefaultWaitMode", contextKey);
			DefaultSCurve_ = (TypedParameter<double>)creator.CreateTask("DefaultSCurve", contextKey);
			DefaultCoordinatedSpeed_ = (TypedParameter<double>)creator.CreateTask("DefaultCoordinatedSpeed", contextKey);
			DefaultCoordinatedRampRate_ = (TypedParameter<double>)creator.CreateTask("DefaultCoordinatedRampRate", contextKey);
			DefaultDependentCoordinatedRampRate_ = (TypedParameter<double>)creator.CreateTask("DefaultDependentCoordinatedRampRate", contextKey);
			DefaultCoordinatedRampMode_ = (TypedParameter<int>)creator.CreateTask("DefaultCoordinatedRampMode", contextKey);
			DefaultCoordinatedRampTime_ = (TypedParameter<double>)creator.CreateTask("DefaultCoordinatedRampTime", contextKey);
			DefaultDependentCoordinatedSpeed_ = (TypedParameter<double>)creator.CreateTask("DefaultDependentCoordinatedSpeed", contextKey);
			RadiusCorrectionThreshold_ = (TypedParameter<double>)creator.CreateTask("RadiusCorrectionThreshold", contextKey);
			RadiusErrorThreshold_ = (TypedParameter<double>)creator.CreateTask("RadiusErrorThreshold", contextKey);
			// MotionUpdateRate is read as a double, while the mode parameters after it are
			// integers.
			MotionUpdateRate_ = (TypedParameter<double>)creator.CreateTask("MotionUpdateRate", contextKey);
			DefaultMotionMode_ = (TypedParameter<int>)creator.CreateTask("DefaultMotionMode", contextKey);
			DefaultProgrammingMode_ = (TypedParameter<int>)creator.CreateTask("DefaultProgrammingMode", contextKey);
			DefaultCoordinatedRampType_ = (TypedParameter<int>)creator.CreateTask("DefaultCoordinatedRampType", contextKey);
			MotionInterpolationMode_ = (TypedParameter<int>)creator.CreateTask("MotionInterpolationMode", contextKey);
			DefaultTimeMode_ = (TypedParameter<int>)creator.CreateTask("DefaultTimeMode", contextKey);
			
			// Registers one child category and sixteen parameters, listed in creation order.
			init("Motion", new ParameterCategory[]{Lookahead}, new Parameter[]{DefaultWaitMode, DefaultSCurve, DefaultCoordinatedSpeed, DefaultCoordinatedRampRate, DefaultDependentCoordinatedRampRate, DefaultCoordinatedRampMode, DefaultCoordinatedRampTime, DefaultDependentCoordinatedSpeed, RadiusCorrectionThreshold, RadiusErrorThreshold, MotionUpdateRate, DefaultMotionMode, DefaultProgrammingMode, DefaultCoordinatedRampType, MotionInterpolationMode, DefaultTimeMode});
		}

		/// <summary>
		/// Returns the same instance that was passed to the base registration as the only child.
		/// </summary>
		public TaskMotionLookaheadParameterCategory Lookahead
		{
		        get {return Lookahead_;}
		}

		public TypedParameter<int> DefaultWaitMode
		{
		        get {return DefaultWaitMode_;}
		}

		public TypedParameter<double> DefaultSCurve
		{
		        get {return DefaultSCurve_;}
		}

		public TypedParameter<double> DefaultCoordinatedSpeed
		{
		        get {return DefaultCoordinatedSpeed_;}
		}

		public TypedParameter<double> DefaultCoordinatedRampRate
		{
		        get {return DefaultCoordinatedRampRate_;}
		}

		public TypedParameter<double> DefaultDependentCoordinatedRampRate
		{
		        get {return DefaultDependentCoordinatedRampRate_;}
		}

		public TypedParameter<int> DefaultCoordinatedRampMode
		{
		        get {return DefaultCoordinatedRampMode_;}
		}

		public TypedParameter<double> DefaultCoordinatedRampTime
		{
		        get {return DefaultCoordinatedRampTime_;}
		}

		public TypedParameter<double> DefaultDependentCoordinatedSpeed
		{
		        get {return DefaultDependentCoordinatedSpeed_;}
		}

		public TypedParameter<double> RadiusCorrectionThreshold
		{
		        get {return RadiusCorrectionThreshold_;}
		}

		public TypedParameter<double> RadiusErrorThreshold
		{
		        get {return RadiusErrorThreshold_;}
		}

		public TypedParameter<double> MotionUpdateRate
		{
		        get {return MotionUpdateRate_;}
		}

		public TypedParameter<int> DefaultMotionMode
		{
		        get {return DefaultMotionMode_;}
		}

		public TypedParameter<int> DefaultProgrammingMode
		{
		        get {return DefaultProgrammingMode_;}
		}

		public TypedParameter<int> DefaultCoordinatedRampType
		{
		        get {return DefaultCoordinatedRampType_;}
		}

		public TypedParameter<int> MotionInterpolationMode
		{
		        get {return MotionInterpolationMode_;}
		}

		public TypedParameter<int> DefaultTimeMode
		{
		        get {return DefaultTimeMode_;}
		}
	}
	
	
	
	 /// <summary>
	 /// Leaf category built by the Motion category; its init registers no child groups.
	 /// </summary>
	 public class TaskMotionLookaheadParameterCategory : ParameterCategory
	{
		private TypedParameter<double> CoordinatedAccelLimit_;
		private TypedParameter<double> DependentCoordinatedAccelLimit_;
		private TypedParameter<double> CoordinatedCircularAccelLimit_;
		private TypedParameter<int> CoordinatedAccelLimitSetup_;
		private TypedParameter<int> MaxLookaheadMoves_;
		private TypedParameter<int> CoordinatedMoveDurationMinimum_;

		/// <summary>
		/// Same pattern as the parent: the constructor runs init, which leaves the group fully
		/// registered.
		/// </summary>
		internal TaskMotionLookaheadParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// Six parameters, three doubles followed by three integers. CoordinatedMoveDurationMinimum
		/// is read as an integer, so its cast must stay int to match the creator.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			CoordinatedAccelLimit_ = (TypedParameter<double>)creator.CreateTask("CoordinatedAccelLimit", contextKey);
			DependentCoordinatedAccelLimit_ = (TypedParameter<double>)creator.CreateTask("DependentCoordinatedAccelLimit", contextKey);
			CoordinatedCircularAccelLimit_ = (TypedParameter<double>)creator.CreateTask("CoordinatedCircularAccelLimit", contextKey);
			CoordinatedAccelLimitSetup_ = (TypedParameter<int>)creator.CreateTask("CoordinatedAccelLimitSetup", contextKey);
			MaxLookaheadMoves_ = (TypedParameter<int>)creator.CreateTask("MaxLookaheadMoves", contextKey);
			CoordinatedMoveDurationMinimum_ = (TypedParameter<int>)creator.CreateTask("CoordinatedMoveDurationMinimum", contextKey);
			
			// The empty child array marks a leaf, and this call must follow the assignments since
			// the list reads the properties.
			init("Lookahead", new ParameterCategory[]{}, new Parameter[]{CoordinatedAccelLimit, DependentCoordinatedAccelLimit, CoordinatedCircularAccelLimit, CoordinatedAccelLimitSetup, MaxLookaheadMoves, CoordinatedMoveDurationMinimum});
		}

		/// <summary>
		/// Getters return the objects stored by init; a null returned by the creator passes the
		/// cast unchanged and would appear here.
		/// </summary>
		public TypedParameter<double> CoordinatedAccelLimit
		{
		        get {return CoordinatedAccelLimit_;}
		}

		public TypedParameter<double> DependentCoordinatedAccelLimit
		{
		        get {return DependentCoordinatedAccelLimit_;}
		}

		public TypedParameter<double> CoordinatedCircularAccelLimit
		{
		        get {return CoordinatedCircularAccelLimit_;}
		}

		public TypedParameter<int> CoordinatedAccelLimitSetup
		{
		        get {return CoordinatedAccelLimitSetup_;}
		}

		public TypedParameter<int> MaxLookaheadMoves
		{
		        get {return MaxLookaheadMoves_;}
		}

		public TypedParameter<int> CoordinatedMoveDurationMinimum
		{
		        get {return CoordinatedMoveDurationMinimum_;}
		}
	}
}
