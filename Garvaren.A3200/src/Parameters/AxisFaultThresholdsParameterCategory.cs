namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Holds the fault thresholds for one axis. The types are mixed: double, float and int.
	/// </summary>
	public class AxisFaultThresholdsParameterCategory : ParameterCategory
	{
		private TypedParameter<double> PositionErrorThreshold_;
		private TypedParameter<float> AverageCurrentThreshold_;
		private TypedParameter<int> AverageCurrentTime_;
		private TypedParameter<double> VelocityCommandThreshold_;
		private TypedParameter<double> VelocityErrorThreshold_;
		private TypedParameter<float> GantrySeparationThreshold_;
		private TypedParameter<float> ExternalFaultThreshold_;
		private TypedParameter<double> MarkerSearchThreshold_;
		private TypedParameter<double> VelocityCommandThresholdBeforeHome_;

		internal AxisFaultThresholdsParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// Each cast must match the type of its field. AverageCurrentThreshold,
		/// GantrySeparationThreshold and ExternalFaultThreshold are float, AverageCurrentTime is
		/// int, and the rest are double.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			this.PositionErrorThreshold_ = ( TypedParameter<double> ) creator.CreateAxis( "PositionErrorThreshold", contextKey );
			this.AverageCurrentThreshold_ = ( TypedParameter<float> ) creator.CreateAxis( "AverageCurrentThreshold", contextKey );
			this.AverageCurrentTime_ = ( TypedParameter<int> ) creator.CreateAxis( "AverageCurrentTime", contextKey );
			this.VelocityCommandThreshold_ = ( TypedParameter<double> ) creator.CreateAxis( "VelocityCommandThreshold", contextKey );
			this.VelocityErrorThreshold_ = ( TypedParameter<double> ) creator.CreateAxis( "VelocityErrorThreshold", contextKey );
			this.GantrySeparationThreshold_ = ( TypedParameter<float> ) creator.CreateAxis( "GantrySeparationThreshold", contextKey );
			this.ExternalFaultThreshold_ = ( TypedParameter<float> ) creator.CreateAxis( "ExternalFaultThreshold", contextKey );
			this.MarkerSearchThreshold_ = ( TypedParameter<double> ) creator.CreateAxis( "MarkerSearchThreshold", contextKey );
			this.VelocityCommandThresholdBeforeHome_ = ( TypedParameter<double> ) creator.CreateAxis( "VelocityCommandThresholdBeforeHome", contextKey );
			// The list keeps the order of creation. The category is a leaf.
			this.init( "Thresholds", new ParameterCategory[0], new Parameter[] { this.PositionErrorThreshold_, this.AverageCurrentThreshold_, this.AverageCurrentTime_, this.VelocityCommandThreshold_, this.VelocityErrorThreshold_, this.GantrySeparationThreshold_, this.ExternalFaultThreshold_, this.MarkerSearchThreshold_, this.VelocityCommandThresholdBeforeHome_ } );
		}

		/// <summary>
		///  is the tracking error threshold for MAXPOSERR fault.
		/// </summary>
		public TypedParameter<double> PositionErrorThreshold 
		{
			get
			{
				return this.PositionErrorThreshold_;
			}
		}

		/// <summary>
		///  is the average current threshold for AVGCURR fault.
		/// </summary>
		public TypedParameter<float> AverageCurrentThreshold 
		{
			get
			{
				return this.AverageCurrentThreshold_;
			}
		}

		/// <summary>
		///  is the Time in which the AverageCurrentThreshold is exceeded before a fault. The A3200 calculates the Average Current over the last AVG_CURR_TIME.
		/// </summary>
		public TypedParameter<int> AverageCurrentTime 
		{
			// The current is averaged over this window. If the average stays above
			// AverageCurrentThreshold, the AVGCURR fault is raised.
			get
			{
				return this.AverageCurrentTime_;
			}
		}

		/// <summary>
		/// A velocity command threshold; it is separate from the one used before homing declared
		/// below.
		/// </summary>
		public TypedParameter<double> VelocityCommandThreshold 
		{
			get
			{
				return this.VelocityCommandThreshold_;
			}
		}

		/// <summary>
		///  is the maximum velocity error needed to generate a fault.
		/// </summary>
		public TypedParameter<double> VelocityErrorThreshold 
		{
			get
			{
				return this.VelocityErrorThreshold_;
			}
		}

		/// <summary>
		///  is the threshold value for the interaxis fault.
		/// </summary>
		public TypedParameter<float> GantrySeparationThreshold 
		{
			get
			{
				return this.GantrySeparationThreshold_;
			}
		}

		/// <summary>
		///  is the external fault threshold.
		/// </summary>
		public TypedParameter<float> ExternalFaultThreshold 
		{
			get
			{
				return this.ExternalFaultThreshold_;
			}
		}

		/// <summary>
		///  is the position error that occurs when searching for a marker.
		/// </summary>
		public TypedParameter<double> MarkerSearchThreshold 
		{
			get
			{
				return this.MarkerSearchThreshold_;
			}
		}

		/// <summary>
		/// A velocity command threshold that applies before the axis has homed, kept separate from
		/// VelocityCommandThreshold.
		/// </summary>
		public TypedParameter<double> VelocityCommandThresholdBeforeHome 
		{
			get
			{
				return this.VelocityCommandThresholdBeforeHome_;
			}
		}
	}
}
