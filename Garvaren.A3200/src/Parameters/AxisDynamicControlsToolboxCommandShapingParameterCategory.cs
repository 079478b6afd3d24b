namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Groups the per-axis command shaping settings of one axis under the "Command Shaping"
	/// category: a setup value, sixteen time and coefficient pairs, and two shaper definitions.
	/// </summary>
	public class AxisDynamicControlsToolboxCommandShapingParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Each field is filled once by init and then only returned by its property; nothing here
		/// assigns it again.
		/// </summary>
		private TypedParameter<int> CommandShaperSetup_;
		private TypedParameter<double> CommandShaperTime00_;
		private TypedParameter<double> CommandShaperTime01_;
		private TypedParameter<double> CommandShaperTime02_;
		private TypedParameter<double> CommandShaperTime03_;
		private TypedParameter<double> CommandShaperTime04_;
		private TypedParameter<double> CommandShaperTime05_;
		private TypedParameter<double> CommandShaperTime06_;
		private TypedParameter<double> CommandShaperTime07_;
		private TypedParameter<double> CommandShaperTime08_;
		private TypedParameter<double> CommandShaperTime09_;
		private TypedParameter<double> CommandShaperTime10_;
		private TypedParameter<double> CommandShaperTime11_;
		private TypedParameter<double> CommandShaperTime12_;
		private TypedParameter<double> CommandShaperTime13_;
		private TypedParameter<double> CommandShaperTime14_;
		private TypedParameter<double> CommandShaperTime15_;
		private TypedParameter<double> CommandShaperCoeff00_;
		private TypedParameter<double> CommandShaperCoeff01_;
		private TypedParameter<double> CommandShaperCoeff02_;
		private TypedParameter<double> CommandShaperCoeff03_;
		private TypedParameter<double> CommandShaperCoeff04_;
		private TypedParameter<double> CommandShaperCoeff05_;
		private TypedParameter<double> CommandShaperCoeff06_;
		private TypedParameter<double> CommandShaperCoeff07_;
		private TypedParameter<double> CommandShaperCoeff08_;
		private TypedParameter<double> CommandShaperCoeff09_;
		private TypedParameter<double> CommandShaperCoeff10_;
		private TypedParameter<double> CommandShaperCoeff11_;
		private TypedParameter<double> CommandShaperCoeff12_;
		private TypedParameter<double> CommandShaperCoeff13_;
		private TypedParameter<double> CommandShaperCoeff14_;
		private TypedParameter<double> CommandShaperCoeff15_;
		private TypedParameter<int> CommandShaper0Type_;
		private TypedParameter<double> CommandShaper0Frequency_;
		private TypedParameter<double> CommandShaper0Damping_;
		private TypedParameter<int> CommandShaper1Type_;
		private TypedParameter<double> CommandShaper1Frequency_;
		private TypedParameter<double> CommandShaper1Damping_;

		/// <summary>
		/// The contextKey is passed unchanged to every CreateAxis call, so every setting in this
		/// category belongs to the same axis.
		/// </summary>
		internal AxisDynamicControlsToolboxCommandShapingParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// Creates each setting by its exact name, then registers them with the base category. The
		/// names must match what the creator knows, and each cast must match the type the creator
		/// returns for that name, or the cast throws InvalidCastException.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			// The setup value is an int while the times and coefficients are doubles; the casts
			// below follow that split.
			this.CommandShaperSetup_ = ( TypedParameter<int> ) creator.CreateAxis( "CommandShaperSetup", contextKey );
			// Times are numbered 00 to 15, and each time index is meant to pair with the
			// coefficient of the same index created below.
			this.CommandShaperTime00_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime00", contextKey );
			this.CommandShaperTime01_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime01", contextKey );
			this.CommandShaperTime02_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime02", contextKey );
			this.CommandShaperTime03_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime03", contextKey );
			this.CommandShaperTime04_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime04", contextKey );
			this.CommandShaperTime05_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime05", contextKey );
			this.CommandShaperTime06_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime06", contextKey );
			this.CommandShaperTime07_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime07", contextKey );
			this.CommandShaperTime08_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime08", contextKey );
			this.CommandShaperTime09_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime09", contextKey );
			this.CommandShaperTime10_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime10", contextKey );
			this.CommandShaperTime11_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime11", contextKey );
			this.CommandShaperTime12_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime12", contextKey );
			this.CommandShaperTime13_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime13", contextKey );
			this.CommandShaperTime14_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime14", contextKey );
			this.CommandShaperTime15_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperTime15", contextKey );
			// Coefficients 00 to 15 follow all the times, in the same index order.
			this.CommandShaperCoeff00_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff00", contextKey );
			this.CommandShaperCoeff01_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff01", contextKey );
			this.CommandShaperCoeff02_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff02", contextKey );
			this.CommandShaperCoeff03_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff03", contextKey );
			this.CommandShaperCoeff04_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff04", contextKey );
			this.CommandShaperCoeff05_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff05", contextKey );
			this.CommandShaperCoeff06_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff06", contextKey );
			this.CommandShaperCoeff07_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff07", contextKey );
			this.CommandShaperCoeff08_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff08", contextKey );
			this.CommandShaperCoeff09_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff09", contextKey );
			this.CommandShaperCoeff10_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff10", contextKey );
			this.CommandShaperCoeff11_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff11", contextKey );
			this.CommandShaperCoeff12_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff12", contextKey );
			this.CommandShaperCoeff13_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff13", contextKey );
			this.CommandShaperCoeff14_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff14", contextKey );
			this.CommandShaperCoeff15_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaperCoeff15", contextKey );
			// Two shapers, 0 and 1, each described by an int type plus a double frequency and a
			// double damping.
			this.CommandShaper0Type_ = ( TypedParameter<int> ) creator.CreateAxis( "CommandShaper0Type", contextKey );
			this.CommandShaper0Frequency_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaper0Frequency", contextKey );
			this.CommandShaper0Damping_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaper0Damping", contextKey );
			this.CommandShaper1Type_ = ( TypedParameter<int> ) creator.CreateAxis( "CommandShaper1Type", contextKey );
			this.CommandShaper1Frequency_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaper1Frequency", contextKey );
			this.CommandShaper1Damping_ = ( TypedParameter<double> ) creator.CreateAxis( "CommandShaper1Damping", contextKey );
			// This category has no child categories. The order of this array is the order the
			// settings are listed in, so a setting added above must also be added here or it will
			// not appear in the category.
			this.init( "Command Shaping", new ParameterCategory[0], new Parameter[] { this.CommandShaperSetup_, this.CommandShaperTime00_, this.CommandShaperTime01_, this.CommandShaperTime02_, this.CommandShaperTime03_, this.CommandShaperTime04_, this.CommandShaperTime05_, this.CommandShaperTime06_, this.CommandShaperTime07_, this.CommandShaperTime08_, this.CommandShaperTime09_, this.CommandShaperTime10_, this.CommandShaperTime11_, this.CommandShaperTime12_, this.CommandShaperTime13_, this.CommandShaperTime14_, this.CommandShaperTime15_, this.CommandShaperCoeff00_, this.CommandShaperCoeff01_, this.CommandShaperCoeff02_, this.CommandShaperCoeff03_, this.CommandShaperCoeff04_, this.CommandShaperCoeff05_, this.CommandShaperCoeff06_, this.CommandShaperCoeff07_, this.CommandShaperCoeff08_, this.CommandShaperCoeff09_, this.CommandShaperCoeff10_, this.CommandShaperCoeff11_, this.CommandShaperCoeff12_, this.CommandShaperCoeff13_, this.CommandShaperCoeff14_, this.CommandShaperCoeff15_, this.CommandShaper0Type_, this.CommandShaper0Frequency_, this.CommandShaper0Damping_, this.CommandShaper1Type_, this.CommandShaper1Frequency_, this.CommandShaper1Damping_ } );
		}

		/// <summary>
		///  is the enabled state of command shaping, and it should be maintained. 
		/// </summary>
		public TypedParameter<int> CommandShaperSetup 
		{
			get
			{
				return this.CommandShaperSetup_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime00 
		{
			get
			{
				return this.CommandShaperTime00_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime01 
		{
			get
			{
				return this.CommandShaperTime01_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime02 
		{
			get
			{
				return this.CommandShaperTime02_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime03 
		{
			get
			{
				return this.CommandShaperTime03_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime04 
		{
			get
			{
				return this.CommandShaperTime04_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime05 
		{
			get
			{
				return this.CommandShaperTime05_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime06 
		{
			get
			{
				return this.CommandShaperTime06_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime07 
		{
			get
			{
				return this.CommandShaperTime07_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime08 
		{
			get
			{
				return this.CommandShaperTime08_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime09 
		{
			get
			{
				return this.CommandShaperTime09_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime10 
		{
			get
			{
				return this.CommandShaperTime10_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime11 
		{
			get
			{
				return this.CommandShaperTime11_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime12 
		{
			get
			{
				return this.CommandShaperTime12_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime13 
		{
			get
			{
				return this.CommandShaperTime13_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime14 
		{
			get
			{
				return this.CommandShaperTime14_;
			}
		}

		/// <summary>
		///  is a time offset for a coefficient in execution. 
		/// </summary>
		public TypedParameter<double> CommandShaperTime15 
		{
			get
			{
				return this.CommandShaperTime15_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff00 
		{
			get
			{
				return this.CommandShaperCoeff00_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff01 
		{
			get
			{
				return this.CommandShaperCoeff01_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff02 
		{
			get
			{
				return this.CommandShaperCoeff02_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff03 
		{
			get
			{
				return this.CommandShaperCoeff03_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff04 
		{
			get
			{
				return this.CommandShaperCoeff04_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff05 
		{
			get
			{
				return this.CommandShaperCoeff05_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff06 
		{
			get
			{
				return this.CommandShaperCoeff06_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff07 
		{
			get
			{
				return this.CommandShaperCoeff07_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff08 
		{
			get
			{
				return this.CommandShaperCoeff08_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff09 
		{
			get
			{
				return this.CommandShaperCoeff09_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff10 
		{
			get
			{
				return this.CommandShaperCoeff10_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff11 
		{
			get
			{
				return this.CommandShaperCoeff11_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff12 
		{
			get
			{
				return this.CommandShaperCoeff12_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff13 
		{
			get
			{
				return this.CommandShaperCoeff13_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff14 
		{
			get
			{
				return this.CommandShaperCoeff14_;
			}
		}

		/// <summary>
		///  is a coefficient to be applied to the calculated acceleration. 
		/// </summary>
		public TypedParameter<double> CommandShaperCoeff15 
		{
			get
			{
				return this.CommandShaperCoeff15_;
			}
		}

		/// <summary>
		/// The type of shaper 0, held as an int.
		/// </summary>
		public TypedParameter<int> CommandShaper0Type 
		{
			get
			{
				return this.CommandShaper0Type_;
			}
		}

		/// <summary>
		///  is the frequency of the input shaper. 
		/// </summary>
		public TypedParameter<double> CommandShaper0Frequency 
		{
			get
			{
				return this.CommandShaper0Frequency_;
			}
		}

		/// <summary>
		///  is the damping ratio of the input shaper. 
		/// </summary>
		public TypedParameter<double> CommandShaper0Damping 
		{
			get
			{
				return this.CommandShaper0Damping_;
			}
		}

		/// <summary>
		/// The type of shaper 1, held as an int; it is set up the same way as shaper 0.
		/// </summary>
		public TypedParameter<int> CommandShaper1Type 
		{
			get
			{
				return this.CommandShaper1Type_;
			}
		}

		/// <summary>
		///  is the frequency of the input shaper. 
		/// </summary>
		public TypedParameter<double> CommandShaper1Frequency 
		{
			get
			{
				return this.CommandShaper1Frequency_;
			}
		}

		/// <summary>
		///  is the damping ratio of the input shaper. 
		/// </summary>
		public TypedParameter<double> CommandShaper1Damping 
		{
			get
			{
				return this.CommandShaper1Damping_;
			}
		}
	}
}
