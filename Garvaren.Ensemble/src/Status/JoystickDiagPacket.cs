namespace Garvaren.Ensemble.Status
{
	using Garvaren.Common;
	using Garvaren.Ensemble.Information;
	
	/// <summary>
	/// Provides access to diagnostic information for a specified Joystick.
	/// </summary>
	public class JoystickDiagPacket
	{
		/// <summary>Gets the reading on the horizontal axis of the joystick.</summary>
		public double Horizontal
		{
			get { return data.AnalogInput0; }
		}
		/// <summary>Gets the reading on the vertical axis of the joystick.</summary>
		public double Vertical
		{
			get { return data.AnalogInput1; }
		}
		/// <summary>Gets a value indicating whether a joystick is connected.</summary>
		public bool IsConnected
		{
			// Bit 2 (value 4) of digital input 0 marks a joystick as connected, and bits 0 and 1
			// hold the button state.
			get { return (data.DigitalInput0 & 4) > 0; }
		}
		/// <summary>Returns a value indicating whether a joystick is being used.</summary>
		public bool IsActive
		{
			get { return isActive; }
		}
		/// <summary>Gets the state of joystick buttons.</summary>
		public JoystickButton Button
		{
			get
			{
				// Decoded on first read and cached, since the packet does not change after
				// construction.
				if(!button.HasValue)
				{
					button = (JoystickButton) (data.DigitalInput0 & 3);
				}
				return button.Value;
			}
		}

		private DiagPacket data;
		private DiagPacket[] axesData;
		private bool isActive;
		private JoystickButton? button;

		internal JoystickDiagPacket(Controller controller, DiagPacket diagPacket, DiagPacket[] axesData)
		{
			this.data = diagPacket;
			this.axesData = axesData;
			this.isActive = false;
			// Walks the axis mask one bit per axis index, with bit i standing for axesData[i]. The
			// joystick counts as active if any axis in the mask reports joystick control, and it
			// is false when no masked axis does.
			for(int i = 0, mask = 1; i < this.axesData.Length; ++i, mask <<= 1)
			{
				if(((int)controller.Information.Axes.Mask & mask) != 0)
				{
					this.isActive |= new AxisStatus(this.axesData[i].AxisStatus).JoystickControl;
				}
			}
		}
	}
}
