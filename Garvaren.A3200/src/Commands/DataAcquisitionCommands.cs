/*
 * Builds data-acquisition and array-read commands as text and sends each one to
 * Controller.Commands.ExecuteInternal with base.TaskNumber. Every public method comes as a pair.
 * The int overload takes the axis name from Controller.Information.Axes by index, and the string
 * overload uses the given name unchanged; otherwise the two append identical text. ArraySetup,
 * Input, Trigger and Off all start with DATAACQ and put the fixed literal 1 right after the axis
 * name, while ArrayRead and ArrayReadFast start with ARRAY. Nothing is stored between calls.
 */
namespace Garvaren.A3200.Commands
{
	using System.Text;

	public class DataAcquisitionCommands : CommandCategory
	{
		/// <summary>
		/// Internal, so only this assembly can create it. All three arguments are stored by
		/// CommandCategory; this class keeps no state of its own.
		/// </summary>
		internal DataAcquisitionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Produces DATAACQ &lt;axis&gt; 1 ARRAY &lt;start&gt;, &lt;count&gt;. For example,
		/// ArrayStart 0 and NumberOfElements 1000 are cast to 0.0f and 1000.0f before formatting.
		/// The cast is exact for magnitudes up to 16,777,216.
		/// </summary>
		public void ArraySetup( int Axis, int ArrayStart, int NumberOfElements )
		{
			string strAxis = this.Controller.Information.Axes[Axis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			// Here the start and count are separated by a comma, whereas ArrayRead separates its
			// numbers with single spaces.
			sb.Append( " 1 ARRAY " );
			sb.Append( this.ToString( (float)ArrayStart ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)NumberOfElements ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Name-based twin of the index overload above. It builds the same DATAACQ ... ARRAY text.
		/// </summary>
		public void ArraySetup( string Axis, int ArrayStart, int NumberOfElements )
		{
			string strAxis = Axis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " 1 ARRAY " );
			sb.Append( this.ToString( (float)ArrayStart ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)NumberOfElements ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Produces ARRAY &lt;axis&gt; READ &lt;variable&gt; &lt;start&gt; &lt;count&gt;, with
		/// single spaces and no commas. ControllerVariable is appended through ToString exactly
		/// where given, with no quotes added here.
		/// </summary>
		public void ArrayRead( int Axis, string ControllerVariable, int StartIndex, int NumberOfElements )
		{
			string strAxis = this.Controller.Information.Axes[Axis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "ARRAY " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " READ " );
			sb.Append( this.ToString( ControllerVariable ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)StartIndex ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)NumberOfElements ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Name-based twin of the index overload above. It builds the same ARRAY ... READ text.
		/// </summary>
		public void ArrayRead( string Axis, string ControllerVariable, int StartIndex, int NumberOfElements )
		{
			string strAxis = Axis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "ARRAY " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " READ " );
			sb.Append( this.ToString( ControllerVariable ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)StartIndex ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)NumberOfElements ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Builds the same text as ArrayRead and then appends FAST as the last word. That suffix is
		/// the only difference between the two methods.
		/// </summary>
		public void ArrayReadFast( int Axis, string ControllerVariable, int StartIndex, int NumberOfElements )
		{
			string strAxis = this.Controller.Information.Axes[Axis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "ARRAY " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " READ " );
			sb.Append( this.ToString( ControllerVariable ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)StartIndex ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)NumberOfElements ) );
			sb.Append( " FAST" );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Name-based twin of the index overload above. It also ends the text with FAST.
		/// </summary>
		public void ArrayReadFast( string Axis, string ControllerVariable, int StartIndex, int NumberOfElements )
		{
			string strAxis = Axis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "ARRAY " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " READ " );
			sb.Append( this.ToString( ControllerVariable ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)StartIndex ) );
			sb.Append( " " );
			sb.Append( this.ToString( (float)NumberOfElements ) );
			sb.Append( " FAST" );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Produces DATAACQ &lt;axis&gt; 1 INPUT &lt;signal&gt;. SourceSignal is cast to float like
		/// the other integer arguments.
		/// </summary>
		public void Input( int Axis, int SourceSignal )
		{
			string strAxis = this.Controller.Information.Axes[Axis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " 1 INPUT " );
			sb.Append( this.ToString( (float)SourceSignal ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		public void Input( string Axis, int SourceSignal )
		{
			string strAxis = Axis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " 1 INPUT " );
			sb.Append( this.ToString( (float)SourceSignal ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Produces DATAACQ &lt;axis&gt; 1 TRIGGER &lt;signal&gt;. It differs from Input only in
		/// its keyword.
		/// </summary>
		public void Trigger( int Axis, int TriggerSignal )
		{
			string strAxis = this.Controller.Information.Axes[Axis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " 1 TRIGGER " );
			sb.Append( this.ToString( (float)TriggerSignal ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		public void Trigger( string Axis, int TriggerSignal )
		{
			string strAxis = Axis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " 1 TRIGGER " );
			sb.Append( this.ToString( (float)TriggerSignal ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Produces DATAACQ &lt;axis&gt; 1 OFF. This is the only DATAACQ command here with no value
		/// after its keyword.
		/// </summary>
		public void Off( int Axis )
		{
			string strAxis = this.Controller.Information.Axes[Axis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " 1 OFF" );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		public void Off( string Axis )
		{
			string strAxis = Axis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "DATAACQ " );
			sb.Append( this.ToString( strAxis ) );
			sb.Append( " 1 OFF" );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}
	}
}
