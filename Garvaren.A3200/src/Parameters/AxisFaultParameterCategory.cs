namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// The only category shown with child categories: Inputs, Outputs and Thresholds sit under
	/// "Fault", next to six int mask and setup parameters.
	/// </summary>
	public class AxisFaultParameterCategory : ParameterCategory
	{
		private AxisFaultInputsParameterCategory Inputs_;
		private AxisFaultOutputsParameterCategory Outputs_;
		private AxisFaultThresholdsParameterCategory Thresholds_;
		private TypedParameter<int> FaultMask_;
		private TypedParameter<int> FaultMaskDisable_;
		private TypedParameter<int> FaultMaskDecel_;
		private TypedParameter<int> FaultMaskDisableDelay_;
		private TypedParameter<int> FaultAbortAxes_;
		private TypedParameter<int> FaultSetup_;

		internal AxisFaultParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// The child categories are built before the masks and receive the same creator and
		/// contextKey, so the whole fault subtree refers to one axis.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			this.Inputs_ = new AxisFaultInputsParameterCategory( creator, contextKey );
			this.Outputs_ = new AxisFaultOutputsParameterCategory( creator, contextKey );
			this.Thresholds_ = new AxisFaultThresholdsParameterCategory( creator, contextKey );
			this.FaultMask_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultMask", contextKey );
			this.FaultMaskDisable_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultMaskDisable", contextKey );
			this.FaultMaskDecel_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultMaskDecel", contextKey );
			this.FaultMaskDisableDelay_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultMaskDisableDelay", contextKey );
			this.FaultAbortAxes_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultAbortAxes", contextKey );
			this.FaultSetup_ = ( TypedParameter<int> ) creator.CreateAxis( "FaultSetup", contextKey );
			// Child categories and parameters are passed in separate arrays. The children keep the
			// order Inputs, Outputs, Thresholds.
			this.init( "Fault", new ParameterCategory[] { this.Inputs_, this.Outputs_, this.Thresholds_ }, new Parameter[] { this.FaultMask_, this.FaultMaskDisable_, this.FaultMaskDecel_, this.FaultMaskDisableDelay_, this.FaultAbortAxes_, this.FaultSetup_ } );
		}

		/// <summary>
		///  is the set of all possible faults that can trigger for the axis.
		/// </summary>
		public AxisFaultInputsParameterCategory Inputs 
		{
			get
			{
				return this.Inputs_;
			}
		}

		/// <summary>
		/// Holds the fault output settings, such as which output is driven and the level it takes
		/// when a fault occurs.
		/// </summary>
		public AxisFaultOutputsParameterCategory Outputs 
		{
			get
			{
				return this.Outputs_;
			}
		}

		/// <summary>
		///  are the thresholds for the faults.
		/// </summary>
		public AxisFaultThresholdsParameterCategory Thresholds 
		{
			get
			{
				return this.Thresholds_;
			}
		}

		/// <summary>
		///  is the mask of faults that cause an axis disable, stop, and abort program threads. 
		/// </summary>
		public TypedParameter<int> FaultMask 
		{
			get
			{
				return this.FaultMask_;
			}
		}

		/// <summary>
		///  is the mask of faults that cause an axis disable. If a fault is latched in the FAULT_MASK_DISABLE parameter, then that fault will disable the axis when it occurs. Note that if the axis protection level is set to none (specified by bit 13 of the AXISSTATUS system parameter), then no action will take place. This parameter is mask based. The values are different from previous versions of the A3200. 
		/// </summary>
		public TypedParameter<int> FaultMaskDisable 
		{
			get
			{
				return this.FaultMaskDisable_;
			}
		}

		/// <summary>
		///  are the faults that cause a motion decel in the axis. 
		/// </summary>
		public TypedParameter<int> FaultMaskDecel 
		{
			get
			{
				return this.FaultMaskDecel_;
			}
		}

		/// <summary>
		///  is the delay between the time the stop command is sent to the axis controller to the time the axis is disabled. If the FAULT_MASK_DISABLE_DELAY parameter is set to a non-zero value, the axis will not get immediately disabled (for all faults except e-stop). Instead, the following operation will happen: 
		///  1. The axis that faulted gets commanded to stop at its fastest decel rate.
		///  2. The other axes that are linked to the faulted axis also get commanded to stop at their fastest decel rate.
		///  3. All actively moving axes that are not associated with the faulted axis stop at their individual decel rates.
		///  4. The program aborts.
		///  5. A user-defined delay, which is processed axes-wide, is encountered. The delay is set in the FAULT_MASK_DISABLE_DELAY parameter.
		///  6. After the FAULT_MASK_DISABLE_DELAY amount of time is passed, all of the axes that were commanded to stop at step 1 and 2 are disabled.
		///  The purpose is to refrain from disabling the axis immediately and to allow some time for the axis to decel to a stop. This way, the motor will not coast after being disabled. (While in the delay, the position loop will still be closed.)  Note that the parameter value is in milliseconds. 
		/// </summary>
		public TypedParameter<int> FaultMaskDisableDelay 
		{
			get
			{
				// The value is in milliseconds, so 500 means half a second of braking with the
				// position loop closed before the disable happens.
				return this.FaultMaskDisableDelay_;
			}
		}

		/// <summary>
		///  is an axis grouping mask and is used when FAULT_MASK_DISABLE_DELAY is set. The mask is used to command which other axes get stopped and disabled at the time of the fault in the delays defined by the FAULT_MASK_DISABLE_DELAY parameter. 
		/// </summary>
		public TypedParameter<int> FaultAbortAxes 
		{
			get
			{
				return this.FaultAbortAxes_;
			}
		}

		/// <summary>
		///  determines the action an axis will take in the event that a fault occurs. It also contains system information about whether the axis, group, and/or system is currently in any fault state or payload state. 
		/// </summary>
		public TypedParameter<int> FaultSetup 
		{
			get
			{
				return this.FaultSetup_;
			}
		}
	}
}
