namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Groups six cross-axis feedforward slots, 00 to 05, for one axis. Each slot pairs a source
	/// axis with a gain of the same index.
	/// </summary>
	public class AxisDynamicControlsToolboxCrossAxisFeedforwardParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Slot indexes run 00 to 05. The Axis and Gain fields with the same index describe one
		/// slot.
		/// </summary>
		private TypedParameter<int> CrossAxisFeedforward00Axis_;
		private TypedParameter<int> CrossAxisFeedforward01Axis_;
		private TypedParameter<int> CrossAxisFeedforward02Axis_;
		private TypedParameter<int> CrossAxisFeedforward03Axis_;
		private TypedParameter<int> CrossAxisFeedforward04Axis_;
		private TypedParameter<int> CrossAxisFeedforward05Axis_;
		/// <summary>
		/// The gains are float while the shaping parameters are double; the casts in init must keep
		/// that type.
		/// </summary>
		private TypedParameter<float> CrossAxisFeedforward00Gain_;
		private TypedParameter<float> CrossAxisFeedforward01Gain_;
		private TypedParameter<float> CrossAxisFeedforward02Gain_;
		private TypedParameter<float> CrossAxisFeedforward03Gain_;
		private TypedParameter<float> CrossAxisFeedforward04Gain_;
		private TypedParameter<float> CrossAxisFeedforward05Gain_;

		internal AxisDynamicControlsToolboxCrossAxisFeedforwardParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// Creates all six axis selectors first and then all six gains, and the array passed to the
		/// base init keeps that same order. For example, a source value of 2.0 with a gain of 0.5
		/// adds 1.0 to the current loop output.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			this.CrossAxisFeedforward00Axis_ = ( TypedParameter<int> ) creator.CreateAxis( "CrossAxisFeedforward00Axis", contextKey );
			this.CrossAxisFeedforward01Axis_ = ( TypedParameter<int> ) creator.CreateAxis( "CrossAxisFeedforward01Axis", contextKey );
			this.CrossAxisFeedforward02Axis_ = ( TypedParameter<int> ) creator.CreateAxis( "CrossAxisFeedforward02Axis", contextKey );
			this.CrossAxisFeedforward03Axis_ = ( TypedParameter<int> ) creator.CreateAxis( "CrossAxisFeedforward03Axis", contextKey );
			this.CrossAxisFeedforward04Axis_ = ( TypedParameter<int> ) creator.CreateAxis( "CrossAxisFeedforward04Axis", contextKey );
			this.CrossAxisFeedforward05Axis_ = ( TypedParameter<int> ) creator.CreateAxis( "CrossAxisFeedforward05Axis", contextKey );
			this.CrossAxisFeedforward00Gain_ = ( TypedParameter<float> ) creator.CreateAxis( "CrossAxisFeedforward00Gain", contextKey );
			this.CrossAxisFeedforward01Gain_ = ( TypedParameter<float> ) creator.CreateAxis( "CrossAxisFeedforward01Gain", contextKey );
			this.CrossAxisFeedforward02Gain_ = ( TypedParameter<float> ) creator.CreateAxis( "CrossAxisFeedforward02Gain", contextKey );
			this.CrossAxisFeedforward03Gain_ = ( TypedParameter<float> ) creator.CreateAxis( "CrossAxisFeedforward03Gain", contextKey );
			this.CrossAxisFeedforward04Gain_ = ( TypedParameter<float> ) creator.CreateAxis( "CrossAxisFeedforward04Gain", contextKey );
			this.CrossAxisFeedforward05Gain_ = ( TypedParameter<float> ) creator.CreateAxis( "CrossAxisFeedforward05Gain", contextKey );
			// There are no child categories, so "Cross-Axis Feedforward" is a leaf in the tree.
			this.init( "Cross-Axis Feedforward", new ParameterCategory[0], new Parameter[] { this.CrossAxisFeedforward00Axis_, this.CrossAxisFeedforward01Axis_, this.CrossAxisFeedforward02Axis_, this.CrossAxisFeedforward03Axis_, this.CrossAxisFeedforward04Axis_, this.CrossAxisFeedforward05Axis_, this.CrossAxisFeedforward00Gain_, this.CrossAxisFeedforward01Gain_, this.CrossAxisFeedforward02Gain_, this.CrossAxisFeedforward03Gain_, this.CrossAxisFeedforward04Gain_, this.CrossAxisFeedforward05Gain_ } );
		}

		/// <summary>
		///  is the axis whose command value will be used as the cross-axis feedforward gain source data. 
		/// </summary>
		public TypedParameter<int> CrossAxisFeedforward00Axis 
		{
			get
			{
				return this.CrossAxisFeedforward00Axis_;
			}
		}

		/// <summary>
		///  is the axis whose command value will be used as the cross-axis feedforward gain source data. 
		/// </summary>
		public TypedParameter<int> CrossAxisFeedforward01Axis 
		{
			get
			{
				return this.CrossAxisFeedforward01Axis_;
			}
		}

		/// <summary>
		///  is the axis whose command value will be used as the cross-axis feedforward gain source data. 
		/// </summary>
		public TypedParameter<int> CrossAxisFeedforward02Axis 
		{
			get
			{
				return this.CrossAxisFeedforward02Axis_;
			}
		}

		/// <summary>
		///  is the axis whose command value will be used as the cross-axis feedforward gain source data. 
		/// </summary>
		public TypedParameter<int> CrossAxisFeedforward03Axis 
		{
			get
			{
				return this.CrossAxisFeedforward03Axis_;
			}
		}

		/// <summary>
		///  is the axis whose command value will be used as the cross-axis feedforward gain source data. 
		/// </summary>
		public TypedParameter<int> CrossAxisFeedforward04Axis 
		{
			get
			{
				return this.CrossAxisFeedforward04Axis_;
			}
		}

		/// <summary>
		///  is the axis whose command value will be used as the cross-axis feedforward gain source data. 
		/// </summary>
		public TypedParameter<int> CrossAxisFeedforward05Axis 
		{
			get
			{
				return this.CrossAxisFeedforward05Axis_;
			}
		}

		/// <summary>
		///  is the cross-axis feedforward gain. The calculation of the feedforward output is: 
		/// 	FEEDFORWARDOUTPUT = (source data) * (gain) 
		///  and is added to the current loop output. 
		/// </summary>
		public TypedParameter<float> CrossAxisFeedforward00Gain 
		{
			get
			{
				return this.CrossAxisFeedforward00Gain_;
			}
		}

		/// <summary>
		///  is the cross-axis feedforward gain. The calculation of the feedforward output is: 
		/// 	FEEDFORWARDOUTPUT = (source data) * (gain) 
		///  and is added to the current loop output. 
		/// </summary>
		public TypedParameter<float> CrossAxisFeedforward01Gain 
		{
			get
			{
				return this.CrossAxisFeedforward01Gain_;
			}
		}

		/// <summary>
		///  is the cross-axis feedforward gain. The calculation of the feedforward output is: 
		/// 	FEEDFORWARDOUTPUT = (source data) * (gain) 
		///  and is added to the current loop output. 
		/// </summary>
		public TypedParameter<float> CrossAxisFeedforward02Gain 
		{
			get
			{
				return this.CrossAxisFeedforward02Gain_;
			}
		}

		/// <summary>
		///  is the cross-axis feedforward gain. The calculation of the feedforward output is: 
		/// 	FEEDFORWARDOUTPUT = (source data) * (gain) 
		///  and is added to the current loop output. 
		/// </summary>
		public TypedParameter<float> CrossAxisFeedforward03Gain 
		{
			get
			{
				return this.CrossAxisFeedforward03Gain_;
			}
		}

		/// <summary>
		///  is the cross-axis feedforward gain. The calculation of the feedforward output is: 
		/// 	FEEDFORWARDOUTPUT = (source data) * (gain) 
		///  and is added to the current loop output. 
		/// </summary>
		public TypedParameter<float> CrossAxisFeedforward04Gain 
		{
			get
			{
				return this.CrossAxisFeedforward04Gain_;
			}
		}

		/// <summary>
		///  is the cross-axis feedforward gain. The calculation of the feedforward output is: 
		/// 	FEEDFORWARDOUTPUT = (source data) * (gain) 
		///  and is added to the current loop output. 
		/// </summary>
		public TypedParameter<float> CrossAxisFeedforward05Gain 
		{
			get
			{
				return this.CrossAxisFeedforward05Gain_;
			}
		}
	}
}
