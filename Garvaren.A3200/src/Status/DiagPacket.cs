using System.Runtime.InteropServices;

namespace Garvaren.A3200.Status
{
    /// <summary>
    /// Describes the diagnostic data packet used by the EnableDiagnostics API.
    /// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = A3200StatusItem.DefaultPackSize, CharSet = CharSet.Ansi)]
	internal struct DiagPacket
	{
		/// <summary>
		/// Gets or sets the position command.
		/// </summary>
        /// <value>The position command.</value>
		public double PositionCommand;
        
        /// <summary>
        /// Gets or sets the position feedback.
		/// </summary>
        /// <value>The position feedback.</value>
		public double PositionFeedback;
        
        /// <summary>
        /// Gets or sets the position feedback auxiliary.
		/// </summary>
        /// <value>The position feedback auxiliary.</value>
		public double PositionFeedbackAuxiliary;
        
        /// <summary>
        /// Gets or sets the axis status.
        /// See .axisstatus for more details.
		/// </summary>
        /// <value>The axis status.</value>
		public int AxisStatus;
        
        /// <summary>
        /// Gets or sets the axis fault.
        /// See .axisfault for more details.
		/// </summary>
        /// <value>The axis fault.</value>
		public int AxisFault;
        
        /// <summary>
        /// Gets or sets the drive status.
        /// See .drivestatus for more details.
		/// </summary>
        /// <value>The drive status.</value>
		public int DriveStatus;
        
        /// <summary>
        /// Gets or sets the analog input 0.
		/// </summary>
        /// <value>The analog input 0.</value>
		public double AnalogInput0;
        
        /// <summary>
        /// Gets or sets the analog input 1.
		/// </summary>
        /// <value>The analog input 1.</value>
		public double AnalogInput1;
        
        /// <summary>
        /// Gets or sets the analog input 2.
		/// </summary>
        /// <value>The analog input 2.</value>
		public double AnalogInput2;
        
        /// <summary>
        /// Gets or sets the analog input 3.
		/// </summary>
        /// <value>The analog input 3.</value>
		public double AnalogInput3;
        
        /// <summary>
        /// Gets or sets the analog output 0.
		/// </summary>
        /// <value>The analog output 0.</value>
		public double AnalogOutput0;
        
        /// <summary>
        /// Gets or sets the analog output 1.
        /// </summary>
        /// <value>The analog output 1.</value>
        public double AnalogOutput1;

        /// <summary>
        /// Gets or sets the analog output 2.
		/// </summary>
        /// <value>The analog output 2.</value>
		public double AnalogOutput2;
        
        /// <summary>
        /// Gets or sets the analog output 3.
		/// </summary>
        /// <value>The analog output 3.</value>
		public double AnalogOutput3;
        
        /// <summary>
        /// Gets or sets the digital inputs.
		/// </summary>
        /// <value>The digital inputs.</value>
		public int DigitalInputs;
        
        /// <summary>
        /// Gets or sets the digital outputs.
		/// </summary>
        /// <value>The digital outputs.</value>
		public int DigitalOutputs;
        
        /// <summary>
        /// Gets or sets the current command.
		/// </summary>
        /// <value>The current command.</value>
		public float CurrentCommand;
        
        /// <summary>
        /// Gets or sets the current feedback.
		/// </summary>
        /// <value>The current feedback.</value>
		public float CurrentFeedback;
        
        /// <summary>
        /// Gets or sets the program position command.
		/// </summary>
        /// <value>The program position command.</value>
		public double ProgramPositionCommand;
        
        /// <summary>
        /// Gets or sets the program position feedback.
		/// </summary>
        /// <value>The program position feedback.</value>
		public double ProgramPositionFeedback;
        
        /// <summary>
        /// Gets or sets the velocity command.
		/// </summary>
        /// <value>The velocity command.</value>
		public double VelocityCommand;
        
        /// <summary>
        /// Gets or sets the velocity feedback.
		/// </summary>
        /// <value>The velocity feedback.</value>
		public double VelocityFeedback;
        
        /// <summary>
        /// Gets or sets the acceleration command.
		/// </summary>
        /// <value>The acceleration command.</value>
		public double AccelerationCommand;
        
        /// <summary>
        /// Gets or sets the acceleration feedback.
		/// </summary>
        /// <value>The acceleration feedback.</value>
		public double AccelerationFeedback;
        
        /// <summary>
        /// Gets or sets the piezo voltage command.
		/// </summary>
        /// <value>The piezo voltage command.</value>
		public double PiezoVoltageCommand;
        
        /// <summary>
        /// Gets or sets the piezo voltage feedback.
        /// </summary>
        /// <value>The piezo voltage feedback.</value>
		public double PiezoVoltageFeedback;

        /// <summary>
        /// Gets or sets the STO status.
        /// See .stostatus and STOMask for more details.
		/// </summary>
        /// <value>The STO status.</value>
        public int STOStatus;

        /// <summary>
        ///  Gets or sets the position unit name.
        /// </summary>
        /// <value>The position unit name.</value>
        public string PositionUnitName;

        /// <summary>
        /// Gets or sets the velocity unit name.
        /// </summary>
        /// <value>The velocity unit name.</value>
        public string VelocityUnitName;

        /// <summary>
        /// Gets or sets the acceleration unit name.
        /// </summary>
        /// <value>The acceleration unit name.</value>
        public string AccelerationUnitName;
    }
}
