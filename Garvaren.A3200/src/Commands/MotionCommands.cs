using Garvaren.A3200.Information;
using Garvaren.Common;
using Garvaren.Common.Collections;
using System;
using System.Text;

namespace Garvaren.A3200.Commands
{
	/// <summary>
	/// Motion commands.
	/// </summary>
	public class MotionCommands : CommandCategory
	{
		private MotionSetupCommands Setup_;
		private MotionAdvancedCommands Advanced_;
		private MotionFiberCommands Fiber_;

		#region Motion Commands

		#region WaitForMotionDone
		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <returns>
		/// If timeout value is exceeded and a move has still not stopped, the method will return <c>False</c>.  
		/// If a move stopped and the timeout has not been exceeded, the method will return <c>True</c>.
		/// </returns>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisIndex">Axis to wait for.</param>
		/// <param name="timeout">
		/// Amount of time in milliseconds to wait for the move to start if a timeout value <see cref="WaitOption.MoveDone"/> or 
		/// <see cref="WaitOption.MoveDoneZeroVelocity"/> is used.<br />
		/// Timeout value is discarded if a timeout value <see cref="WaitOption.ProfileDone"/> is used.<br />
		/// Leave blank to use the default value.
		/// </param>
		public bool WaitForMotionDone(WaitOption waitOption, int axisIndex, int timeout)
		{
			// Builds a one-bit mask from the axis index. Index 3 gives 1 << 3 = 8. In C# the shift
			// count of an int is taken modulo 32, so index 32 gives the same mask as index 0.
			return this.WaitForMotionDone(waitOption, (AxisMask)(1 << axisIndex), timeout);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <returns>
		/// If timeout value is exceeded and a move has still not stopped, the method will return <c>False</c>.  
		/// If a move stopped and the timeout has not been exceeded, the method will return <c>True</c>.
		/// </returns>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisIndexes">Axes to wait for.</param>
		/// <param name="timeout">
		/// Amount of time in milliseconds to wait for the move to start if a timeout value <see cref="WaitOption.MoveDone"/> or 
		/// <see cref="WaitOption.MoveDoneZeroVelocity"/> is used.<br />
		/// Timeout value is discarded if a timeout value <see cref="WaitOption.ProfileDone"/> is used.<br />
		/// Leave blank to use the default value.
		/// </param>
		public bool WaitForMotionDone(WaitOption waitOption, int[] axisIndexes, int timeout)
		{
			// The mask starts empty. An empty array therefore passes a zero mask on to the wait.
			int absoluteAxisMask = 0;
			for (int i = 0; i < axisIndexes.Length; i++)
			{
				// Bits are ORed together, so a repeated index selects its axis only once. Indexes
				// 0 and 2 give 1 | 4 = 5.
				absoluteAxisMask |= (1 << axisIndexes[i]);
			}
			return this.WaitForMotionDone(waitOption, (AxisMask)absoluteAxisMask, timeout);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <returns>
		/// If timeout value is exceeded and a move has still not stopped, the method will return <c>False</c>.  
		/// If a move stopped and the timeout has not been exceeded, the method will return <c>True</c>.
		/// </returns>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisName">Axis to wait for.</param>
		/// <param name="timeout">
		/// Amount of time in milliseconds to wait for the move to start if a timeout value <see cref="WaitOption.MoveDone"/> or 
		/// <see cref="WaitOption.MoveDoneZeroVelocity"/> is used.<br />
		/// Timeout value is discarded if a timeout value <see cref="WaitOption.ProfileDone"/> is used.<br />
		/// Leave blank to use the default value.
		/// </param>
		public bool WaitForMotionDone(WaitOption waitOption, string axisName, int timeout)
		{
			// The name is resolved to its axis number first and then handled like the index
			// overload.
			return this.WaitForMotionDone(waitOption, this.Controller.Information.Axes[axisName].Number, timeout);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <returns>
		/// If timeout value is exceeded and a move has still not stopped, the method will return <c>False</c>.  
		/// If a move stopped and the timeout has not been exceeded, the method will return <c>True</c>.
		/// </returns>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisNames">Axes to wait for.</param>
		/// <param name="timeout">
		/// Amount of time in milliseconds to wait for the move to start if a timeout value <see cref="WaitOption.MoveDone"/> or 
		/// <see cref="WaitOption.MoveDoneZeroVelocity"/> is used.<br />
		/// Timeout value is discarded if a timeout value <see cref="WaitOption.ProfileDone"/> is used.<br />
		/// Leave blank to use the default value.
		/// </param>
		public bool WaitForMotionDone(WaitOption waitOption, string[] axisNames, int timeout)
		{
			int absoluteAxisMask = 0;
			for (int i = 0; i < axisNames.Length; i++)
			{
				// Each name is looked up to its axis number. A repeated name sets the same bit
				// once, so duplicates collapse.
				absoluteAxisMask |= (1 << this.Controller.Information.Axes[axisNames[i]].Number);
			}
			return this.WaitForMotionDone(waitOption, (AxisMask)absoluteAxisMask, timeout);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <returns>
		/// If timeout value is exceeded and a move has still not stopped, the method will return <c>False</c>.  
		/// If a move stopped and the timeout has not been exceeded, the method will return <c>True</c>.
		/// </returns>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisMask">Axes to wait for.</param>
		/// <param name="timeout">
		/// Amount of time in milliseconds to wait for the move to start if a timeout value <see cref="WaitOption.MoveDone"/> or 
		/// <see cref="WaitOption.MoveDoneZeroVelocity"/> is used.<br />
		/// Timeout value is discarded if a timeout value <see cref="WaitOption.ProfileDone"/> is used.<br />
		/// Leave blank to use the default value.
		/// </param>
		public bool WaitForMotionDone(WaitOption waitOption, AxisMask axisMask, int timeout)
		{
			// All other overloads funnel into this one. The wait runs through the axis-scoped
			// command set for the single mask given.
			return this.Controller.Commands.Axes[new AxisMask[] { axisMask }].Motion.WaitForMotionDone(waitOption, timeout);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisIndex">Axis to wait for.</param>
		public void WaitForMotionDone(WaitOption waitOption, int axisIndex)
		{
			// A timeout of -1 is passed through as the "not given" value, and the boolean result
			// is discarded.
			this.WaitForMotionDone(waitOption, axisIndex, -1);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisIndexes">Axes to wait for.</param>
		public void WaitForMotionDone(WaitOption waitOption, int[] axisIndexes)
		{
			// Passes -1 as the timeout and drops the result; every index overload behaves this
			// way.
			this.WaitForMotionDone(waitOption, axisIndexes, -1);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisName">Axis to wait for.</param>
		public void WaitForMotionDone(WaitOption waitOption, string axisName)
		{
			// Passes -1 as the timeout and drops the result.
			this.WaitForMotionDone(waitOption, axisName, -1);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisNames">Axes to wait for.</param>
		public void WaitForMotionDone(WaitOption waitOption, string[] axisNames)
		{
			// Passes -1 as the timeout and drops the result.
			this.WaitForMotionDone(waitOption, axisNames, -1);
		}

		/// <summary>
		/// Waits for current move to stop.<br />
		/// </summary>
		/// <param name="waitOption">Wait option when the method should return.</param>
		/// <param name="axisMask">Axes to wait for.</param>
		public void WaitForMotionDone(WaitOption waitOption, AxisMask axisMask)
		{
			// Passes -1 as the timeout and drops the result.
			this.WaitForMotionDone(waitOption, axisMask, -1);
		}
		#endregion

		#region Abort
		/// <summary>
		/// Aborts the current move and function generators, ramps the variable to zero, and kills the velocity.
		/// </summary>
		/// <param name="axisIndex">Axis to abort.</param>
		public void Abort(int axisIndex)
		{
			// The single index is wrapped in a one-element array so the same axis-scoped abort
			// path is used.
			this.Controller.Commands.Axes[new int[] { axisIndex }].Motion.Abort();
		}

		/// <summary>
		/// Aborts the current move and function generators, ramps the variable to zero, and kills the velocity.
		/// </summary>
		/// <param name="axisIndexes">Axes to abort.</param>
		public void Abort(int[] axisIndexes)
		{
			this.Controller.Commands.Axes[axisIndexes].Motion.Abort();
		}

		/// <summary>
		/// Aborts the current move and function generators, ramps the variable to zero, and kills the velocity.
		/// </summary>
		/// <param name="axisName">Axis to abort.</param>
		public void Abort(string axisName)
		{
			// The single name is wrapped in a one-element array for the same abort path as the
			// array overload.
			this.Controller.Commands.Axes[new string[] { axisName }].Motion.Abort();
		}

		/// <summary>
		/// Aborts the current move and function generators, ramps the variable to zero, and kills the velocity.
		/// </summary>
		/// <param name="axisNames">Axes to abort.</param>
		public void Abort(string[] axisNames)
		{
			this.Controller.Commands.Axes[axisNames].Motion.Abort();
		}

		/// <summary>
		/// Aborts the current move and function generators, ramps the variable to zero, and kills the velocity.
		/// </summary>
		/// <param name="axisMask">Axes to abort.</param>
		public void Abort(AxisMask axisMask)
		{
			// The mask is wrapped in a one-element array to reach the axis-scoped abort.
			this.Controller.Commands.Axes[new AxisMask[] { axisMask }].Motion.Abort();
		}
		#endregion

		/// <summary>
		/// All three sub-groups are built here with the same controller, task and axis selection,
		/// so commands sent through any of them go to the same task.
		/// </summary>
		internal MotionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
			this.Setup_ = new MotionSetupCommands(controller, taskNumber, axisEnumerator);
			this.Advanced_ = new MotionAdvancedCommands(controller, taskNumber, axisEnumerator);
			this.Fiber_ = new MotionFiberCommands(controller, taskNumber, axisEnumerator);
		}

		/// <summary>
		/// Motion setup commands.
		/// </summary>
		public MotionSetupCommands Setup
		{
			get { return this.Setup_; }
		}

		/// <summary>
		/// Advanced motion commands.
		/// </summary>
		public MotionAdvancedCommands Advanced
		{
			get { return this.Advanced_; }
		}

		/// <summary>
		/// Fiber motion commands.
		/// </summary>
		public MotionFiberCommands Fiber
		{
			get { return this.Fiber_; }
		}
	
		#region CW
		/// <summary>
		/// Makes a circular move in the clockwise direction with the specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		public void CWRadius(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius)
		{
			// Axis numbers are turned into controller names before building the text, because the
			// command string addresses axes by name.
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			// Text format: "CW <axis1> <end1> <axis2> <end2> R <radius>". For axes X and Y,
			// endpoints 10 and 0 and radius 5 the text is "CW X 10 Y 0 R 5".
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the clockwise direction with the specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		public void CWRadius(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius)
		{
			// Names are written as given, with no lookup, so an unknown name reaches the
			// controller unchecked.
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the clockwise direction with the specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		public void CWCenter(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
		{
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the clockwise direction with the specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		public void CWCenter(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
		{
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the clockwise direction with a specified coordinated speed and specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CWRadius(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
		{
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			// "F" with the speed comes last, after the radius. For example "CW X 10 Y 0 R 5 F 20".
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the clockwise direction with a specified coordinated speed and specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CWRadius(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
		{
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the clockwise direction with a specified coordinated speed and specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CWCenter(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
		{
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the clockwise direction with a specified coordinated speed and specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CWCenter(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
		{
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region CCW
		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with the specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		public void CCWRadius(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius)
		{
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			// Same layout as the CW forms; only the keyword differs.
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with the specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		public void CCWRadius(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius)
		{
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with the specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		public void CCWCenter(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
		{
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with the specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		public void CCWCenter(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
		{
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with a specified coordinated speed and specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CCWRadius(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
		{
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with a specified coordinated speed and specified radius.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Radius">Radius size of the move in current linear units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CCWRadius(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
		{
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("R ");
			cmd.Append(ToString(Radius));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with a specified coordinated speed and specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CCWCenter(int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
		{
			string Axis1_str = this.Controller.Information.Axes[Axis1].Name;
			string Axis2_str = this.Controller.Information.Axes[Axis2].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Makes a circular move in the counter-clockwise direction with a specified coordinated speed and specified center.
		/// </summary>
		/// <param name="Axis1">First axis in the plane of movement.</param>
		/// <param name="Axis1Endpoint">Endpoint of axis 1 in the move.</param>
		/// <param name="Axis2">Second axis in the plane of movement.</param>
		/// <param name="Axis2Endpoint">Endpoint of axis 2 in the move.</param>
		/// <param name="Axis1Center">Center for axis 1 relative to move's start position.</param>
		/// <param name="Axis2Center">Center for axis 2 relative to move's start position.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void CCWCenter(string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
		{
			string Axis1_str = Axis1;
			string Axis2_str = Axis2;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("CCW ");
			cmd.Append(ToString(Axis1_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis1Endpoint));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2_str));
			cmd.Append(" ");
			cmd.Append(ToString(Axis2Endpoint));
			cmd.Append(" ");
			cmd.Append("I ");
			cmd.Append(ToString(Axis1Center));
			cmd.Append(" ");
			cmd.Append("J ");
			cmd.Append(ToString(Axis2Center));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region Disable
		/// <summary>
		/// Disables the given axis entities.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		public void Disable(int[] axisIndexes)
		{
			// The enumerator is built from the caller's indexes and the argument name is kept for
			// error reporting.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("DISABLE ");
			// An empty selection throws before any text is sent, so the controller never gets a
			// bare "DISABLE ".
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				// Each name is followed by a space, so the text ends with a trailing space. With X
				// and Y it is "DISABLE X Y ".
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Disables the given axis.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		public void Disable(int axisIndex)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("DISABLE ");
			// The single-axis form demands exactly one selected axis. The exception names
			// "AxisMask" rather than the real parameter.
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Disables the given axis entities.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		public void Disable(string[] axisNames)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("DISABLE ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Disables the given axis.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		public void Disable(string axisName)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("DISABLE ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Disables the given axis entities.
		/// </summary>
		/// <param name="axisMask">Selected axes.</param>
		public void Disable(AxisMask axisMask)
		{
			// An empty mask is rejected by the count check below rather than sent as an empty
			// command.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("DISABLE ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region Enable
		/// <summary>
		/// Enables the given axis entities.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		public void Enable(int[] axisIndexes)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			// Same layout and checks as DISABLE, with the ENABLE keyword.
			cmd.Append("ENABLE ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Enables the given axis.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		public void Enable(int axisIndex)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("ENABLE ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Enables the given axis entities.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		public void Enable(string[] axisNames)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("ENABLE ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Enables the given axis.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		public void Enable(string axisName)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("ENABLE ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Enables the given axis entities.
		/// </summary>
		/// <param name="axisMask">Selected axes.</param>
		public void Enable(AxisMask axisMask)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("ENABLE ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region FaultAck
		/// <summary>
		/// Acknowledges the specified hardware axis fault states.
		/// </summary>
		/// <param name="axisIndexes">Acknowledges faults for these axes.</param>
		public void FaultAck(int[] axisIndexes)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			// Same layout and checks as DISABLE, with the FAULTACK keyword.
			cmd.Append("FAULTACK ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Acknowledges the specified hardware axis fault state.
		/// </summary>
		/// <param name="axisIndex">Acknowledges fault for this axis.</param>
		public void FaultAck(int axisIndex)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("FAULTACK ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Acknowledges the specified hardware axis fault states.
		/// </summary>
		/// <param name="axisNames">Acknowledges faults for these axes.</param>
		public void FaultAck(string[] axisNames)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("FAULTACK ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Acknowledges the specified hardware axis fault state.
		/// </summary>
		/// <param name="axisName">Acknowledges fault for this axis.</param>
		public void FaultAck(string axisName)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("FAULTACK ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Acknowledges the specified hardware axis fault states.
		/// </summary>
		/// <param name="axisMask">Acknowledges faults for these axes.</param>
		public void FaultAck(AxisMask axisMask)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("FAULTACK ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region SlaveOffset
		/// <summary>
		/// Sets the position offset for a slave axis.<br />
		/// </summary>
		/// <param name="SlaveAxis">Selected slave axis.</param>
		/// <param name="OffsetUnits">Slave axis position offset in current axis units.</param>
		public void SlaveOffset(int SlaveAxis, double OffsetUnits)
		{
			// The slave axis is written by name and is followed by the offset. For axis Z and
			// offset 0.5 the text is "SLAVEOFFSET Z 0.5".
			string axisString = this.Controller.Information.Axes[SlaveAxis].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SLAVEOFFSET ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(OffsetUnits));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sets the position offset for a slave axis.<br />
		/// </summary>
		/// <param name="SlaveAxis">Selected slave axis.</param>
		/// <param name="OffsetUnits">Slave axis position offset in current axis units.</param>
		public void SlaveOffset(string SlaveAxis, double OffsetUnits)
		{
			string axisString = SlaveAxis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SLAVEOFFSET ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(OffsetUnits));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region FreeRun
		/// <summary>
		/// Moves the axis at the specified velocity.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		/// <param name="Velocity">Move velocity in current velocity units.</param>
		public void FreeRun(int Axis, double Velocity)
		{
			// Text is "FREERUN <axis> <velocity>". For axis X at velocity 10 it is "FREERUN X 10".
			string axisString = this.Controller.Information.Axes[Axis].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("FREERUN ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Velocity));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Moves the axis at the specified velocity.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		/// <param name="Velocity">Move velocity in current velocity units.</param>
		public void FreeRun(string Axis, double Velocity)
		{
			string axisString = Axis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("FREERUN ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Velocity));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region FreeRunStop
		/// <summary>
		/// Stops a  <see cref="MotionCommands.FreeRun(int, double)"/> move on the axis.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		public void FreeRunStop(int Axis)
		{
			string axisString = this.Controller.Information.Axes[Axis].Name;
			StringBuilder cmd = new StringBuilder();
			// Same keyword as FreeRun, but with the literal STOP in place of a velocity. For axis
			// X it is "FREERUN X STOP".
			cmd.Append("FREERUN ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append("STOP");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Stops a  <see cref="MotionCommands.FreeRun(string, double)"/> move on the axis.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		public void FreeRunStop(string Axis)
		{
			string axisString = Axis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("FREERUN ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append("STOP");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region Home
		/// <summary>
		/// Starts a home move for selected axis entities.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		public void Home(int[] axisIndexes)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			// Same layout and checks as DISABLE, with the HOME keyword.
			cmd.Append("HOME ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a home move for selected axis.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		public void Home(int axisIndex)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a home move for selected axis entities.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		public void Home(string[] axisNames)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a home move for selected axis.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		public void Home(string axisName)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a home move for selected axis entities.
		/// </summary>
		/// <param name="axisMask">Selected axes.</param>
		public void Home(AxisMask axisMask)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region HomeConditional
		/// <summary>
		/// Starts a conditional home move for selected axis entities.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		public void HomeConditional(int[] axisIndexes)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			// The loop already ends with a space, so the text holds two spaces before the keyword.
			// With X and Y the text is "HOME X Y  CONDITIONAL".
			cmd.Append(" CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a conditional home move for selected axis.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		public void HomeConditional(int axisIndex)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			// With one axis X the text is "HOME X CONDITIONAL"; the only thing that sets this
			// apart from a plain home is the trailing keyword.
			cmd.Append(" CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a conditional home move for selected axis entities.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		public void HomeConditional(string[] axisNames)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			cmd.Append(" CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a conditional home move for selected axis.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		public void HomeConditional(string axisName)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a conditional home move for selected axis entities.
		/// </summary>
		/// <param name="axisMask">Selected axes.</param>
		public void HomeConditional(AxisMask axisMask)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("HOME ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
			}
			cmd.Append(" CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region Linear
		/// <summary>
		/// Commands a linearly interpolated move on the given axes.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Linear(int[] axisIndexes, double[] Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// Distances are paired with axes by position in the order the enumerator yields them,
			// so the array must have exactly one entry per selected axis. A size mismatch throws
			// before anything is sent.
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			// Each axis name is followed by its own distance. For X and Y with distances 1.5 and
			// -2 the text is "LINEAR X 1.5 Y -2 ".
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axis.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Linear(int axisIndex, double Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axes.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Linear(string[] axisNames, double[] Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axis.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Linear(string axisName, double Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axes.
		/// </summary>
		/// <param name="axisMask">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Linear(AxisMask axisMask, double[] Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axis.
		/// </summary>
		/// <param name="axisMask">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Linear(AxisMask axisMask, double Distance)
		{
			// A mask form that takes a single distance; the mask must select exactly one axis,
			// otherwise it throws and nothing is sent.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axes at the specified coordinated speed.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void Linear(int[] axisIndexes, double[] Distance, double CoordinatedSpeed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			// The loop already ends with a space, so this yields two spaces before "F". For X with
			// distance 1 and speed 10 the text is "LINEAR X 1  F 10".
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axis at the specified coordinated speed.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void Linear(int axisIndex, double Distance, double CoordinatedSpeed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axes at the specified coordinated speed.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void Linear(string[] axisNames, double[] Distance, double CoordinatedSpeed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axis at the specified coordinated speed.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void Linear(string axisName, double Distance, double CoordinatedSpeed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axes at the specified coordinated speed.
		/// </summary>
		/// <param name="axisMask">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void Linear(AxisMask axisMask, double[] Distance, double CoordinatedSpeed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a linearly interpolated move on the given axis at the specified coordinated speed.
		/// </summary>
		/// <param name="axisMask">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="CoordinatedSpeed">Coordinate speed.</param>
		public void Linear(AxisMask axisMask, double Distance, double CoordinatedSpeed)
		{
			// The mask must select exactly one axis to pair with the single distance; otherwise it
			// throws and nothing is sent.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("LINEAR ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			cmd.Append("F ");
			cmd.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region MoveInc
		/// <summary>
		/// Starts a move with a defined distance and velocity on any type of axis.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis units.</param>
		public void MoveInc(int Axis, double Distance, double Speed)
		{
			string axisString = this.Controller.Information.Axes[Axis].Name;
			StringBuilder cmd = new StringBuilder();
			// Arguments are positional: axis, then distance, then speed. For axis X, distance 5
			// and speed 2 the text is "MOVEINC X 5 2".
			cmd.Append("MOVEINC ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			cmd.Append(ToString(Speed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a move with a defined distance and velocity on any type of axis.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis units.</param>
		public void MoveInc(string Axis, double Distance, double Speed)
		{
			string axisString = Axis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("MOVEINC ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			cmd.Append(ToString(Speed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region MoveAbs
		/// <summary>
		/// Starts a move to an absolute position with a defined velocity on any type of axis.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		/// <param name="Position">Absolute position for move destination.</param>
		/// <param name="Speed">Move speed in current axis units.</param>
		public void MoveAbs(int Axis, double Position, double Speed)
		{
			string axisString = this.Controller.Information.Axes[Axis].Name;
			StringBuilder cmd = new StringBuilder();
			// Arguments are positional: axis, then absolute position, then speed. For axis X,
			// position 5 and speed 2 it is "MOVEABS X 5 2".
			cmd.Append("MOVEABS ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Position));
			cmd.Append(" ");
			cmd.Append(ToString(Speed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Starts a move to an absolute position with a defined velocity on any type of axis.
		/// </summary>
		/// <param name="Axis">Axis used in the command.</param>
		/// <param name="Position">Absolute position for move destination.</param>
		/// <param name="Speed">Move speed in current axis units.</param>
		public void MoveAbs(string Axis, double Position, double Speed)
		{
			string axisString = Axis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("MOVEABS ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Position));
			cmd.Append(" ");
			cmd.Append(ToString(Speed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region Rapid
		/// <summary>
		/// Commands a rapid move on the given axes.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Rapid(int[] axisIndexes, double[] Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			// Without a speed, each axis is followed only by its distance, e.g. "RAPID X 1 Y 2 ".
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axis.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Rapid(int axisIndex, double Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axes.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Rapid(string[] axisNames, double[] Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axis.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Rapid(string axisName, double Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axes.
		/// </summary>
		/// <param name="axisMask">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Rapid(AxisMask axisMask, double[] Distance)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axis.
		/// </summary>
		/// <param name="axisMask">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		public void Rapid(AxisMask axisMask, double Distance)
		{
			// The mask must select exactly one axis to pair with the single distance.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axes with a specified move speed.
		/// </summary>
		/// <param name="axisIndexes">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis velocity units.</param>
		public void Rapid(int[] axisIndexes, double[] Distance, double[] Speed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			cmd.Append(" ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// The speed array must pair one-for-one with the selected axes, in the same order as
			// the distances, or the call throws before anything is sent.
			if (Speed.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Speed", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			// Speeds are written as the axis name followed directly by "F" and the value with no
			// space, after all axis distances. With axes X and Y, distances 1 and 2 and speeds 10
			// and 20, the text is "RAPID X 1 Y 2  XF10 YF20 ".
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append("F");
				cmd.Append(ToString(Speed[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axis with a specified move speed.
		/// </summary>
		/// <param name="axisIndex">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis velocity units.</param>
		public void Rapid(int axisIndex, double Distance, double Speed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			// This repeats the exactly-one check from above; the enumerator is unchanged, so it
			// never throws here.
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			// The axis name is written a second time, joined to "F", to carry this axis's own
			// speed. For axis X, distance 5 and speed 10 the text is "RAPID X 5 XF10".
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append("F");
			cmd.Append(ToString(Speed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axes with a specified move speed.
		/// </summary>
		/// <param name="axisNames">Selected axes.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis velocity units.</param>
		public void Rapid(string[] axisNames, double[] Distance, double[] Speed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			cmd.Append(" ");
			// This repeats the selection check made before the distance loop and never throws
			// here.
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// Speeds must match the selected axes one-for-one, in the same order as the distances.
			if (Speed.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Speed", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append("F");
				cmd.Append(ToString(Speed[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axis with a specified move speed.
		/// </summary>
		/// <param name="axisName">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis velocity units.</param>
		public void Rapid(string axisName, double Distance, double Speed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			// This repeats the exactly-one check and never throws here.
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append("F");
			cmd.Append(ToString(Speed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axes with a specified move speed.
		/// </summary>
		/// <param name="axisMask">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis velocity units.</param>
		public void Rapid(AxisMask axisMask, double[] Distance, double[] Speed)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append(" ");
				cmd.Append(ToString(Distance[i]));
				cmd.Append(" ");
			}
			cmd.Append(" ");
			// This repeats the selection check made before the distance loop and never throws
			// here.
			if (axisEnumerator.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// Speeds must match the selected axes one-for-one, in the same order as the distances.
			if (Speed.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Speed", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnumerator.Count; i++)
			{
				cmd.Append(this.Controller.Information.Axes[axisEnumerator[i]].Name);
				cmd.Append("F");
				cmd.Append(ToString(Speed[i]));
				cmd.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Commands a rapid move on the given axis with a specified move speed.
		/// </summary>
		/// <param name="axisMask">Selected axis.</param>
		/// <param name="Distance">Move distance in current axis units.</param>
		/// <param name="Speed">Move speed in current axis velocity units.</param>
		public void Rapid(AxisMask axisMask, double Distance, double Speed)
		{
			// The mask must select exactly one axis, since one distance and one speed are paired
			// with it.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			StringBuilder cmd = new StringBuilder();
			cmd.Append("RAPID ");
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append(" ");
			cmd.Append(ToString(Distance));
			cmd.Append(" ");
			// This repeats the exactly-one check and never throws here.
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			cmd.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			cmd.Append("F");
			cmd.Append(ToString(Speed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region AutoFocus
		/// <summary>
		/// Engages/disengages autofocus for an axis.  Must be a valid axis that has been configured to support automatic focusing.
		/// </summary>
		/// <param name="Axis">Selected axis.</param>
		/// <param name="OnOff">State of the autofocus state.</param>
		public void AutoFocus(int Axis, OnOff OnOff)
		{
			string axisString = this.Controller.Information.Axes[Axis].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("AUTOFOCUS ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			// The enum is passed as an object so the object overload of ToString formats it,
			// rather than its numeric value.
			cmd.Append(ToString((object)OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Engages/disengages autofocus for an axis.  Must be a valid axis that has been configured to support automatic focusing.
		/// </summary>
		/// <param name="Axis">Selected axis.</param>
		/// <param name="OnOff">State of the autofocus state.</param>
		public void AutoFocus(string Axis, OnOff OnOff)
		{
			string axisString = Axis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("AUTOFOCUS ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString((object)OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion

		#region SafeZone
		/// <summary>
		/// Enables/disables a safe zone condition.
		/// </summary>
		/// <param name="Zone">Selected safe zone.</param>
		/// <param name="OnOff">Sets the safe zone condition to true/false.</param>
		public void SafeZone(int Zone, OnOff OnOff)
		{
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SAFEZONE ");
			cmd.Append(ToString(Zone));
			cmd.Append(" ");
			// Passed as an object for the same enum formatting as AutoFocus. The zone number is
			// written as given.
			cmd.Append(ToString((object)OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sets the type of safe zone.
		/// </summary>
		/// <param name="Zone">Selected safe zone.</param>
		/// <param name="Type">Sets the state of the safe zone to equal or least of the specified axes.</param>
		public void SafeZoneType(int Zone, SafeZoneType Type)
		{
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SAFEZONE ");
			cmd.Append(ToString(Zone));
			cmd.Append(" ");
			cmd.Append("TYPE ");
			// The type goes through EnumToBase before formatting, unlike OnOff, so its converted
			// value is what gets sent.
			cmd.Append(ToString(EnumToBase(Type)));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sets up a safe zone window.
		/// </summary>
		/// <param name="Zone">Selected safe zone.</param>
		/// <param name="Axis">Selected axis.</param>
		/// <param name="Low">Sets the low value for the safe zone.</param>
		/// <param name="High">Sets the high value for the safe zone.</param>
		public void SafeZoneSet(int Zone, int Axis, double Low, double High)
		{
			string axisString = this.Controller.Information.Axes[Axis].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SAFEZONE ");
			cmd.Append(ToString(Zone));
			cmd.Append(" ");
			cmd.Append("SET ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Low));
			// Low and high are separated by a comma and a space. For zone 1, axis X, low -5 and
			// high 5 the text is "SAFEZONE 1 SET X -5, 5".
			cmd.Append(", ");
			cmd.Append(ToString(High));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sets up a safe zone window.
		/// </summary>
		/// <param name="Zone">Selected safe zone.</param>
		/// <param name="Axis">Selected axis.</param>
		/// <param name="Low">Sets the low value for the safe zone.</param>
		/// <param name="High">Sets the high value for the safe zone.</param>
		public void SafeZoneSet(int Zone, string Axis, double Low, double High)
		{
			string axisString = Axis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SAFEZONE ");
			cmd.Append(ToString(Zone));
			cmd.Append(" ");
			cmd.Append("SET ");
			cmd.Append(ToString(axisString));
			cmd.Append(" ");
			cmd.Append(ToString(Low));
			cmd.Append(", ");
			cmd.Append(ToString(High));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Clears the safe zone window.
		/// </summary>
		/// <param name="Zone">Selected safe zone.</param>
		public void SafeZoneClear(int Zone)
		{
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SAFEZONE ");
			cmd.Append(ToString(Zone));
			cmd.Append(" ");
			// With no axis the text ends after CLEAR and its trailing space, e.g. "SAFEZONE 1
			// CLEAR ".
			cmd.Append("CLEAR ");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Clears the safe zone window.
		/// </summary>
		/// <param name="Zone">Selected safe zone.</param>
		/// <param name="Axis">Selected axis.</param>
		public void SafeZoneClear(int Zone, int Axis)
		{
			string axisString = this.Controller.Information.Axes[Axis].Name;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SAFEZONE ");
			cmd.Append(ToString(Zone));
			cmd.Append(" ");
			cmd.Append("CLEAR ");
			// The axis name follows CLEAR directly, e.g. "SAFEZONE 1 CLEAR X".
			cmd.Append(ToString(axisString));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Clears the safe zone window.
		/// </summary>
		/// <param name="Zone">Selected safe zone.</param>
		/// <param name="Axis">Selected axis.</param>
		public void SafeZoneClear(int Zone, string Axis)
		{
			string axisString = Axis;
			StringBuilder cmd = new StringBuilder();
			cmd.Append("SAFEZONE ");
			cmd.Append(ToString(Zone));
			cmd.Append(" ");
			cmd.Append("CLEAR ");
			cmd.Append(ToString(axisString));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		#endregion
		#endregion
	}
}
