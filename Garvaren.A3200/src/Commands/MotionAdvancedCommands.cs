/*
 * Each public method builds one motion command line and passes it, with the category's TaskNumber,
 * to Controller.Commands.ExecuteInternal. Nothing is returned. HomeAsync and HomeAsyncConditional
 * accept axes as an index array, a single index, a name array, a single name or an AxisMask. All
 * of these go through AxisSelectionEnumerator, and a count check runs before the text is executed.
 * The limit moves and Slice take an axis index or a name directly. Index overloads resolve the
 * name through Controller.Information.Axes, while name overloads insert the string unchanged. Both
 * conditional and unconditional homing start with the same "HOMEASYNC " keyword; the conditional
 * variants differ only in an appended suffix.
 */
using System;

namespace Garvaren.A3200.Commands
{
	// Position based drop down tree: Syntax/Commands/Motion - Advanced
	public class MotionAdvancedCommands : CommandCategory
	{
		/// <summary>
		/// The internal constructor forwards its arguments to CommandCategory and adds no state of
		/// its own.
		/// </summary>
		internal MotionAdvancedCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{}
				
		/// <summary>
		/// The indexes are validated through AxisSelectionEnumerator, then each yielded index is
		/// mapped back to its axis name. This is because the command text uses names only.
		/// </summary>
		public void HomeAsync (int[] axisIndexes)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			// If no axis is selected, the method throws before any text is executed. The argument
			// name reported is the one given to the enumerator, "axisIndexes".
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// Every name gets a trailing space. For axes X and Y the final text is "HOMEASYNC X Y
			// " with a space at the end.
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The single index is wrapped into a one-element array so that the same enumerator logic
		/// applies. The name is then appended with no trailing space, giving, for axis X,
		/// "HOMEASYNC X".
		/// </summary>
		public void HomeAsync (int axisIndex)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			// Exactly one axis must result. This exception names "AxisMask" whatever the caller
			// actually passed.
			if (axisEnumeratorTemp.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[0]].Name) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name-array form behaves like the index-array form. An empty selection throws with
		/// "axisNames".
		/// </summary>
		public void HomeAsync (string[] axisNames)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The single-name form must resolve to exactly one axis. The name appended is read back
		/// from Controller.Information.Axes, not copied from the argument.
		/// </summary>
		public void HomeAsync (string axisName)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[0]].Name) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The mask is expanded by the enumerator into axis indexes, which are then turned into
		/// names as in the array overloads.
		/// </summary>
		public void HomeAsync (AxisMask axisMask)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This builds the same text as HomeAsync for the selected axes and then appends a suffix.
		/// The keyword itself is still "HOMEASYNC ".
		/// </summary>
		public void HomeAsyncConditional (int[] axisIndexes)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			// The suffix starts with its own space, which follows the loop's trailing space. For
			// axes X and Y the text is "HOMEASYNC X Y  CONDITIONAL", with two spaces before the
			// suffix.
			sb.Append( " CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The single-axis form enforces a count of exactly one, in the same way as HomeAsync(int).
		/// </summary>
		public void HomeAsyncConditional (int axisIndex)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[0]].Name) );
			// No space follows the single name, so for axis X the text is "HOMEASYNC X
			// CONDITIONAL".
			sb.Append( " CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The names are resolved through the enumerator. An empty selection throws with
		/// "axisNames" before the suffix is added.
		/// </summary>
		public void HomeAsyncConditional (string[] axisNames)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			sb.Append( " CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void HomeAsyncConditional (string axisName)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[0]].Name) );
			sb.Append( " CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The mask form behaves like the conditional array overloads, including the doubled space
		/// before " CONDITIONAL".
		/// </summary>
		public void HomeAsyncConditional (AxisMask axisMask)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "HOMEASYNC " );
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			sb.Append( " CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The index is used only to find the axis name, so the text becomes "MOVEOUTLIM " followed
		/// by that name.
		/// </summary>
		public void MoveOutLim (Int32 Axis)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "MOVEOUTLIM " );
			sb.Append( ToString(Axisreal) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name overload sends "MOVEOUTLIM " followed by the caller's string unchanged.
		/// </summary>
		public void MoveOutLim (String Axis)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "MOVEOUTLIM " );
			sb.Append( ToString(Axisreal) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The direction is fixed by the method rather than passed as a parameter. For axis X the
		/// text is "MOVETOLIM X CW".
		/// </summary>
		public void MoveToLimCW (Int32 Axis)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "MOVETOLIM " );
			sb.Append( ToString(Axisreal) );
			sb.Append( " " );
			sb.Append( "CW" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This is the name-based CW move, with the string inserted without lookup.
		/// </summary>
		public void MoveToLimCW (String Axis)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "MOVETOLIM " );
			sb.Append( ToString(Axisreal) );
			sb.Append( " " );
			sb.Append( "CW" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This mirrors MoveToLimCW, differing only in the "CCW" direction word. For axis X the
		/// text is "MOVETOLIM X CCW".
		/// </summary>
		public void MoveToLimCCW (Int32 Axis)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "MOVETOLIM " );
			sb.Append( ToString(Axisreal) );
			sb.Append( " " );
			sb.Append( "CCW" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void MoveToLimCCW (String Axis)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "MOVETOLIM " );
			sb.Append( ToString(Axisreal) );
			sb.Append( " " );
			sb.Append( "CCW" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// Both indexes are resolved to names first. The names are separated by a space, and the
		/// seven numbers are separated by ", " in parameter order: both jump positions, both end
		/// positions, the coordinated speed, then both jump speeds. For axes X and Y the text is
		/// "SLICE X Y " followed by those seven formatted values.
		/// </summary>
		public void Slice (Int32 FirstAxis, Int32 SecondAxis, Double FirstAxisJumpPos, Double SecondAxisJumpPos, Double FirstAxisEndPos, Double SecondAxisEndPos, Double CoordinatedSpeed, Double FirstAxisJumpSpeed, Double SecondAxisJumpSpeed)
		{
			// Both lookups happen before the text is built. An index that
			// Controller.Information.Axes does not accept stops the method before anything is
			// executed.
			string FirstAxisReal = (this.Controller.Information.Axes[FirstAxis].Name);
			string SecondAxisReal = (this.Controller.Information.Axes[SecondAxis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "SLICE " );
			sb.Append( ToString(FirstAxisReal) );
			sb.Append( " " );
			sb.Append( ToString(SecondAxisReal) );
			sb.Append( " " );
			sb.Append( ToString(FirstAxisJumpPos) );
			sb.Append( ", " );
			sb.Append( ToString(SecondAxisJumpPos) );
			sb.Append( ", " );
			sb.Append( ToString(FirstAxisEndPos) );
			sb.Append( ", " );
			sb.Append( ToString(SecondAxisEndPos) );
			sb.Append( ", " );
			sb.Append( ToString(CoordinatedSpeed) );
			sb.Append( ", " );
			sb.Append( ToString(FirstAxisJumpSpeed) );
			sb.Append( ", " );
			sb.Append( ToString(SecondAxisJumpSpeed) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name overload produces the same parameter order and separators as the index form,
		/// using the two strings exactly as given.
		/// </summary>
		public void Slice (String FirstAxis, String SecondAxis, Double FirstAxisJumpPos, Double SecondAxisJumpPos, Double FirstAxisEndPos, Double SecondAxisEndPos, Double CoordinatedSpeed, Double FirstAxisJumpSpeed, Double SecondAxisJumpSpeed)
		{
			string FirstAxisReal = FirstAxis;
			string SecondAxisReal = SecondAxis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "SLICE " );
			sb.Append( ToString(FirstAxisReal) );
			sb.Append( " " );
			sb.Append( ToString(SecondAxisReal) );
			sb.Append( " " );
			sb.Append( ToString(FirstAxisJumpPos) );
			sb.Append( ", " );
			sb.Append( ToString(SecondAxisJumpPos) );
			sb.Append( ", " );
			sb.Append( ToString(FirstAxisEndPos) );
			sb.Append( ", " );
			sb.Append( ToString(SecondAxisEndPos) );
			sb.Append( ", " );
			sb.Append( ToString(CoordinatedSpeed) );
			sb.Append( ", " );
			sb.Append( ToString(FirstAxisJumpSpeed) );
			sb.Append( ", " );
			sb.Append( ToString(SecondAxisJumpSpeed) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
	}
}
