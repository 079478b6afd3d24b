/*
 * Each public method sends one fixed "FIBER ..." command through
 * Controller.Commands.ExecuteInternal on the category's TaskNumber. The methods take no axis
 * arguments; any axis selection is left to the command text itself. The three Centroid commands
 * each have a variant that appends one formatted Double after the keyword. The FastAlign,
 * GeoCenter, HillClimb and spiral methods send constant text.
 */
using System;

namespace Garvaren.A3200.Commands
{
	// Position based drop down tree: Syntax/Commands/Motion - Fiber
	public class MotionFiberCommands : CommandCategory
	{
		/// <summary>
		/// The internal constructor passes the controller, task number and axis enumerator to
		/// CommandCategory.
		/// </summary>
		internal MotionFiberCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{}
				
		/// <summary>
		/// This sends the keyword with its trailing space and nothing after it, so the text is
		/// "FIBER CENTROID ".
		/// </summary>
		public void Centroid1D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER CENTROID " );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The number is appended directly after the trailing space of the keyword. For a value of
		/// 3, the text is "FIBER CENTROID " followed by 3 as formatted by ToString.
		/// </summary>
		public void Centroid1DControllerVariable (Double ControllerVariable)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER CENTROID " );
			sb.Append( ToString(ControllerVariable) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This uses the two-dimensional keyword with the same trailing space as the
		/// one-dimensional form.
		/// </summary>
		public void Centroid2D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER CENTROID2D " );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The controller-variable form appends one formatted Double after "FIBER CENTROID2D ".
		/// </summary>
		public void Centroid2DControllerVariable (Double ControllerVariable)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER CENTROID2D " );
			sb.Append( ToString(ControllerVariable) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This is the three-dimensional form, sent with a trailing space and no further argument.
		/// </summary>
		public void Centroid3D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER CENTROID3D " );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The formatted Double follows "FIBER CENTROID3D " directly.
		/// </summary>
		public void Centroid3DControllerVariable (Double ControllerVariable)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER CENTROID3D " );
			sb.Append( ToString(ControllerVariable) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The FastAlign variants send constant text with no trailing space. They differ only in
		/// the dimension suffix, from none for 2D up to "6D".
		/// </summary>
		public void FastAlign2D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER FASTALIGN" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void FastAlign3D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER FASTALIGN3D" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void FastAlign4D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER FASTALIGN4D" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void FastAlign5D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER FASTALIGN5D" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void FastAlign6D ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER FASTALIGN6D" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This sends the constant text "FIBER GEOCENTER".
		/// </summary>
		public void GeoCenter ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER GEOCENTER" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This sends the constant text "FIBER HILLCLIMB".
		/// </summary>
		public void HillClimb ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER HILLCLIMB" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// SpiralRough and SpiralFine differ only in the keyword after "FIBER ", which is "SPROUGH"
		/// or "SPFINE".
		/// </summary>
		public void SpiralRough ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER SPROUGH" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void SpiralFine ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FIBER SPFINE" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
	}
}
