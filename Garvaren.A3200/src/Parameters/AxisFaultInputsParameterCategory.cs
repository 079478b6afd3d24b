namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Holds the input sources that raise faults for one axis. Every setting here is an int.
	/// </summary>
	public class AxisFaultInputsParameterCategory : ParameterCategory
	{
		private TypedParameter<int> ESTOPFaultInput_;
		private TypedParameter<int> ExternalFaultDigitalInput_;
		private TypedParameter<int> ExternalFaultAnalogInput_;
		private TypedParameter<int> STOPulseFilter_;

		internal AxisFaultInputsParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// The order of creation matches the listed order: E-stop, external digital, external
		/// analog, STO pulse filter.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			this.ESTOPFaultInput_ = ( TypedParameter<int> ) creator.CreateAxis( "ESTOPFaultInput", contextKey );
			this.ExternalFaultDigitalInput_ = ( TypedParameter<int> ) creator.CreateAxis( "ExternalFaultDigitalInput", contextKey );
			this.ExternalFaultAnalogInput_ = ( TypedParameter<int> ) creator.CreateAxis( "ExternalFaultAnalogInput", contextKey );
			this.STOPulseFilter_ = ( TypedParameter<int> ) creator.CreateAxis( "STOPulseFilter", contextKey );
			this.init( "Inputs", new ParameterCategory[0], new Parameter[] { this.ESTOPFaultInput_, this.ExternalFaultDigitalInput_, this.ExternalFaultAnalogInput_, this.STOPulseFilter_ } );
		}

		/// <summary>
		///  is the digital input of an E-stop. When the digital input defined in this parameter has a rising edge, an E-stop fault will occur.
		///  Notes This parameter defaults to the hardcoded digital input.
		///  This is no longer a bit-mask parameter; its new values are listed below.
		///  0 = None
		///  1-n = Digital input for axis n
		///  -1 =  System-defined ESTOP digital input (commonly DGIO 27)
		/// </summary>
		public TypedParameter<int> ESTOPFaultInput 
		{
			get
			{
				return this.ESTOPFaultInput_;
			}
		}

		/// <summary>
		///  is the digital input used for external faults.
		///  Notes This is no longer a bit-mask parameter; its new values are listed below.
		/// 0 = None
		/// 1-n = Digital input for axis n
		/// -1 = System-defined external fault digital input (commonly DGIO 02)
		/// </summary>
		public TypedParameter<int> ExternalFaultDigitalInput 
		{
			get
			{
				return this.ExternalFaultDigitalInput_;
			}
		}

		/// <summary>
		///  is the analog input to use for external faults. Use negative of the analog channel number. For example, AGIO0 = -1, AGIO1 = -2, etc.
		/// </summary>
		public TypedParameter<int> ExternalFaultAnalogInput 
		{
			get
			{
				// The analog input is written as the negative of the channel number plus one. For
				// example, channel 3 is written as -4.
				return this.ExternalFaultAnalogInput_;
			}
		}

		/// <summary>
		///  is a hardware debouncing parameter that is used to mask out glitches on the input. Setting this parameter in the system parameter category will set all axes to the same value.
		///  A non-zero value of this parameter will cause the O/Ss to filter the pulse and make the axis insensitive to pulses shorter than the PulseFilt value. This is helpful to eliminate false triggers from noise on the STO line. This filter will, however, cause a delay before a STO or E-Stop is detected in the O/Ss and goes into action (disable by default). The recognition time for detecting pulse widths is between PulseFilt and 2 * PulseFilt. The actual time the motor takes to stop depends on where the fault occurs in the recognition process.
		///  If PulseFilt is set 0 (or if this parameter is not set), and a glitch occurs on the STO line, the PLC logic will recognize the glitch, and the O/Ss will receive a software fault. The O/Ss actions in response to software faults depend on MultiAxisFaultResponse.
		/// </summary>
		public TypedParameter<int> STOPulseFilter 
		{
			get
			{
				return this.STOPulseFilter_;
			}
		}
	}
}
