using System.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
namespace Garvaren.Ensemble.Parameters
{
	/// <summary>
	/// Holds parameters for the enhanced throughput module.
	/// </summary>
	public class AxisEnhancedThroughputModuleParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<int> EnhancedThroughputChannel_;
		/// <summary>
		/// The gain and the clamp are float while the channel is int. The cast in init must use the
		/// same type argument as the field, or the assignment will not compile.
		/// </summary>
		private TypedParameter<float> EnhancedThroughputGain_;
		private TypedParameter<float> EnhancedThroughputCurrentClamp_;
	
		/// <summary>
		/// The constructor only forwards to init. Every field is therefore assigned before the
		/// constructor returns, and the properties below never return an unset field on a
		/// constructed instance.
		/// </summary>
		internal AxisEnhancedThroughputModuleParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		/// <summary>
		/// This init override fills the three fields and then calls the base init overload that
		/// takes a display name, the child categories and the parameters. Each field must be
		/// assigned before that final call, because the array reads the fields at the moment it is
		/// built.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Each string passed to CreateAxis must match a name the creator knows, and the cast
			// must match the type that creator builds for that name; a mismatch throws
			// InvalidCastException here, while the constructor is still running.
			this.EnhancedThroughputChannel_ = ((TypedParameter<int>)(creator.CreateAxis("EnhancedThroughputChannel", contextKey)));
			this.EnhancedThroughputGain_ = ((TypedParameter<float>)(creator.CreateAxis("EnhancedThroughputGain", contextKey)));
			this.EnhancedThroughputCurrentClamp_ = ((TypedParameter<float>)(creator.CreateAxis("EnhancedThroughputCurrentClamp", contextKey)));
			// The parameter array fixes which members this category reports and in what order. A
			// parameter that is created above but left out of this array is still reachable
			// through its property but is not listed with the category. This category has no
			// sub-categories, so an empty array is passed rather than null.
			this.init("Enhanced Throughput Module", new ParameterCategory[0], new Parameter[]{this.EnhancedThroughputChannel_, this.EnhancedThroughputGain_, this.EnhancedThroughputCurrentClamp_});
		}
	
		///<summary><para>Configures the current block used for Enhanced Throughput.</para></summary>
		public TypedParameter<int> EnhancedThroughputChannel { get { return this.EnhancedThroughputChannel_; } }
		///<summary><para>The enhanced throughput module gain.</para></summary>
		public TypedParameter<float> EnhancedThroughputGain { get { return this.EnhancedThroughputGain_; } }
		///<summary><para>Maximum current the enhanced throughput can output.</para></summary>
		public TypedParameter<float> EnhancedThroughputCurrentClamp { get { return this.EnhancedThroughputCurrentClamp_; } }
	}

	/// <summary>
	/// Holds axis control parameters.
	/// </summary>
	public class AxisEnhancedTrackingControlParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<double> EnhancedTrackingScale_;
		private TypedParameter<double> EnhancedTrackingBandwidth_;
		private TypedParameter<int> EnhancedTrackingSetup_;
	
		/// <summary>
		/// As in the other categories, the constructor hands everything to init, so the object is
		/// complete as soon as it is constructed.
		/// </summary>
		internal AxisEnhancedTrackingControlParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		/// <summary>
		/// Two of the parameters here are double rather than float, so the generic cast for each
		/// name must stay in step with its field type.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.EnhancedTrackingScale_ = ((TypedParameter<double>)(creator.CreateAxis("EnhancedTrackingScale", contextKey)));
			this.EnhancedTrackingBandwidth_ = ((TypedParameter<double>)(creator.CreateAxis("EnhancedTrackingBandwidth", contextKey)));
			this.EnhancedTrackingSetup_ = ((TypedParameter<int>)(creator.CreateAxis("EnhancedTrackingSetup", contextKey)));
			// The display name passed here is the label this category reports. The code shows no
			// other name for it, so renaming it changes what callers see.
			this.init("Enhanced Tracking Control", new ParameterCategory[0], new Parameter[]{this.EnhancedTrackingScale_, this.EnhancedTrackingBandwidth_, this.EnhancedTrackingSetup_});
		}
	
		///<summary><para>Sets the feedforward gain.</para></summary>
		public TypedParameter<double> EnhancedTrackingScale { get { return this.EnhancedTrackingScale_; } }
		///<summary><para>Sets the desired bandwidth of the feedforward in Hz.</para></summary>
		public TypedParameter<double> EnhancedTrackingBandwidth { get { return this.EnhancedTrackingBandwidth_; } }
		///<summary><para>Setup bits for the Enhanced Tracking Control block.</para></summary>
		public TypedParameter<int> EnhancedTrackingSetup { get { return this.EnhancedTrackingSetup_; } }
	}

	/// <summary>
	/// Holds fault parameters.
	/// </summary>
	public class AxisFaultParameterCategory : ParameterCategory
	{
		// Fields...
		///<summary><para>Holds analog fault input parameters.</para></summary>
		private AxisFaultInputsParameterCategory Inputs_;
		///<summary><para>Holds analog fault output parameters.</para></summary>
		private AxisFaultOutputsParameterCategory Outputs_;
		///<summary><para>Holds fault thresholds.</para></summary>
		private AxisFaultThresholdsParameterCategory Thresholds_;
		/// <summary>
		/// The mask fields are all int because each one is read bit by bit, as the property
		/// summaries state.
		/// </summary>
		private TypedParameter<int> FaultMask_;
		private TypedParameter<int> FaultMaskDisable_;
		private TypedParameter<int> FaultMaskDecel_;
		private TypedParameter<int> FaultMaskDisableDelay_;
		private TypedParameter<int> FaultAbortAxes_;
		private TypedParameter<int> FaultSetup_;
	
		/// <summary>
		/// Building this category also builds its three child categories through init. One
		/// constructor call therefore creates every fault parameter, including those in the nested
		/// categories.
		/// </summary>
		internal AxisFaultParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		/// <summary>
		/// The child categories are built first, so that the category array passed to the base init
		/// holds live instances and not null references. If that base call were moved above these
		/// lines, the array would capture nulls.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Every child receives the same creator and contextKey as this category, so all fault
			// settings are created under one key.
			this.Inputs_ = new AxisFaultInputsParameterCategory(creator, contextKey);
			this.Outputs_ = new AxisFaultOutputsParameterCategory(creator, contextKey);
			this.Thresholds_ = new AxisFaultThresholdsParameterCategory(creator, contextKey);
			this.FaultMask_ = ((TypedParameter<int>)(creator.CreateAxis("FaultMask", contextKey)));
			this.FaultMaskDisable_ = ((TypedParameter<int>)(creator.CreateAxis("FaultMaskDisable", contextKey)));
			this.FaultMaskDecel_ = ((TypedParameter<int>)(creator.CreateAxis("FaultMaskDecel", contextKey)));
			this.FaultMaskDisableDelay_ = ((TypedParameter<int>)(creator.CreateAxis("FaultMaskDisableDelay", contextKey)));
			this.FaultAbortAxes_ = ((TypedParameter<int>)(creator.CreateAxis("FaultAbortAxes", contextKey)));
			this.FaultSetup_ = ((TypedParameter<int>)(creator.CreateAxis("FaultSetup", contextKey)));
			// The order of the parameter array is the order in which this category's parameters
			// are listed. Inputs, Outputs and Thresholds are passed as sub-categories rather than
			// as parameters.
			this.init("Fault", new ParameterCategory[]{this.Inputs_, this.Outputs_, this.Thresholds_}, new Parameter[]{this.FaultMask_, this.FaultMaskDisable_, this.FaultMaskDecel_, this.FaultMaskDisableDelay_, this.FaultAbortAxes_, this.FaultSetup_});
		}
	
		///<summary><para>Holds analog fault input parameters.</para></summary>
		public AxisFaultInputsParameterCategory Inputs { get { return this.Inputs_; } }
		///<summary><para>Holds analog fault output parameters.</para></summary>
		public AxisFaultOutputsParameterCategory Outputs { get { return this.Outputs_; } }
		///<summary><para>Holds fault thresholds.</para></summary>
		public AxisFaultThresholdsParameterCategory Thresholds { get { return this.Thresholds_; } }
		///<summary><para>Operates faults on a per-bit basis. This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> FaultMask { get { return this.FaultMask_; } }
		///<summary><para>When set to one, the Enable LED is not disabled by the defined fault inputs.To use this parameter, set the related bit in FaultMask to 0.This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> FaultMaskDisable { get { return this.FaultMaskDisable_; } }
		///<summary><para>When set to one, the drive is decelerated when a fault occurs.To use this parameter, set the related bit in FaultMask to 0.This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> FaultMaskDecel { get { return this.FaultMaskDecel_; } }
		///<summary><para>Time between recognition of a fault and Enable LED disable.</para></summary>
		public TypedParameter<int> FaultMaskDisableDelay { get { return this.FaultMaskDisableDelay_; } }
		///<summary><para>Selects which axes are decelerated and stopped when a fault condition occurs on that particular axis.This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> FaultAbortAxes { get { return this.FaultAbortAxes_; } }
		///<summary><para>Setup bits for this drive's faults.This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> FaultSetup { get { return this.FaultSetup_; } }
	}

	/// <summary>
	/// Holds fault input parameters.
	/// </summary>
	public class AxisFaultInputsParameterCategory : ParameterCategory
	{
		// Fields...
		///<summary><para>This is the input used for the ESTOP fault. Bit 0 sets the state.</para></summary>
		private TypedParameter<int> ESTOPFaultInput_;
		///<summary><para>Selects the input for the external fault. This input could be triggered by a digital laser safety sensor or power controller.</para></summary>
		private TypedParameter<int> ExternalFaultDigitalInput_;
		///<summary><para>Selects the input for the external fault. This input could be triggered by a analog laser safety sensor or power controller.</para></summary>
		private TypedParameter<int> ExternalFaultAnalogInput_;
	
		/// <summary>
		/// This category is constructed by its parent fault category, using the same creator and
		/// key.
		/// </summary>
		internal AxisFaultInputsParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// All three inputs are int. The summary for ESTOPFaultInput says that bit 0 carries
			// the state.
			this.ESTOPFaultInput_ = ((TypedParameter<int>)(creator.CreateAxis("ESTOPFaultInput", contextKey)));
			this.ExternalFaultDigitalInput_ = ((TypedParameter<int>)(creator.CreateAxis("ExternalFaultDigitalInput", contextKey)));
			this.ExternalFaultAnalogInput_ = ((TypedParameter<int>)(creator.CreateAxis("ExternalFaultAnalogInput", contextKey)));
			// The display name "Inputs" is short, which can be read without clashing with other
			// categories because this one is reached as a child of "Fault".
			this.init("Inputs", new ParameterCategory[0], new Parameter[]{this.ESTOPFaultInput_, this.ExternalFaultDigitalInput_, this.ExternalFaultAnalogInput_});
		}
	
		///<summary><para>This is the input used for the ESTOP fault. Bit 0 sets the state.</para></summary>
		public TypedParameter<int> ESTOPFaultInput { get { return this.ESTOPFaultInput_; } }
		///<summary><para>Selects the input for the external fault. This input could be triggered by a digital laser safety sensor or power controller.</para></summary>
		public TypedParameter<int> ExternalFaultDigitalInput { get { return this.ExternalFaultDigitalInput_; } }
		///<summary><para>Selects the input for the external fault. This input could be triggered by a analog laser safety sensor or power controller.</para></summary>
		public TypedParameter<int> ExternalFaultAnalogInput { get { return this.ExternalFaultAnalogInput_; } }
	}

	/// <summary>
	/// Holds fault output parameters.
	/// </summary>
	public class AxisFaultOutputsParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<int> FaultMaskOutput_;
		private TypedParameter<int> FaultOutputSetup_;
		private TypedParameter<int> FaultOutputState_;
	
		/// <summary>
		/// This category is built from the fault category's init, using the parent's creator and
		/// key.
		/// </summary>
		internal AxisFaultOutputsParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// All three output settings are created as int parameters. The name passed to
			// CreateAxis must match the one the creator expects.
			this.FaultMaskOutput_ = ((TypedParameter<int>)(creator.CreateAxis("FaultMaskOutput", contextKey)));
			this.FaultOutputSetup_ = ((TypedParameter<int>)(creator.CreateAxis("FaultOutputSetup", contextKey)));
			this.FaultOutputState_ = ((TypedParameter<int>)(creator.CreateAxis("FaultOutputState", contextKey)));
			// The display name "Outputs" relies on the parent "Fault" category for its context.
			this.init("Outputs", new ParameterCategory[0], new Parameter[]{this.FaultMaskOutput_, this.FaultOutputSetup_, this.FaultOutputState_});
		}
	
		///<summary><para>Enables faults to send a fault signal to an external device.</para></summary>
		public TypedParameter<int> FaultMaskOutput { get { return this.FaultMaskOutput_; } }
		/// <summary>
		/// This property exposes the FaultOutputSetup parameter exactly as the creator produced it.
		/// </summary>
		public TypedParameter<int> FaultOutputSetup { get { return this.FaultOutputSetup_; } }
		/// <summary>
		/// This property exposes the FaultOutputState parameter exactly as the creator produced it.
		/// </summary>
		public TypedParameter<int> FaultOutputState { get { return this.FaultOutputState_; } }
	}

	/// <summary>
	/// Holds fault threshold parameters.
	/// </summary>
	public class AxisFaultThresholdsParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<double> PositionErrorThreshold_;
		/// <summary>
		/// The threshold fields use mixed types: double for the position and velocity limits, float
		/// for the current and external limits, and int for AverageCurrentTime. Each cast in init
		/// has to match its field.
		/// </summary>
		private TypedParameter<float> AverageCurrentThreshold_;
		private TypedParameter<int> AverageCurrentTime_;
		private TypedParameter<double> VelocityCommandThreshold_;
		private TypedParameter<double> VelocityErrorThreshold_;
		private TypedParameter<float> ExternalFaultThreshold_;
		private TypedParameter<double> MarkerSearchThreshold_;
		private TypedParameter<double> VelocityCommandThresholdBeforeHome_;
	
		/// <summary>
		/// The parent fault category constructs this category, passing the same key.
		/// </summary>
		internal AxisFaultThresholdsParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Eight parameters are created here in declaration order, and the array below repeats
			// that order.
			this.PositionErrorThreshold_ = ((TypedParameter<double>)(creator.CreateAxis("PositionErrorThreshold", contextKey)));
			this.AverageCurrentThreshold_ = ((TypedParameter<float>)(creator.CreateAxis("AverageCurrentThreshold", contextKey)));
			this.AverageCurrentTime_ = ((TypedParameter<int>)(creator.CreateAxis("AverageCurrentTime", contextKey)));
			this.VelocityCommandThreshold_ = ((TypedParameter<double>)(creator.CreateAxis("VelocityCommandThreshold", contextKey)));
			this.VelocityErrorThreshold_ = ((TypedParameter<double>)(creator.CreateAxis("VelocityErrorThreshold", contextKey)));
			this.ExternalFaultThreshold_ = ((TypedParameter<float>)(creator.CreateAxis("ExternalFaultThreshold", contextKey)));
			this.MarkerSearchThreshold_ = ((TypedParameter<double>)(creator.CreateAxis("MarkerSearchThreshold", contextKey)));
			this.VelocityCommandThresholdBeforeHome_ = ((TypedParameter<double>)(creator.CreateAxis("VelocityCommandThresholdBeforeHome", contextKey)));
			// Per the summaries, a value of zero disables a threshold such as
			// PositionErrorThreshold or AverageCurrentThreshold. This code only registers the
			// parameters and does not enforce that rule.
			this.init("Thresholds", new ParameterCategory[0], new Parameter[]{this.PositionErrorThreshold_, this.AverageCurrentThreshold_, this.AverageCurrentTime_, this.VelocityCommandThreshold_, this.VelocityErrorThreshold_, this.ExternalFaultThreshold_, this.MarkerSearchThreshold_, this.VelocityCommandThresholdBeforeHome_});
		}
	
		///<summary><para>The maximum allowable position error magnitude.If Bit 1 of the FaultMask parameter is set, this fault function is enabled, and the condition is tested whenever servo control is enabled.Function is disabled when set to zero.</para></summary>
		public TypedParameter<double> PositionErrorThreshold { get { return this.PositionErrorThreshold_; } }
		///<summary><para>Sets the average current threshold for the fault function.Fault function is disabled when set to zero.</para></summary>
		public TypedParameter<float> AverageCurrentThreshold { get { return this.AverageCurrentThreshold_; } }
		///<summary><para>Sets the time duration to analyze RMS current when used with theAverageCurrentThreshold.</para></summary>
		public TypedParameter<int> AverageCurrentTime { get { return this.AverageCurrentTime_; } }
		///<summary><para>Sets the output threshold clamp value.Sets the maximum velocity command of the controller.</para></summary>
		public TypedParameter<double> VelocityCommandThreshold { get { return this.VelocityCommandThreshold_; } }
		///<summary><para>Sets the velocity error threshold for fault function.</para></summary>
		public TypedParameter<double> VelocityErrorThreshold { get { return this.VelocityErrorThreshold_; } }
		/// <summary>
		/// This is a float parameter, created under the name "ExternalFaultThreshold".
		/// </summary>
		public TypedParameter<float> ExternalFaultThreshold { get { return this.ExternalFaultThreshold_; } }
		///<summary><para>Sets the search velocity threshold for limits.</para></summary>
		public TypedParameter<double> MarkerSearchThreshold { get { return this.MarkerSearchThreshold_; } }
		///<summary><para>Sets the velocity threshold for the Home command.</para></summary>
		public TypedParameter<double> VelocityCommandThresholdBeforeHome { get { return this.VelocityCommandThresholdBeforeHome_; } }
	}

	/// <summary>
	/// Holds feedback parameters.
	/// </summary>
	public class AxisFeedbackParameterCategory : ParameterCategory
	{
		// Fields...
		///<summary><para>Holds EnDat encoder parameters.</para></summary>
		private AxisFeedbackEnDatEncoderParameterCategory EnDatEncoder_;
		///<summary><para>Holds multiplier parameters.</para></summary>
		private AxisFeedbackMultiplierParameterCategory Multiplier_;
		///<summary><para>Holds resolute encoder parameters.</para></summary>
		private AxisFeedbackResoluteEncoderParameterCategory ResoluteEncoder_;
		///<summary><para>Holds resolver parameters.</para></summary>
		private AxisFeedbackResolverParameterCategory Resolver_;
		///<summary><para>Holds cap sensor parameters.</para></summary>
		private AxisFeedbackCapSensorParameterCategory CapSensor_;
		/// <summary>
		/// The type and channel pairs are kept as int so they can hold the numbered feedback
		/// selections described on the properties.
		/// </summary>
		private TypedParameter<int> PositionFeedbackType_;
		private TypedParameter<int> PositionFeedbackChannel_;
		private TypedParameter<int> VelocityFeedbackType_;
		private TypedParameter<int> VelocityFeedbackChannel_;
		private TypedParameter<int> FeedbackSetup_;
		private TypedParameter<int> ExternalVelocityAverageTime_;
		private TypedParameter<double> AbsoluteFeedbackOffset_;
	
		/// <summary>
		/// Constructing Feedback also builds its five sensor sub-categories, all sharing one
		/// creator and key.
		/// </summary>
		internal AxisFeedbackParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		/// <summary>
		/// The sensor sub-categories are created before the parameters, so the category array
		/// passed to the base init contains no nulls.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.EnDatEncoder_ = new AxisFeedbackEnDatEncoderParameterCategory(creator, contextKey);
			this.Multiplier_ = new AxisFeedbackMultiplierParameterCategory(creator, contextKey);
			this.ResoluteEncoder_ = new AxisFeedbackResoluteEncoderParameterCategory(creator, contextKey);
			this.Resolver_ = new AxisFeedbackResolverParameterCategory(creator, contextKey);
			this.CapSensor_ = new AxisFeedbackCapSensorParameterCategory(creator, contextKey);
			// PositionFeedbackType and VelocityFeedbackType are separate parameters, so position
			// and velocity may come from different sensors. Per the summaries, the channel
			// parameters apply only when type 1 or 2 is selected.
			this.PositionFeedbackType_ = ((TypedParameter<int>)(creator.CreateAxis("PositionFeedbackType", contextKey)));
			this.PositionFeedbackChannel_ = ((TypedParameter<int>)(creator.CreateAxis("PositionFeedbackChannel", contextKey)));
			this.VelocityFeedbackType_ = ((TypedParameter<int>)(creator.CreateAxis("VelocityFeedbackType", contextKey)));
			this.VelocityFeedbackChannel_ = ((TypedParameter<int>)(creator.CreateAxis("VelocityFeedbackChannel", contextKey)));
			this.FeedbackSetup_ = ((TypedParameter<int>)(creator.CreateAxis("FeedbackSetup", contextKey)));
			this.ExternalVelocityAverageTime_ = ((TypedParameter<int>)(creator.CreateAxis("ExternalVelocityAverageTime", contextKey)));
			// AbsoluteFeedbackOffset is double, which suits the large absolute positions its
			// summary mentions.
			this.AbsoluteFeedbackOffset_ = ((TypedParameter<double>)(creator.CreateAxis("AbsoluteFeedbackOffset", contextKey)));
			// The five sub-categories are listed in the same order as their construction.
			this.init("Feedback", new ParameterCategory[]{this.EnDatEncoder_, this.Multiplier_, this.ResoluteEncoder_, this.Resolver_, this.CapSensor_}, new Parameter[]{this.PositionFeedbackType_, this.PositionFeedbackChannel_, this.VelocityFeedbackType_, this.VelocityFeedbackChannel_, this.FeedbackSetup_, this.ExternalVelocityAverageTime_, this.AbsoluteFeedbackOffset_});
		}
	
		///<summary><para>Holds EnDat encoder parameters.</para></summary>
		public AxisFeedbackEnDatEncoderParameterCategory EnDatEncoder { get { return this.EnDatEncoder_; } }
		///<summary><para>Holds multiplier parameters.</para></summary>
		public AxisFeedbackMultiplierParameterCategory Multiplier { get { return this.Multiplier_; } }
		///<summary><para>Holds resolute encoder parameters.</para></summary>
		public AxisFeedbackResoluteEncoderParameterCategory ResoluteEncoder { get { return this.ResoluteEncoder_; } }
		///<summary><para>Holds resolver parameters.</para></summary>
		public AxisFeedbackResolverParameterCategory Resolver { get { return this.Resolver_; } }
		///<summary><para>Holds cap sensor parameters.</para></summary>
		public AxisFeedbackCapSensorParameterCategory CapSensor { get { return this.CapSensor_; } }
		///<summary><para>The functionality of this parameter changed significantly in Ensemble V5.0.Set to one to use a multiplier (Sine/Cosine) encoder for position feedback.Set to two to use a resolute encoder for position feedback.Set to three to use a resolver for position feedback.Set to four to use a cap sensor for position feedback.Set to five to use SSI net number one for position feedback.Set to six to use SSI net number two for position feedback.Set to seven to use an EnDat encoder for position feedback.Set to eight to use a BiSS encoder for position feedback.</para></summary>
		public TypedParameter<int> PositionFeedbackType { get { return this.PositionFeedbackType_; } }
		///<summary><para>Sets logic device lookup for Position Feedback, if set to one (Multiplier encoder) or two (Resolute encoder).</para></summary>
		public TypedParameter<int> PositionFeedbackChannel { get { return this.PositionFeedbackChannel_; } }
		///<summary><para>If the position feedback type is not the same as the velocity feedback type, this parameter specifies the feedback source used for the velocity loop .Set to one to use a multiplier (Sine/Cosine) encoder for velocity.Set to two to use a resolute encoder for velocity feedback.Set to three to use a resolver for velocity feedback.Set to four to use a cap sensor for velocity feedback.Set to five to use SSI for velocity feedback (both nets one and two).Set to seven to use an EnDat encoder for velocity feedback.Set to eight to use a BiSS encoder for velocity feedback.</para></summary>
		public TypedParameter<int> VelocityFeedbackType { get { return this.VelocityFeedbackType_; } }
		///<summary><para>Sets the logic device lookup for Velocity Feedback, if set to one (Multiplier encoder) or two (Resolute encoder).</para></summary>
		public TypedParameter<int> VelocityFeedbackChannel { get { return this.VelocityFeedbackChannel_; } }
		///<summary><para>Setup bits for Position and Velocity feedback.</para></summary>
		public TypedParameter<int> FeedbackSetup { get { return this.FeedbackSetup_; } }
		///<summary><para>Sets the time that the ExternalVelocityAverage update rate happens at.</para></summary>
		public TypedParameter<int> ExternalVelocityAverageTime { get { return this.ExternalVelocityAverageTime_; } }
		///<summary><para>Use this parameter to offset the absolute angular position of Ensemble by adding the parameter value <env>FeedbackInterpreter:AbsoluteFeedbackOffset</env> to the feedback angular position value.As absolute positions values can be large, a standard parameter can be used to provide the value and applied at execution time.</para></summary>
		public TypedParameter<double> AbsoluteFeedbackOffset { get { return this.AbsoluteFeedbackOffset_; } }
	}

	/// <summary>
	/// Holds parameters for interpreting position feedback from EnDat.
	/// </summary>
	public class AxisFeedbackEnDatEncoderParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<int> EnDatEncoderSetup_;
		/// <summary>
		/// Resolution and turns are int bit counts, as the property summaries describe.
		/// </summary>
		private TypedParameter<int> EnDatEncoderResolution_;
		private TypedParameter<int> EnDatEncoderTurns_;
		private TypedParameter<int> EnDatEncoderIncrementalResolution_;
	
		/// <summary>
		/// This category is built by the Feedback category using the parent's key.
		/// </summary>
		internal AxisFeedbackEnDatEncoderParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Four parameters are created here, including one that its summary calls reserved. It
			// is still registered in the array.
			this.EnDatEncoderSetup_ = ((TypedParameter<int>)(creator.CreateAxis("EnDatEncoderSetup", contextKey)));
			this.EnDatEncoderResolution_ = ((TypedParameter<int>)(creator.CreateAxis("EnDatEncoderResolution", contextKey)));
			this.EnDatEncoderTurns_ = ((TypedParameter<int>)(creator.CreateAxis("EnDatEncoderTurns", contextKey)));
			this.EnDatEncoderIncrementalResolution_ = ((TypedParameter<int>)(creator.CreateAxis("EnDatEncoderIncrementalResolution", contextKey)));
			// The display name "EnDat Encoder" contains a space, unlike the class name.
			this.init("EnDat Encoder", new ParameterCategory[0], new Parameter[]{this.EnDatEncoderSetup_, this.EnDatEncoderResolution_, this.EnDatEncoderTurns_, this.EnDatEncoderIncrementalResolution_});
		}
	
		///<summary><para>This is a Bit-Mapped parameter.</para></summary>
		public TypedParameter<int> EnDatEncoderSetup { get { return this.EnDatEncoderSetup_; } }
		///<summary><para>Resolution of the encoder in fine (incremental) bits.</para></summary>
		public TypedParameter<int> EnDatEncoderResolution { get { return this.EnDatEncoderResolution_; } }
		///<summary><para>The resolution of the absolute position of the encoder in coarse (rotary) bits.</para></summary>
		public TypedParameter<int> EnDatEncoderTurns { get { return this.EnDatEncoderTurns_; } }
		///<summary><para>This parameter is not used and is reserved for future use.</para></summary>
		public TypedParameter<int> EnDatEncoderIncrementalResolution { get { return this.EnDatEncoderIncrementalResolution_; } }
	}

	/// <summary>
	/// Holds parameters for interpreting a encoder.
	/// </summary>
	public class AxisFeedbackMultiplierParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<float> EncoderMultiplicationFactor_;
		/// <summary>
		/// The gain, offset and radius fields are int. The multiplication factor and the quadrature
		/// divider are float.
		/// </summary>
		private TypedParameter<int> EncoderSineGain_;
		private TypedParameter<int> EncoderSineOffset_;
		private TypedParameter<int> EncoderCosineGain_;
		private TypedParameter<int> EncoderCosineOffset_;
		private TypedParameter<int> EncoderPhase_;
		private TypedParameter<float> EmulatedQuadratureDivider_;
		private TypedParameter<int> EncoderMultiplierSetup_;
		private TypedParameter<int> EmulatedQuadratureChannel_;
		private TypedParameter<int> EncoderMarkerAlignment_;
		private TypedParameter<int> EncoderRadiusThresholdLow_;
		private TypedParameter<int> EncoderRadiusThresholdHigh_;
	
		/// <summary>
		/// This category is built from Feedback, using the same creator and key.
		/// </summary>
		internal AxisFeedbackMultiplierParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Twelve parameters are created here. The array below must list every field that
			// should be reported with this category.
			this.EncoderMultiplicationFactor_ = ((TypedParameter<float>)(creator.CreateAxis("EncoderMultiplicationFactor", contextKey)));
			this.EncoderSineGain_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderSineGain", contextKey)));
			this.EncoderSineOffset_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderSineOffset", contextKey)));
			this.EncoderCosineGain_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderCosineGain", contextKey)));
			this.EncoderCosineOffset_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderCosineOffset", contextKey)));
			this.EncoderPhase_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderPhase", contextKey)));
			this.EmulatedQuadratureDivider_ = ((TypedParameter<float>)(creator.CreateAxis("EmulatedQuadratureDivider", contextKey)));
			this.EncoderMultiplierSetup_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderMultiplierSetup", contextKey)));
			this.EmulatedQuadratureChannel_ = ((TypedParameter<int>)(creator.CreateAxis("EmulatedQuadratureChannel", contextKey)));
			this.EncoderMarkerAlignment_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderMarkerAlignment", contextKey)));
			// Per the summaries, the low and high radius thresholds are a pair, with the fault set
			// at the low value and cleared at the high value. Nothing in this class checks their
			// relative order.
			this.EncoderRadiusThresholdLow_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderRadiusThresholdLow", contextKey)));
			this.EncoderRadiusThresholdHigh_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderRadiusThresholdHigh", contextKey)));
			// The array order follows the order of the fields.
			this.init("Multiplier", new ParameterCategory[0], new Parameter[]{this.EncoderMultiplicationFactor_, this.EncoderSineGain_, this.EncoderSineOffset_, this.EncoderCosineGain_, this.EncoderCosineOffset_, this.EncoderPhase_, this.EmulatedQuadratureDivider_, this.EncoderMultiplierSetup_, this.EmulatedQuadratureChannel_, this.EncoderMarkerAlignment_, this.EncoderRadiusThresholdLow_, this.EncoderRadiusThresholdHigh_});
		}
	
		///<summary><para>The number of encoder counts to be used for each single multiplication factor count.This value should be set as high as possible and should be resolution limited only by mandatory system vibration limitations.</para></summary>
		public TypedParameter<float> EncoderMultiplicationFactor { get { return this.EncoderMultiplicationFactor_; } }
		///<summary><para>Sets the internal gain of the sine channel of an encoder interface.This parameter should be set to the numeric difference between the <env>FaultMonitor:MaxAnalogEncoderReading</env> and <env>FaultMonitor:MinAnalogEncoderReading</env> status items, divided by 2.The contents of this parameter can be automatically adjusted with the Encoder Signal Adjustment tool.</para></summary>
		public TypedParameter<int> EncoderSineGain { get { return this.EncoderSineGain_; } }
		///<summary><para>The internal offset of the sine channel of an encoder interface.The offset required is the numeric average of the <env>FaultMonitor:MaxAnalogEncoderReading</env> and <env>FaultMonitor:MinAnalogEncoderReading</env> status items.The contents of this parameter can be automatically adjusted with the Encoder Signal Adjustment tool.</para></summary>
		public TypedParameter<int> EncoderSineOffset { get { return this.EncoderSineOffset_; } }
		///<summary><para>Sets the internal gain of the cosine channel of an encoder interface.This parameter should be set to the numeric difference between the <env>FaultMonitor:MaxAnalogEncoderReading</env> and <env>FaultMonitor:MinAnalogEncoderReading</env> status items, divided by 2.The contents of this parameter can be automatically adjusted with the Encoder Signal Adjustment tool.</para></summary>
		public TypedParameter<int> EncoderCosineGain { get { return this.EncoderCosineGain_; } }
		///<summary><para>The internal offset of the cosine channel of an encoder interface.The offset required is the numeric average of the <env>FaultMonitor:MaxAnalogEncoderReading</env> and <env>FaultMonitor:MinAnalogEncoderReading</env> status items.The contents of this parameter can be automatically adjusted with the Encoder Signal Adjustment tool.</para></summary>
		public TypedParameter<int> EncoderCosineOffset { get { return this.EncoderCosineOffset_; } }
		///<summary><para>Adjusts the phase of the encoder channels if a reading of 90 phase degrees is not borne out in practice for the sine/cosine encoder.</para></summary>
		public TypedParameter<int> EncoderPhase { get { return this.EncoderPhase_; } }
		///<summary><para>The number of encoder counts to be used for each set of quadrature (emulated encoder) output commands.Use this value to tune the output signal to suit your control device's requirements.</para></summary>
		public TypedParameter<float> EmulatedQuadratureDivider { get { return this.EmulatedQuadratureDivider_; } }
		///<summary><para>Sets the enabled state and acceptable signal levels of the position feedback encoder interface.This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> EncoderMultiplierSetup { get { return this.EncoderMultiplierSetup_; } }
		///<summary><para>Specifies the interpolated (or emulated) encoder quadrature output.</para></summary>
		public TypedParameter<int> EmulatedQuadratureChannel { get { return this.EmulatedQuadratureChannel_; } }
		///<summary><para>This parameter is not currently used.</para></summary>
		public TypedParameter<int> EncoderMarkerAlignment { get { return this.EncoderMarkerAlignment_; } }
		///<summary><para>The radius magnitude value at which the Sine/Cosine fault occurs.This contents of this parameter can be automatically adjusted with the Encoder Signal Adjustment tool.</para></summary>
		public TypedParameter<int> EncoderRadiusThresholdLow { get { return this.EncoderRadiusThresholdLow_; } }
		///<summary><para>The radius magnitude value at which the Sine/Cosine fault returns to a non-fault state.This contents of this parameter can be automatically adjusted with the Encoder Signal Adjustment tool.</para></summary>
		public TypedParameter<int> EncoderRadiusThresholdHigh { get { return this.EncoderRadiusThresholdHigh_; } }
	}

	/// <summary>
	/// Holds parameters for interpreting position feedback from a Resolute encoder.
	/// </summary>
	public class AxisFeedbackResoluteEncoderParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<int> ResoluteEncoderSetup_;
		/// <summary>
		/// Both resolutions are int bit counts.
		/// </summary>
		private TypedParameter<int> ResoluteEncoderResolution_;
		private TypedParameter<int> ResoluteEncoderUserResolution_;
	
		/// <summary>
		/// This category is created by Feedback, sharing its key.
		/// </summary>
		internal AxisFeedbackResoluteEncoderParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// All three parameters are int. Setup is described as bit-mapped.
			this.ResoluteEncoderSetup_ = ((TypedParameter<int>)(creator.CreateAxis("ResoluteEncoderSetup", contextKey)));
			this.ResoluteEncoderResolution_ = ((TypedParameter<int>)(creator.CreateAxis("ResoluteEncoderResolution", contextKey)));
			this.ResoluteEncoderUserResolution_ = ((TypedParameter<int>)(creator.CreateAxis("ResoluteEncoderUserResolution", contextKey)));
			this.init("Resolute Encoder", new ParameterCategory[0], new Parameter[]{this.ResoluteEncoderSetup_, this.ResoluteEncoderResolution_, this.ResoluteEncoderUserResolution_});
		}
	
		///<summary><para>This is a Bit-Mapped parameter.</para></summary>
		public TypedParameter<int> ResoluteEncoderSetup { get { return this.ResoluteEncoderSetup_; } }
		///<summary><para>Resolution of the encoder in bits.</para></summary>
		public TypedParameter<int> ResoluteEncoderResolution { get { return this.ResoluteEncoderResolution_; } }
		///<summary><para>Sets the user resolution of the encoder in bits.</para></summary>
		public TypedParameter<int> ResoluteEncoderUserResolution { get { return this.ResoluteEncoderUserResolution_; } }
	}

	/// <summary>
	/// Holds parameters for interpreting position feedback from a Resolver.
	/// </summary>
	public class AxisFeedbackResolverParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<int> ResolverReferenceGain_;
		/// <summary>
		/// The types vary here: the reference phase and the feedback ratio are float, and the rest
		/// are int.
		/// </summary>
		private TypedParameter<int> ResolverSetup_;
		private TypedParameter<float> ResolverReferencePhase_;
		private TypedParameter<int> ResolverCoarseChannel_;
		private TypedParameter<float> ResolverFeedbackRatio_;
		private TypedParameter<int> ResolverFeedbackOffset_;
	
		/// <summary>
		/// This category is created by Feedback, sharing its key.
		/// </summary>
		internal AxisFeedbackResolverParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// The casts must follow the mixed int and float field types.
			this.ResolverReferenceGain_ = ((TypedParameter<int>)(creator.CreateAxis("ResolverReferenceGain", contextKey)));
			this.ResolverSetup_ = ((TypedParameter<int>)(creator.CreateAxis("ResolverSetup", contextKey)));
			this.ResolverReferencePhase_ = ((TypedParameter<float>)(creator.CreateAxis("ResolverReferencePhase", contextKey)));
			this.ResolverCoarseChannel_ = ((TypedParameter<int>)(creator.CreateAxis("ResolverCoarseChannel", contextKey)));
			this.ResolverFeedbackRatio_ = ((TypedParameter<float>)(creator.CreateAxis("ResolverFeedbackRatio", contextKey)));
			this.ResolverFeedbackOffset_ = ((TypedParameter<int>)(creator.CreateAxis("ResolverFeedbackOffset", contextKey)));
			// The display name "Resolver" is the label shown for this category.
			this.init("Resolver", new ParameterCategory[0], new Parameter[]{this.ResolverReferenceGain_, this.ResolverSetup_, this.ResolverReferencePhase_, this.ResolverCoarseChannel_, this.ResolverFeedbackRatio_, this.ResolverFeedbackOffset_});
		}
	
		///<summary><para>Configures the scaling (gain) of the resolver excitation coil.</para></summary>
		public TypedParameter<int> ResolverReferenceGain { get { return this.ResolverReferenceGain_; } }
		///<summary><para>This is a Bit-Mapped parameter for the resolver interface.</para></summary>
		public TypedParameter<int> ResolverSetup { get { return this.ResolverSetup_; } }
		///<summary><para>Use this value to adjust out the phase delay of the resolver signal.The units on this parameter are phase degrees, and the values provided should know that a one servo cycle delay is automatically compensated for, so phase shift values should take this into account.</para></summary>
		public TypedParameter<float> ResolverReferencePhase { get { return this.ResolverReferencePhase_; } }
		///<summary><para>This parameter specifies which virtual sine/cosine encoder channel will be used for coarse position calculations on the resolver axis.</para></summary>
		public TypedParameter<int> ResolverCoarseChannel { get { return this.ResolverCoarseChannel_; } }
		///<summary><para>Use this parameter to adjust the ratio of excitation voltage to feedback voltage so that maximum feedback amplitude can be obtained.</para></summary>
		public TypedParameter<float> ResolverFeedbackRatio { get { return this.ResolverFeedbackRatio_; } }
		///<summary><para>This parameter is the hardware offset of the feedback coil. It should be set numerically to the average of the maximum and minimum encoder readings.</para></summary>
		public TypedParameter<int> ResolverFeedbackOffset { get { return this.ResolverFeedbackOffset_; } }
	}

	/// <summary>
	/// Holds parameters for interpreting capacitive sensor position feedback.
	/// </summary>
	public class AxisFeedbackCapSensorParameterCategory : ParameterCategory
	{
		// Fields...
		private TypedParameter<int> CapSensorFilterLength_;
		/// <summary>
		/// The filter length and setup are int, and the two thresholds are double.
		/// </summary>
		private TypedParameter<int> CapSensorSetup_;
		private TypedParameter<double> CapSensorThresholdLow_;
		private TypedParameter<double> CapSensorThresholdHigh_;
	
		/// <summary>
		/// This category is created by Feedback, sharing its key.
		/// </summary>
		internal AxisFeedbackCapSensorParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Per the summaries, the low and high thresholds bracket a recorded feedback value.
			// This class stores them without comparing the two.
			this.CapSensorFilterLength_ = ((TypedParameter<int>)(creator.CreateAxis("CapSensorFilterLength", contextKey)));
			this.CapSensorSetup_ = ((TypedParameter<int>)(creator.CreateAxis("CapSensorSetup", contextKey)));
			this.CapSensorThresholdLow_ = ((TypedParameter<double>)(creator.CreateAxis("CapSensorThresholdLow", contextKey)));
			this.CapSensorThresholdHigh_ = ((TypedParameter<double>)(creator.CreateAxis("CapSensorThresholdHigh", contextKey)));
			// The display name "Cap Sensor" contains a space.
			this.init("Cap Sensor", new ParameterCategory[0], new Parameter[]{this.CapSensorFilterLength_, this.CapSensorSetup_, this.CapSensorThresholdLow_, this.CapSensorThresholdHigh_});
		}
	
		///<summary><para>This is the FIR filter length.</para></summary>
		public TypedParameter<int> CapSensorFilterLength { get { return this.CapSensorFilterLength_; } }
		///<summary><para>Setup bits for the cap sensor feedback interface.</para></summary>
		public TypedParameter<int> CapSensorSetup { get { return this.CapSensorSetup_; } }
		///<summary><para>This value must be set to 4 Angstroms below the maximum feedback value recorded in Realize.</para></summary>
		public TypedParameter<double> CapSensorThresholdLow { get { return this.CapSensorThresholdLow_; } }
		///<summary><para>This value must be set to 4 Angstroms above the maximum feedback value recorded in Realize.</para></summary>
		public TypedParameter<double> CapSensorThresholdHigh { get { return this.CapSensorThresholdHigh_; } }
	}

	/// <summary>
	/// Holds axis input/output parameters.
	/// </summary>
	public class AxisIOParameterCategory : ParameterCategory
	{
		// Fields...
		///<summary><para>Holds analog filter parameters.</para></summary>
		private AxisIOAnalogFiltersParameterCategory AnalogFilters_;
		///<summary><para>Holds brake parameters.</para></summary>
		private AxisIOBrakeParameterCategory Brake_;
		/// <summary>
		/// The four analog offsets are float, and the setup and divider values are int.
		/// </summary>
		private TypedParameter<int> IOSetup_;
		private TypedParameter<int> EncoderDivider_;
		private TypedParameter<int> SSINet1Setup_;
		private TypedParameter<int> SSINet2Setup_;
		private TypedParameter<float> Analog0InputOffset_;
		private TypedParameter<float> Analog1InputOffset_;
		private TypedParameter<float> Analog2InputOffset_;
		private TypedParameter<float> Analog3InputOffset_;
	
		/// <summary>
		/// Constructing the I/O category also builds its analog-filter and brake sub-categories.
		/// </summary>
		internal AxisIOParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}
	
		/// <summary>
		/// The sub-categories are created first so they are non-null when passed to the base init.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// The children share this category's creator and contextKey.
			this.AnalogFilters_ = new AxisIOAnalogFiltersParameterCategory(creator, contextKey);
			this.Brake_ = new AxisIOBrakeParameterCategory(creator, contextKey);
			this.IOSetup_ = ((TypedParameter<int>)(creator.CreateAxis("IOSetup", contextKey)));
			this.EncoderDivider_ = ((TypedParameter<int>)(creator.CreateAxis("EncoderDivider", contextKey)));
			this.SSINet1Setup_ = ((TypedParameter<int>)(creator.CreateAxis("SSINet1Setup", contextKey)));
			this.SSINet2Setup_ = ((TypedParameter<int>)(creator.CreateAxis("SSINet2Setup", contextKey)));
			// One offset parameter is created per analog input, numbered 0 through 3, and each
			// must be named exactly as the creator expects.
			this.Analog0InputOffset_ = ((TypedParameter<float>)(creator.CreateAxis("Analog0InputOffset", contextKey)));
			this.Analog1InputOffset_ = ((TypedParameter<float>)(creator.CreateAxis("Analog1InputOffset", contextKey)));
			this.Analog2InputOffset_ = ((TypedParameter<float>)(creator.CreateAxis("Analog2InputOffset", contextKey)));
			this.Analog3InputOffset_ = ((TypedParameter<float>)(creator.CreateAxis("Analog3InputOffset", contextKey)));
			// The display name "I/O" contains a slash. AnalogFilters and Brake are passed as
			// sub-categories, not as parameters.
			this.init("I/O", new ParameterCategory[]{this.AnalogFilters_, this.Brake_}, new Parameter[]{this.IOSetup_, this.EncoderDivider_, this.SSINet1Setup_, this.SSINet2Setup_, this.Analog0InputOffset_, this.Analog1InputOffset_, this.Analog2InputOffset_, this.Analog3InputOffset_});
		}
	
		///<summary><para>Holds analog filter parameters.</para></summary>
		public AxisIOAnalogFiltersParameterCategory AnalogFilters { get { return this.AnalogFilters_; } }
		///<summary><para>Holds brake parameters.</para></summary>
		public AxisIOBrakeParameterCategory Brake { get { return this.Brake_; } }
		///<summary><para>Sets the motion polarity of the axis amplifier. This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> IOSetup { get { return this.IOSetup_; } }
		///<summary><para>Provides a method to divide the encoder signals before being output to the logic device.</para></summary>
		public TypedParameter<int> EncoderDivider { get { return this.EncoderDivider_; } }
		///<summary><para>Setup bits for this axis' SSI net.This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> SSINet1Setup { get { return this.SSINet1Setup_; } }
		///<summary><para>Setup bits for this axis' SSI net.This is a BIT-MAPPED parameter.</para></summary>
		public TypedParameter<int> SSINet2Setup { get { return this.SSINet2Setup_; } }
		///<summary><para>The static offset of the external analog input source. Adjustment of this value is more efficient than updating the external input source directly.</para></summary>
		public TypedParameter<float> Analog0InputOffset { get { return this.Analog0InputOffset_; } }
		///<summary><para>The static offset of the external analog input source. Adjustment of this value is more efficient than updating the external input source directly.</para></summary>
		public TypedParameter<float> Analog1InputOffset { get { return this.Analog1InputOffset_; } }
		///<summary><para>The static offset of the external analog input source. Adjustment of this value is more efficient than updating the external input source directly.</para></summary>
		public TypedParameter<float> Analog2InputOffset { get { return this.Analog2InputOffset_; } }
		///<summary><para>The static offset of the external analog input source. Adjustment of this value is more efficient than updating the external input source directly.</para></summary>
		public TypedParameter<float> Analog3InputOffset { get { return this.Analog3InputOffset_; } }
	}
}
