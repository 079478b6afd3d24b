using System;
using System.Text;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Status;
using Garvaren.A3200.Information;

namespace Garvaren.A3200.LabVIEW.Commands
{
	/// <summary>
	/// The advanced motion command category. Contains motion commands that are used
	/// infrequently and require more specialization.
	/// </summary>
	public class MotionAdvancedCommands : CommandCategory
	{
		#region Initialization
		///////////////////////////////////////////////////////////////////////////////
		// Initialization
		///////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Creates a new instance of the MotionAdvancedCommands class.
		/// </summary>
		///
		/// <param name="controller">The controller that owns this command category.</param>
		/// <param name="taskNumber">The task number for the commands within this command category.</param>
		/// <param name="axisEnumerator">An enumerator that contains a list of all the axes.</param>
		internal MotionAdvancedCommands(Controller controller, int taskNumber, A3200.Commands.AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
		}
		#endregion
		#region Commands
		///////////////////////////////////////////////////////////////////////////////
		// Commands
		///////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Performs a control loop reset requiring an index pulse.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisIndexes">An array containing the specific axes to use.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsync(bool executeInBgThread, int[] axisIndexes)
		{
			// The enumerator resolves the indexes into axes; the count check below runs
			// afterwards, so an empty or all-invalid selection is rejected before any command text
			// is sent.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			// Without this check an empty selection would send a bare "HOMEASYNC " with no axis,
			// so at least one axis is required.
			if (axisEnumerator.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// Each axis name is followed by a space, so two axes named X and Y give "HOMEASYNC X Y
			// " with a trailing space.
			for (int _i = 0; _i < axisEnumerator.Count; _i++)
			{
				// The enumerator yields axis indexes, which are turned back into the names the
				// command text uses.
				_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[_i]].Name);
				_command_string_builder.Append(" ");
			}

			// The command text is complete before this point, so both branches send exactly the
			// same string.
			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                // In the background branch this method returns without waiting for the command to
                // finish, so the caller cannot assume homing has started or ended when it returns.
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        // The delegate captures the builder and converts it to text only when it
				        // runs; the builder is not changed after this point, so the text matches
				        // what was built above.
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs a control loop reset requiring an index pulse.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisIndex">Axis that we are working with.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsync(bool executeInBgThread, int axisIndex)
		{
			// The single index is wrapped in a one-element array so the same enumerator validation
			// as the array overload applies.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			// Exactly one axis must result; the exception names "AxisMask" rather than this
			// method's parameter.
			if (axisEnumerator.Count != 1)
			{
				throw new ArgumentOutOfRangeException("AxisMask", A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			// Only one axis is appended, so unlike the array overloads no trailing space follows
			// the name, giving "HOMEASYNC X".
			_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs a control loop reset requiring an index pulse.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisNames">An array containing the specific axes to use.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsync(bool executeInBgThread, string[] axisNames)
		{
			// Axis names are resolved through the enumerator, so they are checked against the
			// controller's axes in the same way as indexes.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			// An empty names array is rejected here rather than sending a command with no axis.
			if (axisEnumerator.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int _i = 0; _i < axisEnumerator.Count; _i++)
			{
				_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[_i]].Name);
				_command_string_builder.Append(" ");
			}

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs a control loop reset requiring an index pulse.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisName">Axis that we are working with.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsync(bool executeInBgThread, string axisName)
		{
			// The single name is wrapped in a one-element array so the multi-axis enumerator can
			// validate it.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			// Exactly one axis must result, otherwise no command is sent.
			if (axisEnumerator.Count != 1)
			{
				throw new ArgumentOutOfRangeException("AxisMask", A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs a control loop reset requiring an index pulse.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisMask">The axis mask containing the axes to use.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsync(bool executeInBgThread, AxisMask axisMask)
		{
			// The mask may select any number of axes; the enumerator expands it into individual
			// axes in the order used below.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			// A mask with no bits set selects no axes and is rejected here.
			if (axisEnumerator.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int _i = 0; _i < axisEnumerator.Count; _i++)
			{
				_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[_i]].Name);
				_command_string_builder.Append(" ");
			}

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs the search of the home switch or an index mark, 
		/// depending on the parameter setup.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisIndexes">An array containing the specific axes to use.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsyncConditional(bool executeInBgThread, int[] axisIndexes)
		{
			// This builds the same HOMEASYNC text as the unconditional overload and differs only
			// in the suffix appended after the axis list.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			if (axisEnumerator.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int _i = 0; _i < axisEnumerator.Count; _i++)
			{
				_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[_i]].Name);
				_command_string_builder.Append(" ");
			}
			// The suffix is appended after the loop, so it follows the trailing space left by the
			// last axis name.
			_command_string_builder.Append(" CONDITIONAL");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs the search of the home switch or an index mark, 
		/// depending on the parameter setup.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisIndex">Axis that we are working with.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsyncConditional(bool executeInBgThread, int axisIndex)
		{
			// The single index goes through the same validation as the array overload before the
			// suffix is added.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			if (axisEnumerator.Count != 1)
			{
				throw new ArgumentOutOfRangeException("AxisMask", A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			// The conditional keyword must come after the axis name; placing it earlier would make
			// it part of the axis list.
			_command_string_builder.Append(" CONDITIONAL");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs the search of the home switch or an index mark, 
		/// depending on the parameter setup.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisNames">An array containing the specific axes to use.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsyncConditional(bool executeInBgThread, string[] axisNames)
		{
			// Names are validated by the enumerator before any text is built from them.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			if (axisEnumerator.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int _i = 0; _i < axisEnumerator.Count; _i++)
			{
				_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[_i]].Name);
				_command_string_builder.Append(" ");
			}
			// The suffix goes last, after every axis name.
			_command_string_builder.Append(" CONDITIONAL");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs the search of the home switch or an index mark, 
		/// depending on the parameter setup.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisName">Axis that we are working with.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsyncConditional(bool executeInBgThread, string axisName)
		{
			// The name is wrapped so that a single name gets the same validation as a list.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			if (axisEnumerator.Count != 1)
			{
				throw new ArgumentOutOfRangeException("AxisMask", A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			// The suffix follows the single name directly after one space, giving "HOMEASYNC X
			// CONDITIONAL".
			_command_string_builder.Append(" CONDITIONAL");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Performs the search of the home switch or an index mark, 
		/// depending on the parameter setup.<br />
		/// <br />
		/// I : Axis(int), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="axisMask">The axis mask containing the axes to use.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void HomeAsyncConditional(bool executeInBgThread, AxisMask axisMask)
		{
			// The mask is expanded before the suffix is added, so the keyword always follows the
			// full axis list.
			A3200.Commands.AxisSelectionEnumerator axisEnumerator = new A3200.Commands.AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			StringBuilder _command_string_builder = new StringBuilder();
			_command_string_builder.Append("HOMEASYNC ");

			if (axisEnumerator.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int _i = 0; _i < axisEnumerator.Count; _i++)
			{
				_command_string_builder.Append(this.Controller.Information.Axes[axisEnumerator[_i]].Name);
				_command_string_builder.Append(" ");
			}
			_command_string_builder.Append(" CONDITIONAL");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}

		}

		/// <summary>
		/// Moves away from the limit switch.<br />
		/// <br />
		/// I : Axis(str), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="Axis">The axis to start the motion command.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void MoveOutLim(bool executeInBgThread, int Axis)
		{
			// The index is turned into the axis name here; an index outside the controller's axis
			// list fails at this lookup, before any text is built.
			string _Axis = this.Controller.Information.Axes[Axis].Name;

            StringBuilder _command_string_builder = new StringBuilder();
		
			_command_string_builder.Append("MOVEOUTLIM ");
		
			// Only one axis is sent; this command takes no axis list.
			_command_string_builder.Append(this.ToString(_Axis));

			// Nothing is sent before this point, so a failed name lookup leaves the controller
			// untouched.
			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}

		/// <summary>
		/// Moves away from the limit switch.<br />
		/// <br />
		/// I : Axis(str), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="Axis">The axis to start the motion command.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void MoveOutLim(bool executeInBgThread, string Axis)
		{
			// The name is used as given; this method does not look it up in the controller's axis
			// list.
			string _Axis = Axis;

            StringBuilder _command_string_builder = new StringBuilder();
		
			_command_string_builder.Append("MOVEOUTLIM ");
		
			_command_string_builder.Append(this.ToString(_Axis));

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}

		/// <summary>
		/// Performs a move towards the clockwise limit.<br />
		/// <br />
		/// I : Axis(str), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="Axis">The axis to start the motion command.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void MoveToLimCW(bool executeInBgThread, int Axis)
		{
			// The index is resolved to the axis name before the command text is started.
			string _Axis = this.Controller.Information.Axes[Axis].Name;

            StringBuilder _command_string_builder = new StringBuilder();
		
			_command_string_builder.Append("MOVETOLIM ");
		
			_command_string_builder.Append(this.ToString(_Axis));
		
			// The direction keyword follows the axis name, giving "MOVETOLIM X CW".
			_command_string_builder.Append(" CW");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}

		/// <summary>
		/// Performs a move towards the clockwise limit.<br />
		/// <br />
		/// I : Axis(str), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="Axis">The axis to start the motion command.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void MoveToLimCW(bool executeInBgThread, string Axis)
		{
			// The name is passed through as given and is not checked in this method.
			string _Axis = Axis;

            StringBuilder _command_string_builder = new StringBuilder();
		
			_command_string_builder.Append("MOVETOLIM ");
		
			_command_string_builder.Append(this.ToString(_Axis));
		
			// CW and CCW share one command word and differ only in this suffix.
			_command_string_builder.Append(" CW");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}

		/// <summary>
		/// Performs a move towards the counterclockwise limit.<br />
		/// <br />
		/// I : Axis(str), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="Axis">The axis to start the motion command.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void MoveToLimCCW(bool executeInBgThread, int Axis)
		{
			// The index is resolved to the name here, so an invalid index fails before anything is
			// sent.
			string _Axis = this.Controller.Information.Axes[Axis].Name;

            StringBuilder _command_string_builder = new StringBuilder();
		
			_command_string_builder.Append("MOVETOLIM ");
		
			_command_string_builder.Append(this.ToString(_Axis));
		
			// This gives "MOVETOLIM X CCW"; only the suffix differs from the clockwise method.
			_command_string_builder.Append(" CCW");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}

		/// <summary>
		/// Performs a move towards the counterclockwise limit.<br />
		/// <br />
		/// I : Axis(str), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="Axis">The axis to start the motion command.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void MoveToLimCCW(bool executeInBgThread, string Axis)
		{
			// The name is used unchanged, with no lookup in the controller's axis list.
			string _Axis = Axis;

            StringBuilder _command_string_builder = new StringBuilder();
		
			_command_string_builder.Append("MOVETOLIM ");
		
			_command_string_builder.Append(this.ToString(_Axis));
		
			_command_string_builder.Append(" CCW");

			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}

		/// <summary>
		/// Performs coordinated motion jump sequences.<br />
		/// The two axes will move together toward (but not to) a position, defined by 
		/// the JumpPos, at an angle defined by the jumpSpeed.At that position, the axes 
		/// will jump immediately to the end position, defined by the EndPos, beginning 
		/// the move towards the EndPos at a speed defined by the coordinatedSpeed.<br />
		/// <br />
		/// I : Axis0(str), Axis1(str), Axis0JumpPos(float), Axis1JumpPos(float), Axis0EndPos(float), Axis1EndPos(float), coordinatedSpeed(float), Axis0JumpSpeed(float), Axis1JumpSpeed(float), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="FirstAxis">Axis 0 index.</param>
		/// <param name="SecondAxis">Axis 1 index.</param>
		/// <param name="FirstAxisJumpPos">Axis 0 target position prior to jump.</param>
		/// <param name="SecondAxisJumpPos">Axis 1 target position prior to jump.</param>
		/// <param name="FirstAxisEndPos">Axis 0 position after jump.</param>
		/// <param name="SecondAxisEndPos">Axis 1 position after jump.</param>
		/// <param name="CoordinatedSpeed">Commanded path speed after jump.</param>
		/// <param name="FirstAxisJumpSpeed">Axis 0 speed prior to the jump.</param>
		/// <param name="SecondAxisJumpSpeed">Axis 1 speed prior to the jump.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void Slice(bool executeInBgThread, int FirstAxis, int SecondAxis, double FirstAxisJumpPos, double SecondAxisJumpPos, double FirstAxisEndPos, double SecondAxisEndPos, double CoordinatedSpeed, double FirstAxisJumpSpeed, double SecondAxisJumpSpeed)
		{
			// Both indexes are resolved before the text is built, so an invalid second axis also
			// stops the command before it is sent.
			string _FirstAxis = this.Controller.Information.Axes[FirstAxis].Name;
			string _SecondAxis = this.Controller.Information.Axes[SecondAxis].Name;

            StringBuilder _command_string_builder = new StringBuilder();
		
			// The two axis names are separated by spaces and the seven numbers by ", ", matching
			// the order in the summary.
			_command_string_builder.Append("SLICE ");
		
			_command_string_builder.Append(this.ToString(_FirstAxis));
		
			_command_string_builder.Append(" ");

			_command_string_builder.Append(this.ToString(_SecondAxis));
		
			_command_string_builder.Append(" ");

			// The argument order is fixed: jump positions, end positions, coordinated speed, then
			// jump speeds. Swapping two doubles gives a command that is still well formed but
			// moves differently.
			_command_string_builder.Append(this.ToString(FirstAxisJumpPos));
		
			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(SecondAxisJumpPos));
		
			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(FirstAxisEndPos));
		
			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(SecondAxisEndPos));

			_command_string_builder.Append(", ");
		
			// The coordinated speed comes before the two per-axis jump speeds, even though the
			// method signature lists it among them.
			_command_string_builder.Append(this.ToString(CoordinatedSpeed));

			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(FirstAxisJumpSpeed));

			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(SecondAxisJumpSpeed));

			// With X, Y and the values 1 to 7 the text reads "SLICE X Y 1, 2, 3, 4, 5, 6, 7",
			// subject to how ToString formats the numbers.
			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}

		/// <summary>
		/// Performs coordinated motion jump sequences.<br />
		/// The two axes will move together toward (but not to) a position, defined by 
		/// the JumpPos, at an angle defined by the jumpSpeed.At that position, the axes 
		/// will jump immediately to the end position, defined by the EndPos, beginning 
		/// the move towards the EndPos at a speed defined by the coordinatedSpeed.<br />
		/// <br />
		/// I : Axis0(str), Axis1(str), Axis0JumpPos(float), Axis1JumpPos(float), Axis0EndPos(float), Axis1EndPos(float), coordinatedSpeed(float), Axis0JumpSpeed(float), Axis1JumpSpeed(float), <br />
		/// <br />
		/// </summary>
		///
		/// <param name="executeInBgThread">Set to <c>true</c> to execute the command in a background thread.</param>
		/// <param name="FirstAxis">Axis 0 name.</param>
		/// <param name="SecondAxis">Axis 1 name.</param>
		/// <param name="FirstAxisJumpPos">Axis 0 target position prior to jump.</param>
		/// <param name="SecondAxisJumpPos">Axis 1 target position prior to jump.</param>
		/// <param name="FirstAxisEndPos">Axis 0 position after jump.</param>
		/// <param name="SecondAxisEndPos">Axis 1 position after jump.</param>
		/// <param name="CoordinatedSpeed">Commanded path speed after jump.</param>
		/// <param name="FirstAxisJumpSpeed">Axis 0 speed prior to the jump.</param>
		/// <param name="SecondAxisJumpSpeed">Axis 1 speed prior to the jump.</param>
		///
		/// <exception cref="ArgumentException">Thrown when an input parameter is outside of valid limits.</exception>
		public void Slice(bool executeInBgThread, string FirstAxis, string SecondAxis, double FirstAxisJumpPos, double SecondAxisJumpPos, double FirstAxisEndPos, double SecondAxisEndPos, double CoordinatedSpeed, double FirstAxisJumpSpeed, double SecondAxisJumpSpeed)
		{
			// The axis names are used as given; this overload does no lookup, so nothing here
			// checks that the names exist.
			string _FirstAxis = FirstAxis;
			string _SecondAxis = SecondAxis;

            StringBuilder _command_string_builder = new StringBuilder();
		
			// The text layout must match the index overload, because both send the same command
			// word.
			_command_string_builder.Append("SLICE ");
		
			_command_string_builder.Append(this.ToString(_FirstAxis));
		
			_command_string_builder.Append(" ");

			_command_string_builder.Append(this.ToString(_SecondAxis));
		
			_command_string_builder.Append(" ");

			// The seven numeric arguments keep the same order as in the index overload.
			_command_string_builder.Append(this.ToString(FirstAxisJumpPos));
		
			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(SecondAxisJumpPos));
		
			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(FirstAxisEndPos));
		
			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(SecondAxisEndPos));

			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(CoordinatedSpeed));

			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(FirstAxisJumpSpeed));

			_command_string_builder.Append(", ");
		
			_command_string_builder.Append(this.ToString(SecondAxisJumpSpeed));

			// In the background branch the call returns at once, so the two-axis move may still be
			// running after this method returns.
			if(!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
			}
			else
			{
                InternalUtilities.ExecuteAsynch(delegate()
                    {
				        this.Controller.Commands.ExecuteInternal(this.TaskNumber, _command_string_builder.ToString());
                    });
			}
		}
		#endregion
    }
}
