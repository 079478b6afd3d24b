/*
 * Builds one-line cam-table commands as text and hands each one to
 * Controller.Commands.ExecuteInternal, together with the task number given to the constructor, as
 * soon as it is built. Every command except FreeCamTable has two overloads. The int overload looks
 * up the axis name in Controller.Information.Axes by index. The string overload uses the given
 * name as it is. After that, both append exactly the same text in the same order. The class
 * declares no fields of its own, so calls are independent of each other and share only what
 * CommandCategory holds.
 */
namespace Garvaren.A3200.Commands
{
    using System.Text;

    public class CammingCommands : CommandCategory
    {
        /// <summary>
        /// Internal, so only code in this assembly can create an instance. All three arguments go
        /// to CommandCategory, and the methods below read Controller and TaskNumber back from
        /// there.
        /// </summary>
        internal CammingCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
        }

		/// <summary>
		/// Produces CAMSYNC &lt;slave&gt;, &lt;table&gt;, &lt;mode&gt;. The slave name comes from
		/// the Axes entry at index SlaveAxis, and SyncMode passes through EnumToBase before
		/// ToString formats it.
		/// </summary>
		public void CamSync( int SlaveAxis, int TableNumber, CammingSyncMode SyncMode )
		{
			string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "CAMSYNC " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			// The table number is cast to float before formatting. The cast is exact for every int
			// up to 16,777,216 in magnitude, so table 3 becomes 3.0f.
			sb.Append( this.ToString( (float)TableNumber) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( SyncMode ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Appends the same text as the index overload. The caller supplies the axis name directly,
		/// so the Axes lookup is skipped and the name goes into the command as given.
		/// </summary>
		public void CamSync( string SlaveAxis, int TableNumber, CammingSyncMode SyncMode )
		{
			string strSlaveAxis = SlaveAxis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "CAMSYNC " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)TableNumber ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( SyncMode ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

		public void LoadCamTable( int MasterAxis, int TableNumber, int SlaveAxis, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode, string FileName, bool Wrap )
		{
			string strMasterAxis = this.Controller.Information.Axes[MasterAxis].Name;
			string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "LOADCAMTABLE " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)TableNumber) );
			sb.Append( ", " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( InterpolationType ) ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( TrackingMode ) ) );
			sb.Append( ", " );
			// The double quotes are appended here, outside ToString, so they surround whatever
			// ToString returns for the file name.
			sb.Append( "\"" );
			sb.Append( this.ToString( FileName ) );
			sb.Append( "\"" );
			// A space, not a comma, separates the quoted file name from the wrap field. The
			// LOADCAMVAR commands below use the same separator before their wrap field.
			sb.Append( " " );
			// LoadCamWrap turns the bool into the value that ToString formats as the last field of
			// the command.
			sb.Append( this.ToString( this.LoadCamWrap( Wrap ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Name-based twin of the overload above. It appends identical text in identical order, so
		/// any change to the command layout has to be made in both.
		/// </summary>
		public void LoadCamTable( string MasterAxis, int TableNumber, string SlaveAxis, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode, string FileName, bool Wrap )
		{
			string strMasterAxis = MasterAxis;
			string strSlaveAxis = SlaveAxis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "LOADCAMTABLE " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)TableNumber ) );
			sb.Append( ", " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( InterpolationType ) ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( TrackingMode ) ) );
			sb.Append( ", " );
			sb.Append( "\"" );
			sb.Append( this.ToString( FileName ) );
			sb.Append( "\"" );
			sb.Append( " " );
			sb.Append( this.ToString( this.LoadCamWrap( Wrap ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Produces LOADCAMVAR &lt;master&gt;, &lt;table&gt;, &lt;slave&gt;, &lt;interpolation&gt;,
		/// &lt;tracking&gt; RANGE &lt;start&gt;, &lt;delta&gt;, $global[&lt;first&gt;],
		/// &lt;count&gt; UNITS &lt;wrap&gt;. For example, MasterStart 0.0, MasterDelta 0.5,
		/// VariableStart 10 and VariableNumber 100 give the tail RANGE 0.0, 0.5, $global[10], 100
		/// UNITS, with each number written in whatever form ToString gives it.
		/// </summary>
		public void LoadCamVariablesUnits( int MasterAxis, int TableNumber, int SlaveAxis, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap )
		{
			string strMasterAxis = this.Controller.Information.Axes[MasterAxis].Name;
			string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "LOADCAMVAR " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)TableNumber ) );
			sb.Append( ", " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( InterpolationType ) ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( TrackingMode ) ) );
			// RANGE follows the tracking mode after a space, with no comma. MasterStart and
			// MasterDelta are passed as double, while the table number and variable numbers are
			// cast to float.
			sb.Append( " RANGE " );
			sb.Append( this.ToString( MasterStart ) );
			sb.Append( ", " );
			sb.Append( this.ToString( MasterDelta ) );
			// VariableStart is written inside $global[...] as an index. VariableNumber follows
			// after "], " as a plain number.
			sb.Append( ", $global[" );
			sb.Append( this.ToString( (float)VariableStart) );
			sb.Append( "], " );
			sb.Append( this.ToString( (float)VariableNumber) );
			// UNITS is the only text that differs from LoadCamVariablesCounts, which appends
			// COUNTS at this point.
			sb.Append( " UNITS" );
			sb.Append( " " );
			sb.Append( this.ToString( this.LoadCamWrap( Wrap ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Name-based twin of the index overload above. It builds the identical LOADCAMVAR ...
		/// UNITS text without any Axes lookup.
		/// </summary>
		public void LoadCamVariablesUnits( string MasterAxis, int TableNumber, string SlaveAxis, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap )
		{
			string strMasterAxis = MasterAxis;
			string strSlaveAxis = SlaveAxis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "LOADCAMVAR " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)TableNumber ) );
			sb.Append( ", " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( InterpolationType ) ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( TrackingMode ) ) );
			sb.Append( " RANGE " );
			sb.Append( this.ToString( MasterStart ) );
			sb.Append( ", " );
			sb.Append( this.ToString( MasterDelta ) );
			sb.Append( ", $global[" );
			sb.Append( this.ToString( (float)VariableStart ) );
			sb.Append( "], " );
			sb.Append( this.ToString( (float)VariableNumber ) );
			sb.Append( " UNITS" );
			sb.Append( " " );
			sb.Append( this.ToString( this.LoadCamWrap( Wrap ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Identical to LoadCamVariablesUnits except that the keyword after the variable count is
		/// COUNTS instead of UNITS.
		/// </summary>
		public void LoadCamVariablesCounts( int MasterAxis, int TableNumber, int SlaveAxis, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap )
		{
			string strMasterAxis = this.Controller.Information.Axes[MasterAxis].Name;
			string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "LOADCAMVAR " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)TableNumber) );
			sb.Append( ", " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( InterpolationType ) ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( TrackingMode ) ) );
			sb.Append( " RANGE " );
			sb.Append( this.ToString( MasterStart ) );
			sb.Append( ", " );
			sb.Append( this.ToString( MasterDelta ) );
			sb.Append( ", $global[" );
			sb.Append( this.ToString( (float)VariableStart ) );
			sb.Append("], " );
			sb.Append( this.ToString( (float)VariableNumber ) );
			sb.Append( " COUNTS" );
			sb.Append( " " );
			sb.Append( this.ToString( this.LoadCamWrap( Wrap ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Name-based twin of the index overload above. It builds the identical LOADCAMVAR ...
		/// COUNTS text.
		/// </summary>
		public void LoadCamVariablesCounts( string MasterAxis, int TableNumber, string SlaveAxis, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap )
		{
			string strMasterAxis = MasterAxis;
			string strSlaveAxis = SlaveAxis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "LOADCAMVAR " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( (float)TableNumber ) );
			sb.Append( ", " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( InterpolationType ) ) );
			sb.Append( ", " );
			sb.Append( this.ToString( this.EnumToBase( TrackingMode ) ) );
			sb.Append( " RANGE " );
			sb.Append( this.ToString( MasterStart ) );
			sb.Append( ", " );
			sb.Append( this.ToString( MasterDelta ) );
			sb.Append( ", $global[" );
			sb.Append( this.ToString( (float)VariableStart ) );
			sb.Append( "], " );
			sb.Append( this.ToString( (float)VariableNumber ) );
			sb.Append( " COUNTS" );
			sb.Append( " " );
			sb.Append( this.ToString( this.LoadCamWrap( Wrap ) ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}


		/// <summary>
		/// Produces FREECAMTABLE &lt;table&gt;. No axis appears in the text, which is why this is
		/// the only camming command with a single overload.
		/// </summary>
		public void FreeCamTable( int TableNumber )
		{
			object objAxisEnumerator = this.AxisEnumerator;

			StringBuilder sb = new StringBuilder();
			sb.Append( "FREECAMTABLE " );
			sb.Append( this.ToString( (float)TableNumber ) );

			this.Controller.Commands.ExecuteInternal( TaskNumber, sb.ToString() );
		}

    }
}
