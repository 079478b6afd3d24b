/*
 * Each of the four methods sends a single fixed keyword through
 * Controller.Commands.ExecuteInternal on the category's TaskNumber. None of them takes arguments
 * or returns a value.
 */
namespace Garvaren.A3200.Commands
{
	// Position based drop down tree: Syntax/Commands/Units
	public class UnitsCommands : CommandCategory
	{
		/// <summary>
		/// The internal constructor forwards everything to CommandCategory and adds nothing.
		/// </summary>
		internal UnitsCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{}
				
		public void Primary ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "PRIMARY" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void Secondary ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "SECONDARY" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// Minutes and Seconds, like Primary and Secondary, each send one constant keyword with no
		/// axis or value attached.
		/// </summary>
		public void Minutes ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "MINUTES" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		public void Seconds ()
		{
			AxisSelectionEnumerator axisEnumeratorTemp = this.AxisEnumerator;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "SECONDS" );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
	}
}
