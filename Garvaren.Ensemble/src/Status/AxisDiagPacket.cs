namespace Garvaren.Ensemble.Status
{
	using System;

	using Garvaren.Common;
	using Garvaren.Ensemble.Information;
	
	/// <summary>
	/// Provides access to common diagnostic information for a specified axis.
	/// </summary>
	/// <seealso cref="Diag"></seealso>
	public class AxisDiagPacket : INamed<string>
	{
		/// <summary>
		/// Multiplier from user units to counts, equal to the scale factor passed to init; the
		/// *Counts properties multiply by it, so with a factor of 1000, 0.5 units of position
		/// command reads back as 500 counts.
		/// </summary>
		private double countsPerUnit;
		private double positionCommand;
		private double positionFeedback;
		private double positionFeedbackAuxiliary;
		private float currentCommand;
		private float currentFeedback;
		private double programPositionCommand;
		private double programPositionFeedback;
		private double velocityCommand;
		private double velocityFeedback;
		private double accelerationCommand;
		private double accelerationFeedback;
		private double analogInput0;
		private double analogInput1;
		private double analogInput2;
		private double analogInput3;
		private double analogOutput0;
		private double analogOutput1;
		private double analogOutput2;
		private double analogOutput3;
		private double analogOutput4;
		private AxisStatus axisStatus;
		private AxisFault axisFault;
		private DiagPacket axisPacket;
		/// <summary>
		/// The two packets before the current one, newest first, used for the finite-difference
		/// velocity and acceleration. Both are null for the first packet of a series, and prev2
		/// stays null until a series holds at least two earlier packets.
		/// </summary>
		private DiagPacket? prev, prev2;
		private float amplifierTemperature;
		private int digitalInput0;
		private int digitalInput1;
		private int digitalInput2;
		private int digitalOutput0;
		private int digitalOutput1;
		private int digitalOutput2;
		private int absoluteFeedback;
		private string name;
		private double piezoVoltageCommand;
		private double piezoVoltageFeedback;

		/// <summary>Gets the current position command.</summary>
		/// <value>A <see cref="System.Double"/> representing position command. Units are in <see cref="Unit"/>.</value>
		public double PositionCommand { get { return positionCommand; } }
		/// <summary>Gets the current position feedback.</summary>
		/// <value>A <see cref="System.Double"/> representing position feedback. Units are in <see cref="Unit"/>.</value>
		public double PositionFeedback { get { return positionFeedback; } }
		/// <summary>Gets the current position error.</summary>
		/// <value>A <see cref="System.Double"/> representing position error. Units are in <see cref="Unit"/>.</value>
		public double PositionError { get { return PositionCommand - PositionFeedback; } }
		/// <summary>Gets the auxiliary position feedback.</summary>
		/// <value>A <see cref="System.Double"/> representing auxiliary position feedback.</value>
		public double PositionFeedbackAuxiliary { get { return positionFeedbackAuxiliary; } }
		/// <summary>Gets the current amplifier current command.</summary>
		/// <value>A <see cref="System.Single"/> representing amplifier current command.</value>
		public float  CurrentCommand { get { return currentCommand; } }
		/// <summary>Gets the current amplifier current feedback.</summary>
		/// <value>A <see cref="System.Single"/> representing amplifier current feedback.</value>
		public float  CurrentFeedback { get { return currentFeedback; } }
		/// <summary>Gets the current amplifier current error.</summary>
		/// <value>A <see cref="System.Single"/> representing amplifier current error.</value>
		public float  CurrentError { get { return CurrentCommand - CurrentFeedback; } }
		/// <summary>Gets the current program position command.</summary>
		/// <value>A <see cref="System.Double"/> representing program position command. Units are in <see cref="Unit"/>.</value>
		public double ProgramPositionCommand { get { return programPositionCommand; } }
		/// <summary>Gets the current program position feedback.</summary>
		/// <value>A <see cref="System.Double"/> representing program position feedback. Units are in <see cref="Unit"/>.</value>
		public double ProgramPositionFeedback { get { return programPositionFeedback; } }
		/// <summary>Gets the current program position error.</summary>
		/// <value>A <see cref="System.Double"/> representing program position error. Units are in <see cref="Unit"/>.</value>
		public double ProgramPositionError { get { return ProgramPositionCommand - ProgramPositionFeedback; } }
		/// <summary>Gets the current velocity command.</summary>
		/// <value>A <see cref="System.Double"/> representing velocity command. Units are in <see cref="Unit"/> per seconds.</value>
		public double VelocityCommand { get { return velocityCommand; } }
		/// <summary>Gets the current velocity feedback.</summary>
		/// <value>A <see cref="System.Double"/> representing velocity feedback. Units are in <see cref="Unit"/> per second.</value>
		public double VelocityFeedback { get { return velocityFeedback; } }
		/// <summary>Gets the current velocity error.</summary>
		/// <value>A <see cref="System.Double"/> representing velocity error. Units are in <see cref="Unit"/> per second.</value>
		public double VelocityError { get { return VelocityCommand - VelocityFeedback; } }
		/// <summary>Gets the current acceleration command.</summary>
		/// <value>A <see cref="System.Double"/> representing acceleration command. Units are in <see cref="Unit"/> per second per second.</value>
		public double AccelerationCommand { get { return accelerationCommand; } }
		/// <summary>Gets the current acceleration feedback.</summary>
		/// <value>A <see cref="System.Double"/> representing acceleration feedback. Units are in <see cref="Unit"/> per second per second.</value>
		public double AccelerationFeedback { get { return accelerationFeedback; } }
		/// <summary>Gets the current acceleration error.</summary>
		/// <value>A <see cref="System.Double"/> representing acceleration error. Units are in <see cref="Unit"/> per second per second.</value>
		public double AccelerationError { get { return AccelerationCommand - AccelerationFeedback; } }
		/// <summary>Gets the analog input 0 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog input.</value>
		public double AnalogInput0 { get { return analogInput0; } }
		/// <summary>Gets the analog input 1 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog input.</value>
		public double AnalogInput1 { get { return analogInput1; } }
		/// <summary>Gets the analog input 2 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog input.</value>
		public double AnalogInput2 { get { return analogInput2; } }
		/// <summary>Gets the analog input 3 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog input.</value>
		public double AnalogInput3 { get { return analogInput3; } }
		/// <summary>Gets the analog output0 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog output.</value>
		public double AnalogOutput0 { get { return analogOutput0; } }
		/// <summary>Gets the analog output1 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog output.</value>
		public double AnalogOutput1 { get { return analogOutput1; } }
		/// <summary>Gets the analog output2 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog output.</value>
		public double AnalogOutput2 { get { return analogOutput2; } }
		/// <summary>Gets the analog output3 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog output.</value>
		public double AnalogOutput3 { get { return analogOutput3; } }
		/// <summary>Gets the analog output4 value.</summary>
		/// <value> A <see cref="System.Double"/> representing the analog output.</value>
		public double AnalogOutput4 { get { return analogOutput4; } }
		/// <summary>Gets the current <see cref="AxisStatus"/>.</summary>
		/// <value> An <see cref="AxisStatus"/> representing axis status.</value>
		public AxisStatus AxisStatus { get { return axisStatus; } }
		/// <summary>Gets the current <see cref="AxisFault"/>.</summary>
		/// <value> An <see cref="AxisFault"/> representing last axis fault.</value>
		public AxisFault  AxisFault { get { return axisFault; } }
		/// <summary>Gets the amplifier temperature.</summary>
		/// <value> A <see cref="System.Single"/> representing amplifier temperature.</value>
		public float  AmplifierTemperature { get { return amplifierTemperature; } }
		/// <summary>Gets the digital input bitmask 0.</summary>
		/// <value> A <see cref="System.Int32"/> bitmask representing digital inputs.</value>
		public int    DigitalInput0 { get { return digitalInput0; } }
		/// <summary>Gets the digital input bitmask 1.</summary>
		/// <value> A <see cref="System.Int32"/> bitmask representing digital inputs.</value>
		public int    DigitalInput1 { get { return digitalInput1; } }
		/// <summary>Gets the digital input bitmask 2.</summary>
		/// <value> A <see cref="System.Int32"/> bitmask representing digital inputs.</value>
		public int    DigitalInput2 { get { return digitalInput2; } }
		/// <summary>Gets the digital output bitmask 0.</summary>
		/// <value> A <see cref="System.Int32"/> bitmask representing digital outputs.</value>
		public int    DigitalOutput0 { get { return digitalOutput0; } }
		/// <summary>Gets the digital output bitmask 1.</summary>
		/// <value> A <see cref="System.Int32"/> bitmask representing digital outputs.</value>
		public int    DigitalOutput1 { get { return digitalOutput1; } }
		/// <summary>Gets the digital output bitmask 2.</summary>
		/// <value> A <see cref="System.Int32"/> bitmask representing digital outputs.</value>
		public int    DigitalOutput2 { get { return digitalOutput2; } }
		/// <summary>Gets the absolute feedback.</summary>
		/// <value> A <see cref="System.Int32"/> representing absolute feedback.</value>
		public int    AbsoluteFeedback { get { return absoluteFeedback; } }
		/// <summary>Gets the current position command in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing position command. Units are in counts.</value>
		public double PositionCommandCounts { get { return PositionCommand * countsPerUnit; } }
		/// <summary>Gets the current position feedback in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing position feedback. Units are in counts.</value>
		public double PositionFeedbackCounts { get { return PositionFeedback * countsPerUnit; } }
		/// <summary>Gets the current position error in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing position error. Units are in counts.</value>
		public double PositionErrorCounts { get { return PositionCommandCounts - PositionFeedbackCounts; } }
		/// <summary>Gets the current program position command in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing program position command. Units are in counts.</value>
		public double ProgramPositionCommandCounts { get { return ProgramPositionCommand * countsPerUnit; } }
		/// <summary>Gets the current program position feedback in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing program position feedback. Units are in counts.</value>
		public double ProgramPositionFeedbackCounts { get { return ProgramPositionFeedback * countsPerUnit; } }
		/// <summary>Gets the current program position error in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing program position error. Units are in counts.</value>
		public double ProgramPositionErrorCounts { get { return ProgramPositionCommandCounts - ProgramPositionFeedbackCounts; } }
		/// <summary>Gets the current velocity command in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing velocity command. Units are in counts per seconds.</value>
		public double VelocityCommandCounts { get { return VelocityCommand * countsPerUnit; } }
		/// <summary>Gets the current velocity feedback in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing velocity feedback. Units are in counts per second.</value>
		public double VelocityFeedbackCounts { get { return VelocityFeedback * countsPerUnit; } }
		/// <summary>Gets the current velocity error in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing velocity error. Units are in counts per second.</value>
		public double VelocityErrorCounts { get { return VelocityCommandCounts - VelocityFeedbackCounts; } }
		/// <summary>Gets the current acceleration command in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing acceleration command. Units are in counts per second per second.</value>
		public double AccelerationCommandCounts { get { return AccelerationCommand * countsPerUnit; } }
		/// <summary>Gets the current acceleration feedback in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing acceleration feedback. Units are in counts per second per second.</value>
		public double AccelerationFeedbackCounts { get { return AccelerationFeedback * countsPerUnit; } }
		/// <summary>Gets the current acceleration error in counts.</summary>
		/// <value>A <see cref="System.Double"/> representing acceleration error. Units are in counts per second per second.</value>
		public double AccelerationErrorCounts { get { return AccelerationCommandCounts - AccelerationFeedbackCounts; } }

		

		/// <summary>
		/// Fills every field from axisPacket, prev and prev2, so those must be set before this is
		/// called. Positions, velocities and accelerations arrive in counts and are divided by
		/// positionScaleFactor; a zero factor gives infinities or NaN rather than an exception.
		/// </summary>
		private void init(double positionScaleFactor)
		{
			countsPerUnit = positionScaleFactor;

			// Position
			positionCommand = axisPacket.PositionCommand / positionScaleFactor;
			positionFeedback = axisPacket.PositionFeedback / positionScaleFactor;
			// Auxiliary feedback, currents and the other raw readings are copied without scaling,
			// so they are not in Unit.
			positionFeedbackAuxiliary = axisPacket.PositionFeedbackAuxiliary;
			currentCommand = axisPacket.CurrentCommand;
			currentFeedback = axisPacket.CurrentFeedback;

			// Program Position
			programPositionCommand = axisPacket.ProgramPositionCommand / positionScaleFactor;
			programPositionFeedback = axisPacket.ProgramPositionFeedback / positionScaleFactor;

			// Velocity
			double positionCommandChange = prev.HasValue ? (axisPacket.PositionCommand - prev.Value.PositionCommand) / (axisPacket.PacketTime - prev.Value.PacketTime) * 20000d : 0;
			velocityCommand = positionCommandChange / positionScaleFactor;

			// The feedback change in counts per second is kept unscaled because the acceleration
			// step below needs it in counts.
			double positionFeedbackChange = prev.HasValue ? (axisPacket.PositionFeedback - prev.Value.PositionFeedback) / (axisPacket.PacketTime - prev.Value.PacketTime) * 20000d : 0;
			velocityCommand = positionCommandChange / positionScaleFactor;

			// The same feedback difference, this time divided by the scale factor to give user
			// units per second.
			velocityFeedback = prev.HasValue ? (axisPacket.PositionFeedback - prev.Value.PositionFeedback) / (axisPacket.PacketTime - prev.Value.PacketTime) * 20000d / positionScaleFactor : 0;

			// Acceleration
			double pc_k1 = prev.HasValue && prev2.HasValue ? (prev.Value.PositionCommand - prev2.Value.PositionCommand) / (prev.Value.PacketTime - prev2.Value.PacketTime) * 20000d : 0;
			double pf_k1 = prev.HasValue && prev2.HasValue ? (prev.Value.PositionFeedback - prev2.Value.PositionFeedback) / (prev.Value.PacketTime - prev2.Value.PacketTime) * 20000d : 0;

			// Acceleration is the change between the two interval velocities divided by the latest
			// interval, again times 20000. For example, velocities of 50000 and 30000 counts per
			// second over 40 ticks give 20000 / 40 * 20000 = 10000000 counts per second squared,
			// which is then divided by the scale factor.
			accelerationCommand = prev.HasValue ? (positionCommandChange - pc_k1) / (axisPacket.PacketTime - prev.Value.PacketTime) * 20000d / positionScaleFactor : 0;
			accelerationFeedback = prev.HasValue ? (positionFeedbackChange - pf_k1) / (axisPacket.PacketTime - prev.Value.PacketTime) * 20000d / positionScaleFactor : 0;

			//Piezo voltage
			piezoVoltageCommand = axisPacket.VoltageCommand;
			piezoVoltageFeedback = axisPacket.VoltageFeedback;

			// Info
			amplifierTemperature = axisPacket.AmpTemperature;
			analogInput0 = axisPacket.AnalogInput0;
			analogInput1 = axisPacket.AnalogInput1;
			analogInput2 = axisPacket.AnalogInput2;
			analogInput3 = axisPacket.AnalogInput3;
			analogOutput0 = axisPacket.AnalogOutput0;
			analogOutput1 = axisPacket.AnalogOutput1;
			analogOutput2 = axisPacket.AnalogOutput2;
			analogOutput3 = axisPacket.AnalogOutput3;
			analogOutput4 = axisPacket.AnalogOutput4;
			digitalInput0 = axisPacket.DigitalInput0;
			digitalInput1 = axisPacket.DigitalInput1;
			digitalInput2 = axisPacket.DigitalInput2;
			digitalOutput0 = axisPacket.DigitalOutput0;
			digitalOutput1 = axisPacket.DigitalOutput1;
			digitalOutput2 = axisPacket.DigitalOutput2;
			// Status and fault are wrapped in new objects on every packet, so callers get a
			// snapshot of this sample.
			axisStatus = new AxisStatus(axisPacket.AxisStatus);
			axisFault = new AxisFault(axisPacket.AxisFault);
			absoluteFeedback = axisPacket.AbsolutePosition;
		}

		/// <summary>Gets the axis name.</summary>
		/// <value>The axis name.</value>
		public string AxisName
		{
			get { return name; }
		}
		string INamed<string>.Name
		{
			get { return AxisName; }
		}

		/// <summary>Gets the commanded piezo voltage.</summary>
		/// <value>The commanded piezo voltage.</value>
		public double PiezoVoltageCommand
		{
			get { return piezoVoltageCommand; }
		}

		/// <summary>Gets the feedback piezo voltage.</summary>
		/// <value>The feedback piezo voltage.</value>
		public double PiezoVoltageFeedback
		{
			get { return piezoVoltageFeedback; }
		}


		/// <summary>
		/// prev may be null for the first sample. Only the previous object's own raw packet and its
		/// prev are kept, so the history never reaches further back than two packets.
		/// </summary>
		internal AxisDiagPacket(AxisInfo axisInfo, DiagPacket axisData, AxisDiagPacket prev, double positionScaleFactor)
		{
			name = axisInfo.Name;
			
			axisPacket = axisData;
			if(prev != null) { this.prev = prev.axisPacket; }
			// The previous object's prev becomes this object's prev2, which moves the two-packet
			// window forward by one sample.
			this.prev2 = prev != null && prev.prev.HasValue ? prev.prev : null;
			
			init(positionScaleFactor);
		}
	}
}
