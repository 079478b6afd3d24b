/*
 * Builds GEAR commands as text for a slave axis and sends each one to
 * Controller.Commands.ExecuteInternal with base.TaskNumber as soon as it is built. Each command
 * has an int overload, which looks up the axis name in Controller.Information.Axes by index, and a
 * string overload that takes the name directly; both append the same text. Every command starts
 * with GEAR <slave>, followed by MASTERCONFIG, RATIO, ON, ON FILTERED or OFF. The class stores
 * nothing between calls.
 */
namespace Garvaren.A3200.Commands
{
    using System.Text;

    public class GearingCommands : CommandCategory
    {
        /// <summary>
        /// Internal, so only this assembly can create it. The controller, task number and axis
        /// enumerator are passed to CommandCategory unchanged.
        /// </summary>
        internal GearingCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
        }

		/// <summary>
		/// Produces GEAR &lt;slave&gt; MASTERCONFIG &lt;master&gt; &lt;mode&gt;. The slave axis
		/// comes before the keyword and the master after it, and GearMode passes through
		/// EnumToBase. Both names come from the same Axes collection, looked up by their own index.
		/// </summary>
		public void GearSetup( int SlaveAxis, int MasterAxis, GearingTrackingMode GearMode )
		{
			string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;
			string strMasterAxis = this.Controller.Information.Axes[MasterAxis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "GEAR " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( " MASTERCONFIG " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( " " );
			sb.Append( this.ToString( this.EnumToBase(GearMode) ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		public void GearSetup( string SlaveAxis, string MasterAxis, GearingTrackingMode GearMode )
		{
			string strSlaveAxis = SlaveAxis;
			string strMasterAxis = MasterAxis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "GEAR " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( " MASTERCONFIG " );
			sb.Append( this.ToString( strMasterAxis ) );
			sb.Append( " " );
			sb.Append( this.ToString( this.EnumToBase(GearMode) ) );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

        /// <summary>
        /// Produces GEAR &lt;slave&gt; RATIO &lt;slave value&gt; &lt;master value&gt;, separated by
        /// spaces. For example, SlaveValue 2 and MasterValue 1 are cast to 2.0f and 1.0f and
        /// appended in that order, so swapping the arguments swaps the two numbers in the text.
        /// </summary>
        public void GearRatio( int SlaveAxis, int SlaveValue, int MasterValue )
        {
            string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append( "GEAR " );
            sb.Append( this.ToString( strSlaveAxis ) );
            sb.Append( " RATIO " );
            sb.Append( this.ToString((float)SlaveValue) );
            sb.Append( " ");
            sb.Append( this.ToString( (float)MasterValue ) );

            this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
        }

        /// <summary>
        /// Name-based twin of the index overload above. The values keep the same order: slave
        /// first, then master.
        /// </summary>
        public void GearRatio( string SlaveAxis, int SlaveValue, int MasterValue )
        {
            string strSlaveAxis = SlaveAxis;

            StringBuilder sb = new StringBuilder();
            sb.Append( "GEAR " );
            sb.Append( this.ToString( strSlaveAxis ) );
            sb.Append( " RATIO " );
            sb.Append( this.ToString( (float)SlaveValue ) );
            sb.Append( " " );
            sb.Append( this.ToString( (float)MasterValue ) );

            this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
        }

		/// <summary>
		/// Produces GEAR &lt;slave&gt; ON, the shortest form of the command after OFF.
		/// </summary>
		public void GearOn(int SlaveAxis)
		{
			string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append("GEAR ");
			sb.Append(this.ToString(strSlaveAxis));
			sb.Append(" ON");

			this.Controller.Commands.ExecuteInternal(base.TaskNumber, sb.ToString());
		}

		public void GearOn( string SlaveAxis )
		{
			string strSlaveAxis = SlaveAxis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "GEAR " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( " ON" );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		/// <summary>
		/// Builds the same text as GearOn with FILTERED appended after ON. The two separate appends
		/// give GEAR &lt;slave&gt; ON FILTERED.
		/// </summary>
		public void GearOnFiltered( int SlaveAxis )
		{
			string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

			StringBuilder sb = new StringBuilder();
			sb.Append( "GEAR " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( " ON" );
			sb.Append( " FILTERED" );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

		public void GearOnFiltered( string SlaveAxis )
		{
			string strSlaveAxis = SlaveAxis;

			StringBuilder sb = new StringBuilder();
			sb.Append( "GEAR " );
			sb.Append( this.ToString( strSlaveAxis ) );
			sb.Append( " ON" );
			sb.Append( " FILTERED" );

			this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
		}

        /// <summary>
        /// Produces GEAR &lt;slave&gt; OFF. It takes only the slave axis, so this one call is the
        /// same whether gearing was turned on with GearOn or with GearOnFiltered.
        /// </summary>
        public void GearOff( int SlaveAxis )
        {
            string strSlaveAxis = this.Controller.Information.Axes[SlaveAxis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append( "GEAR " );
            sb.Append( this.ToString( strSlaveAxis ) );
            sb.Append( " OFF" );


            this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
        }

        public void GearOff( string SlaveAxis)
        {
            string strSlaveAxis = SlaveAxis;

            StringBuilder sb = new StringBuilder();
            sb.Append( "GEAR " );
            sb.Append( this.ToString( strSlaveAxis ) );
            sb.Append( " OFF");

            this.Controller.Commands.ExecuteInternal( base.TaskNumber, sb.ToString() );
        }

	}
}
