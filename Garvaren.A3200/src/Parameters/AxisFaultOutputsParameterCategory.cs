namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Holds the three int settings that describe the fault output of one axis.
	/// </summary>
	public class AxisFaultOutputsParameterCategory : ParameterCategory
	{
		private TypedParameter<int> FaultMaskOutput_;
		private TypedParameter<int> FaultOutputSetup_;
		private TypedParameter<int> FaultOutputState_;

		internal AxisFaultOutputsParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// Creates the mask, the setup and the state, and lists them in that order. The category is
		/// a leaf.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			this.FaultMaskOutput_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultMaskOutput", contextKey );
			this.FaultOutputSetup_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultOutputSetup", contextKey );
			this.FaultOutputState_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultOutputState", contextKey );
			this.init( "Outputs", new ParameterCategory[0], new Parameter[] { this.FaultMaskOutput_, this.FaultOutputSetup_, this.FaultOutputState_ } );
		}

		/// <summary>
		///  sets the physical output value when a fault occurs. This parameter is used to assign the fault pattern (FaultSetup) to either the E-Stop relay (bit 26 when [-1]) or a general purpose fault relay (bit 22 when [0]). 
		///  In this case, the general purpose Fault Relay would be closed normally, so that E-Stop condition would turn it off (with a -1, it would open the normally closed E-Stop relay). The purpose of this is to have a digital output that will turn off when a fault occurs, or EStop is pressed, so that a brake or vacuum, or other device can be controlled based on machine state. You can add up to 10 of these Digital Output Faults. Users can enter a -1 to turn off the DGIO_EXT_RS422_ESTOP (26) for E-Stop, or enter a 0 to turn off the DGIO_FAULT_OUTPUT (22).
		/// </summary>
		public TypedParameter<int> FaultMaskOutput 
		{
			get
			{
				return this.FaultMaskOutput_;
			}
		}

		/// <summary>
		///  indicates if the FaultMaskOutputs digital output is high (Setup=1) or low (Setup=0) when a fault or E-Stop occurs.
		/// </summary>
		public TypedParameter<int> FaultOutputSetup 
		{
			get
			{
				return this.FaultOutputSetup_;
			}
		}

		/// <summary>
		///  indicates the state of the FaultMaskOutputs digital output. A value of 1 indicates a high state, and a state of 0 indicates a low state.
		/// </summary>
		public TypedParameter<int> FaultOutputState 
		{
			get
			{
				return this.FaultOutputState_;
			}
		}
	}
}
