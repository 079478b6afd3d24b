namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Holds the three enhanced throughput settings of one axis: the source channel, a gain and a
	/// current clamp.
	/// </summary>
	public class AxisEnhancedThroughputModuleParameterCategory : ParameterCategory
	{
		private TypedParameter<int> EnhancedThroughputChannel_;
		private TypedParameter<float> EnhancedThroughputGain_;
		private TypedParameter<float> EnhancedThroughputCurrentClamp_;

		internal AxisEnhancedThroughputModuleParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// Channel is an int and the gain and clamp are floats. Each cast must match what the
		/// creator returns for that name.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			this.EnhancedThroughputChannel_ = ( TypedParameter<int> ) creator.CreateAxis( "EnhancedThroughputChannel", contextKey );
			this.EnhancedThroughputGain_ = ( TypedParameter<float> ) creator.CreateAxis( "EnhancedThroughputGain", contextKey );
			this.EnhancedThroughputCurrentClamp_ = ( TypedParameter<float> ) creator.CreateAxis( "EnhancedThroughputCurrentClamp", contextKey );
			// The listed order is channel, gain, clamp. The category is a leaf.
			this.init( "Enhanced Throughput Module", new ParameterCategory[0], new Parameter[] { this.EnhancedThroughputChannel_, this.EnhancedThroughputGain_, this.EnhancedThroughputCurrentClamp_ } );
		}

		/// <summary>
		///  is the axis whose command value will be added to the loop output. 
		/// </summary>
		public TypedParameter<int> EnhancedThroughputChannel 
		{
			get
			{
				return this.EnhancedThroughputChannel_;
			}
		}

		/// <summary>
		///  is used to apply a gain to the command value. 
		/// </summary>
		public TypedParameter<float> EnhancedThroughputGain 
		{
			get
			{
				return this.EnhancedThroughputGain_;
			}
		}

		/// <summary>
		///  is used to set a limit on the enhanced throughput output. 
		/// </summary>
		public TypedParameter<float> EnhancedThroughputCurrentClamp 
		{
			get
			{
				return this.EnhancedThroughputCurrentClamp_;
			}
		}
	}
}
