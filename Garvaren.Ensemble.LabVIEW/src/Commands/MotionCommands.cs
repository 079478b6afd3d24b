namespace Garvaren.Ensemble.LabVIEW.Commands
{
    using System;
	using Garvaren.Ensemble.Commands;

	/// <summary>	Motion commands.</summary>
	/// <seealso cref="CommandCategory" />
	public class MotionCommands : CommandCategory
	{
		/// <summary>	The setup.</summary>
		private MotionSetupCommands Setup_;
		/// <summary>	The advanced.</summary>
		private MotionAdvancedCommands Advanced_;

		/// <summary>	
		/// Initializes a new instance of the <see cref="T:Garvaren.Ensemble.LabVIEW.Commands.MotionCommands"/> class.
		/// </summary>
		/// <param name="controller">				The controller.</param>
		/// <param name="taskNumber">				The task number.</param>
		/// <param name="axisEnumerator">			The axis enumerator.</param>
		internal MotionCommands( Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator ) : base( controller, taskNumber, axisEnumerator )
		{
			// Both sub-categories get the same controller, task number and axis enumerator as this
			// instance, so their commands go to the same task.
			this.Setup_ = new MotionSetupCommands( controller, taskNumber, axisEnumerator );
			this.Advanced_ = new MotionAdvancedCommands( controller, taskNumber, axisEnumerator );
		}

		/// <summary>	Gets the setup.</summary>
		/// <value>	The setup.</value>
		public MotionSetupCommands Setup { get { return this.Setup_; } }
		/// <summary>	Gets the advanced.</summary>
		/// <value>	The advanced.</value>
		public MotionAdvancedCommands Advanced { get { return this.Advanced_; } }

		/// <summary>	(Command CW) clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		public void CWRadius( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius )
		{
			// The whole command string is built inside the delegate, so the numbers are formatted
			// on whichever thread runs it. With executeInBgThread set, that is the background
			// thread, not the caller's. The text has the shape "CW @<a1> <e1> @<a2> <e2> R <r>".
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CW) clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		public void CWRadius( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Radius )
		{
			// Names are turned into axis numbers here, before the delegate exists. A failing
			// lookup therefore surfaces on the calling thread even when executeInBgThread is true,
			// and the delegate only carries numbers.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// Unlike the int overload, the axis numbers were fixed on the calling thread. Only the
			// formatting and the send happen inside the delegate.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).ToString() ) );
			// In the background case the name lookup has already succeeded. Only ExecuteInternal
			// runs later.
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command CW) clockwise circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		public void CWCenter( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center )
		{
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CW) clockwise circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		public void CWCenter( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Axis1Center, double Axis2Center )
		{
			// Names become axis numbers before the delegate is created, so a failing lookup throws
			// on the caller's thread.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// The text matches the int overload, built from the looked-up numbers.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command CW) clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CWRadius( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius, double CoordinatedSpeed )
		{
			// The " F " term follows the radius and sets the coordinated speed for this arc.
			// Example: "CW @<a1> <e1> @<a2> <e2> R <r> F <f>".
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CW) clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CWRadius( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Radius, double CoordinatedSpeed )
		{
			// The lookup runs on the calling thread, before any background dispatch.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// Same text as the int overload with speed: "... R <r> F <f>".
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command CW) clockwise circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CWCenter( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed )
		{
			// The speed comes last, after both centre offsets: "CW @<a1> <e1> @<a2> <e2> I <i> J
			// <j> F <f>".
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CW) clockwise circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CWCenter( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed )
		{
			// The lookup runs on the caller's thread, so an unknown name fails before anything is
			// queued.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// Same layout as the int centre-with-speed overload, using the resolved numbers.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command CCW)counter-clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		public void CCWRadius( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius )
		{
			// CCW differs from CW only in the keyword. The operands and their order are the same:
			// "CCW @<a1> <e1> @<a2> <e2> R <r>".
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CCW)counter-clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		public void CCWRadius( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Radius )
		{
			// The names are resolved before dispatch, so a failed lookup is the caller's exception
			// even with executeInBgThread set.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// Built from the resolved numbers inside the delegate.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command CCW) circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		public void CCWCenter( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center )
		{
			// Centre form of CCW: "CCW @<a1> <e1> @<a2> <e2> I <i> J <j>".
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CCW) circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		public void CCWCenter( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Axis1Center, double Axis2Center )
		{
			// The lookup runs here on the caller's thread, never in the background delegate.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// Same layout as the int centre overload.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command CCW)counter-clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CCWRadius( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius, double CoordinatedSpeed )
		{
			// Radius form with speed: "CCW @<a1> <e1> @<a2> <e2> R <r> F <f>".
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CCW)counter-clockwise circular motion around a radius. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="radius">	Radius value in axis units.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CCWRadius( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Radius, double CoordinatedSpeed )
		{
			// The names are resolved on the calling thread before the delegate captures the
			// numbers.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// Same text as the int overload with speed.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " R " ).Append( this.ToString( Radius ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command CCW) circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CCWCenter( bool executeInBgThread, int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed )
		{
			// Centre form with speed: "CCW ... I <i> J <j> F <f>", with F last.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( Axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( Axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command CCW) circular motion around a center point. </summary>
		/// <param name="axis1">	The first axis to act upon</param>
		/// <param name="axis1End">	The axis1 end.</param>
		/// <param name="axis2">	The second axis to act upon</param>
		/// <param name="axis2End">	The axis2 end.</param>
		/// <param name="axis1Center">	The axis1 Center is the distance from the start position to the center in the axis1 direction.</param>
		/// <param name="axis2Center">	The axis2 Center is the distance from the start position to the center in the axis2 direction.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void CCWCenter( bool executeInBgThread, String Axis1, double Axis1End, String Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed )
		{
			// The lookup happens before dispatch, so failures never reach the background thread.
			int axis1 = this.Controller.Information.Axes[Axis1].Number;
			int axis2 = this.Controller.Information.Axes[Axis2].Number;
			// Same layout as the int centre-with-speed overload.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, new System.Text.StringBuilder().Append( "CCW " ).Append( "@" ).Append( this.ToString( axis1 ) ).Append( " " ).Append( this.ToString( Axis1End ) ).Append( " " ).Append( "@" ).Append( this.ToString( axis2 ) ).Append( " " ).Append( this.ToString( Axis2End ) ).Append( " I " ).Append( this.ToString( Axis1Center ) ).Append( " J " ).Append( this.ToString( Axis2Center ) ).Append( " F " ).Append( this.ToString( CoordinatedSpeed ) ).ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command DISABLE) Disables the selected axes by activating their disable
		/// 			lines.
		/// 			DISABLE with no operands will disable all defined axes in the controller
		/// 			configuration.</summary>
		/// <param name="axisIndexes">	.</param>
		public void Disable( bool executeInBgThread, Int32[] axisIndexes )
		{
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "DISABLE " );

			// Validation throws before anything is dispatched, so a bad selection always reaches
			// the caller as an exception, whichever thread the command would have used. This
			// wrapper never sends a bare DISABLE: an empty selection throws instead of disabling
			// all axes.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				// Each axis becomes "@<axis> " with its own trailing space, so two axes give
				// "DISABLE @<a> @<b> ".
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			// sb is finished before the delegate captures it and is never touched again. The text
			// sent is therefore fixed at call time, even when it runs later in the background.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			// When executeInBgThread is false, the delegate runs here and any exception from
			// ExecuteInternal reaches the caller. When it is true, the method returns without
			// waiting, and nothing in this method orders this command against later calls on the
			// same task.
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command DISABLE) Disables the selected axes by activating their disable
		/// 			lines.
		/// 			DISABLE with no operands will disable all defined axes in the controller
		/// 			configuration.</summary>
		/// <param name="axisIndex">	.</param>
		public void Disable( bool executeInBgThread, Int32 axisIndex )
		{
			// The single index is wrapped in a one-element array so that the same enumerator
			// validates it, as in the array overload.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "DISABLE " );

			// The reported parameter name is "AxisMask" in every single-axis overload, whatever
			// argument was actually passed. Any count other than one throws.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			// There is no trailing space after the single axis: "DISABLE @<a>". Only the
			// multi-axis loops leave a trailing space.
			sb.Append( "@" );
			sb.Append( axes[0] );

			// The text is fixed before the delegate captures sb, so the background run sends
			// exactly this.
			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command DISABLE) Disables the selected axes by activating their disable
		/// 			lines.
		/// 			DISABLE with no operands will disable all defined axes in the controller
		/// 			configuration.</summary>
		/// <param name="axisNames">	.</param>
		public void Disable( bool executeInBgThread, String[] axisNames )
		{
			// A name array goes through the same enumerator as an index array, so the empty and
			// invalid-selection rules are the same.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "DISABLE " );

			// An empty name selection throws here. A bare DISABLE is never sent.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command DISABLE) Disables the selected axes by activating their disable
		/// 			lines.
		/// 			DISABLE with no operands will disable all defined axes in the controller
		/// 			configuration.</summary>
		/// <param name="axisName">	.</param>
		public void Disable( bool executeInBgThread, String axisName )
		{
			// The single name is wrapped in a one-element array so that the shared enumerator
			// checks it.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "DISABLE " );

			// Any count other than one throws with the parameter name "AxisMask".
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command DISABLE) Disables the selected axes by activating their disable
		/// 			lines.
		/// 			DISABLE with no operands will disable all defined axes in the controller
		/// 			configuration.</summary>
		/// <param name="axisMask">	.</param>
		public void Disable( bool executeInBgThread, AxisMask axisMask )
		{
			// With a mask, the axes come from the bits the enumerator finds set. A mask that
			// selects no axis throws below rather than meaning "all axes".
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "DISABLE " );

			// An empty mask throws. A bare DISABLE, which would disable every axis, is never
			// produced here.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command ENABLE) Enables the selected axes by placing their enable lines
		/// 			into the active state. 
		/// 			With no parameters the ENABLE command enables all defined axes.</summary>
		/// <param name="axisIndexes">	.</param>
		public void Enable( bool executeInBgThread, Int32[] axisIndexes )
		{
			// The same selection rules as Disable apply. Each selected axis is written as "@<axis>
			// ".
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "ENABLE " );

			// An empty selection throws instead of sending a bare ENABLE, which would enable every
			// defined axis.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				// Two axes give "ENABLE @<a> @<b> ", with a trailing space.
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command ENABLE) Enables the selected axes by placing their enable lines
		/// 			into the active state. 
		/// 			With no parameters the ENABLE command enables all defined axes.</summary>
		/// <param name="axisIndex">	.</param>
		public void Enable( bool executeInBgThread, Int32 axisIndex )
		{
			// The single index is validated through a one-element array.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "ENABLE " );

			// Exactly one axis must come out of the enumerator, otherwise this throws with the
			// parameter name "AxisMask".
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command ENABLE) Enables the selected axes by placing their enable lines
		/// 			into the active state. 
		/// 			With no parameters the ENABLE command enables all defined axes.</summary>
		/// <param name="axisNames">	.</param>
		public void Enable( bool executeInBgThread, String[] axisNames )
		{
			// Names are validated by the same enumerator as indexes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "ENABLE " );

			// An empty name selection throws before anything is sent.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command ENABLE) Enables the selected axes by placing their enable lines
		/// 			into the active state. 
		/// 			With no parameters the ENABLE command enables all defined axes.</summary>
		/// <param name="axisName">	.</param>
		public void Enable( bool executeInBgThread, String axisName )
		{
			// The single name is wrapped so the shared enumerator can check it.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "ENABLE " );

			// Any count other than one throws.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command ENABLE) Enables the selected axes by placing their enable lines
		/// 			into the active state. 
		/// 			With no parameters the ENABLE command enables all defined axes.</summary>
		/// <param name="axisMask">	.</param>
		public void Enable( bool executeInBgThread, AxisMask axisMask )
		{
			// The mask bits decide the axes. An all-clear mask throws rather than enabling
			// everything.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "ENABLE " );

			// The check runs before the delegate is created, so the exception is always the
			// caller's.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command FAULTACK) Reset any axes/drives that are faulted.</summary>
		/// <param name="axisIndexes">	.</param>
		public void FaultAck( bool executeInBgThread, Int32[] axisIndexes )
		{
			// FAULTACK takes the same axis list as DISABLE and ENABLE: "FAULTACK @<a> @<b> ".
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FAULTACK " );

			// An empty selection throws. This wrapper always names the axes to acknowledge.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FAULTACK) Reset any axes/drives that are faulted.</summary>
		/// <param name="axisIndex">	.</param>
		public void FaultAck( bool executeInBgThread, Int32 axisIndex )
		{
			// The single index goes through a one-element array for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FAULTACK " );

			// Exactly one axis is required. The result is "FAULTACK @<a>" with no trailing space.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FAULTACK) Reset any axes/drives that are faulted.</summary>
		/// <param name="axisNames">	.</param>
		public void FaultAck( bool executeInBgThread, String[] axisNames )
		{
			// Names follow the same validation path as indexes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FAULTACK " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FAULTACK) Reset any axes/drives that are faulted.</summary>
		/// <param name="axisName">	.</param>
		public void FaultAck( bool executeInBgThread, String axisName )
		{
			// The single name is wrapped so the shared enumerator checks it.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FAULTACK " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FAULTACK) Reset any axes/drives that are faulted.</summary>
		/// <param name="axisMask">	.</param>
		public void FaultAck( bool executeInBgThread, AxisMask axisMask )
		{
			// An empty mask throws below rather than acknowledging all axes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FAULTACK " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command FREERUN) Cause given axes to move at the speed given by the speed
		/// 			parameters. You must define the number of axes (using X Y F,etc) before using
		/// 			this command. See FREERUN STOP to stop axes moved with this command.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="Speed">	The speed to operate at.
		/// 						(Default Setting = 1  Range = .001 to 500000 [Units per
		/// 						Second])</param>
		public void FreeRun( bool executeInBgThread, Int32[] axisIndexes, Double[] Speed )
		{
			// Axes and speeds are validated before any text is sent.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// Count is checked first, so an empty selection reports the selection error rather
			// than a size mismatch. A null Speed array throws NullReferenceException at .Length.
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				// Speed[i] pairs with axes[i] by position, so the array must follow the order in
				// which the enumerator yields the axes. Example: "FREERUN @<a> <s1> @<b> <s2> ".
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN) Cause given axes to move at the speed given by the speed
		/// 			parameters. You must define the number of axes (using X Y F,etc) before using
		/// 			this command. See FREERUN STOP to stop axes moved with this command.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="Speed">	The speed to operate at.
		/// 						(Default Setting = 1  Range = .001 to 500000 [Units per
		/// 						Second])</param>
		public void FreeRun( bool executeInBgThread, Int32 axisIndex, Double Speed )
		{
			// The single-axis form is "FREERUN @<a> <s>" with no trailing space.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			// Only one speed is written, and it belongs to the single validated axis.
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN) Cause given axes to move at the speed given by the speed
		/// 			parameters. You must define the number of axes (using X Y F,etc) before using
		/// 			this command. See FREERUN STOP to stop axes moved with this command.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="Speed">	The speed to operate at.
		/// 						(Default Setting = 1  Range = .001 to 500000 [Units per
		/// 						Second])</param>
		public void FreeRun( bool executeInBgThread, String[] axisNames, Double[] Speed )
		{
			// The name array pairs with Speed by position, just like the index array.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// Speed must have exactly one entry per selected name. A null array throws at .Length.
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN) Cause given axes to move at the speed given by the speed
		/// 			parameters. You must define the number of axes (using X Y F,etc) before using
		/// 			this command. See FREERUN STOP to stop axes moved with this command.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="Speed">	The speed to operate at.
		/// 						(Default Setting = 1  Range = .001 to 500000 [Units per
		/// 						Second])</param>
		public void FreeRun( bool executeInBgThread, String axisName, Double Speed )
		{
			// The single name is wrapped in a one-element array for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			// Any count other than one throws, so at most one speed value is ever written.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN) Cause given axes to move at the speed given by the speed
		/// 			parameters. You must define the number of axes (using X Y F,etc) before using
		/// 			this command. See FREERUN STOP to stop axes moved with this command.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Speed">	The speed to operate at.
		/// 						(Default Setting = 1  Range = .001 to 500000 [Units per
		/// 						Second])</param>
		public void FreeRun( bool executeInBgThread, AxisMask axisMask, Double[] Speed )
		{
			// A mask's axis order, as yielded by the enumerator, decides which Speed entry goes
			// with which axis.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// The length must equal the number of axes the mask selects, not the mask's width.
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN) Cause given axes to move at the speed given by the speed
		/// 			parameters. You must define the number of axes (using X Y F,etc) before using
		/// 			this command. See FREERUN STOP to stop axes moved with this command.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Speed">	The speed to operate at.
		/// 						(Default Setting = 1  Range = .001 to 500000 [Units per
		/// 						Second])</param>
		public void FreeRun( bool executeInBgThread, AxisMask axisMask, Double Speed )
		{
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			// With a mask and a single speed, the mask must select exactly one axis. A mask with
			// several axes throws rather than applying the one speed to all of them.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command FREERUN STOP) Stops an axis moved using the FREERUN command.
		/// 			Will decel axis at present acceleration rate to zero and place the axis into
		/// 			the holdoff state.</summary>
		/// <param name="axisIndexes">	.</param>
		public void FreeRunStop( bool executeInBgThread, Int32[] axisIndexes )
		{
			// Validation matches FreeRun, but no speed array is involved.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			// FreeRunStop sends the FREERUN keyword too. Only the STOP word after each axis turns
			// it into a stop rather than a free run.
			sb.Append( "FREERUN " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				// STOP follows every axis, so two axes give "FREERUN @<a> STOP @<b> STOP ".
				sb.Append( "STOP" );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN STOP) Stops an axis moved using the FREERUN command.
		/// 			Will decel axis at present acceleration rate to zero and place the axis into
		/// 			the holdoff state.</summary>
		/// <param name="axisIndex">	.</param>
		public void FreeRunStop( bool executeInBgThread, Int32 axisIndex )
		{
			// The single index is validated through a one-element array.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			// The single-axis form is "FREERUN @<a> STOP" with no trailing space.
			sb.Append( "STOP" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN STOP) Stops an axis moved using the FREERUN command.
		/// 			Will decel axis at present acceleration rate to zero and place the axis into
		/// 			the holdoff state.</summary>
		/// <param name="axisNames">	.</param>
		public void FreeRunStop( bool executeInBgThread, String[] axisNames )
		{
			// The name array follows the same rules as the index overload.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				// STOP is repeated for each named axis.
				sb.Append( "STOP" );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN STOP) Stops an axis moved using the FREERUN command.
		/// 			Will decel axis at present acceleration rate to zero and place the axis into
		/// 			the holdoff state.</summary>
		/// <param name="axisName">	.</param>
		public void FreeRunStop( bool executeInBgThread, String axisName )
		{
			// The single name is wrapped so the shared enumerator checks it.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			// "FREERUN @<a> STOP" is the single-axis form.
			sb.Append( "STOP" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command FREERUN STOP) Stops an axis moved using the FREERUN command.
		/// 			Will decel axis at present acceleration rate to zero and place the axis into
		/// 			the holdoff state.</summary>
		/// <param name="axisMask">	.</param>
		public void FreeRunStop( bool executeInBgThread, AxisMask axisMask )
		{
			// An empty mask throws rather than stopping all axes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "FREERUN " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				// Each axis selected by the mask gets its own STOP word.
				sb.Append( "STOP" );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command HOME) Homes the axis in the current search direction.
		/// 			Search direction is either positive or negative and is controlled by the
		/// 			HOMEDIR command.</summary>
		/// <param name="axisIndexes">	.</param>
		public void Home( bool executeInBgThread, Int32[] axisIndexes )
		{
			// HOME takes only the axis list. The direction is not part of this text.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			// An empty selection throws before any HOME is sent.
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME) Homes the axis in the current search direction.
		/// 			Search direction is either positive or negative and is controlled by the
		/// 			HOMEDIR command.</summary>
		/// <param name="axisIndex">	.</param>
		public void Home( bool executeInBgThread, Int32 axisIndex )
		{
			// The single-axis form is "HOME @<a>" with no trailing space.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME) Homes the axis in the current search direction.
		/// 			Search direction is either positive or negative and is controlled by the
		/// 			HOMEDIR command.</summary>
		/// <param name="axisNames">	.</param>
		public void Home( bool executeInBgThread, String[] axisNames )
		{
			// Names follow the same validation and layout as indexes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME) Homes the axis in the current search direction.
		/// 			Search direction is either positive or negative and is controlled by the
		/// 			HOMEDIR command.</summary>
		/// <param name="axisName">	.</param>
		public void Home( bool executeInBgThread, String axisName )
		{
			// The single name is wrapped in a one-element array for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME) Homes the axis in the current search direction.
		/// 			Search direction is either positive or negative and is controlled by the
		/// 			HOMEDIR command.</summary>
		/// <param name="axisMask">	.</param>
		public void Home( bool executeInBgThread, AxisMask axisMask )
		{
			// An empty mask throws rather than homing every axis.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command HOME CONDITIONAL) Conditionally homes drive only if it is not homed.
		/// 							</summary>
		/// <param name="axisIndexes">	.</param>
		public void HomeConditional( bool executeInBgThread, Int32[] axisIndexes )
		{
			// Validation is the same as Home. Only the trailing word differs.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			// HomeConditional uses the same HOME keyword as Home. Only the trailing CONDITIONAL
			// word tells the two apart.
			sb.Append( "HOME " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// CONDITIONAL is written once after the whole axis list and applies to the command as
			// a whole. With the loop's trailing space, two spaces come before it: "HOME @<a> @<b>
			// CONDITIONAL".
			sb.Append( " " );
			sb.Append( "CONDITIONAL" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME CONDITIONAL) Conditionally homes drive only if it is not homed.
		/// 							</summary>
		/// <param name="axisIndex">	.</param>
		public void HomeConditional( bool executeInBgThread, Int32 axisIndex )
		{
			// The single index is validated through a one-element array.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			// The single-axis form is "HOME @<a> CONDITIONAL" with one space.
			sb.Append( " " );
			sb.Append( "CONDITIONAL" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME CONDITIONAL) Conditionally homes drive only if it is not homed.
		/// 							</summary>
		/// <param name="axisNames">	.</param>
		public void HomeConditional( bool executeInBgThread, String[] axisNames )
		{
			// Name selections follow the index rules, with CONDITIONAL after the list.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// The keyword is written once at the end, with two spaces before it after a multi-axis
			// list.
			sb.Append( " " );
			sb.Append( "CONDITIONAL" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME CONDITIONAL) Conditionally homes drive only if it is not homed.
		/// 							</summary>
		/// <param name="axisName">	.</param>
		public void HomeConditional( bool executeInBgThread, String axisName )
		{
			// The single name is wrapped for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			// The single-axis form has one space before CONDITIONAL.
			sb.Append( " " );
			sb.Append( "CONDITIONAL" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command HOME CONDITIONAL) Conditionally homes drive only if it is not homed.
		/// 							</summary>
		/// <param name="axisMask">	.</param>
		public void HomeConditional( bool executeInBgThread, AxisMask axisMask )
		{
			// An empty mask throws before any text is sent.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "HOME " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// CONDITIONAL applies to the whole mask selection as one command.
			sb.Append( " " );
			sb.Append( "CONDITIONAL" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void Linear( bool executeInBgThread, Int32[] axisIndexes, Double[] Distance )
		{
			// The distances pair with the axes by position: "LINEAR @<a> <d1> @<b> <d2> ".
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// Distance must have exactly one value per selected axis. A null array throws at
			// .Length.
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				// The distance for axes[i] is always Distance[i].
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void Linear( bool executeInBgThread, Int32 axisIndex, Double Distance )
		{
			// The single-axis form is "LINEAR @<a> <d>" with no trailing space.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			// Any count other than one throws with the parameter name "AxisMask".
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void Linear( bool executeInBgThread, String[] axisNames, Double[] Distance )
		{
			// The name array pairs with Distance by position, like the index array.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void Linear( bool executeInBgThread, String axisName, Double Distance )
		{
			// The single name is wrapped in a one-element array for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void Linear( bool executeInBgThread, AxisMask axisMask, Double[] Distance )
		{
			// Distance order must follow the order in which the enumerator yields the mask's axes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void Linear( bool executeInBgThread, AxisMask axisMask, Double Distance )
		{
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			// A mask paired with a scalar distance must select exactly one axis. To move several
			// axes, use the Double[] overload.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void Linear( bool executeInBgThread, Int32[] axisIndexes, Double[] Distance, Double CoordinatedSpeed )
		{
			// This overload adds one coordinated speed after the per-axis distances.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// One coordinated speed is appended once after all axes, not per axis. Example:
			// "LINEAR @<a> <d1> @<b> <d2>  F <f>", with two spaces before F because of the loop's
			// trailing space.
			sb.Append( " F " );
			sb.Append( this.ToString( CoordinatedSpeed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void Linear( bool executeInBgThread, Int32 axisIndex, Double Distance, Double CoordinatedSpeed )
		{
			// The single index is validated before the distance and speed are written.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// For one axis the result is "LINEAR @<a> <d> F <f>", with spaces on both sides of F,
			// unlike the per-axis "F<s>" form of MoveInc and MoveAbs.
			sb.Append( " F " );
			sb.Append( this.ToString( CoordinatedSpeed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void Linear( bool executeInBgThread, String[] axisNames, Double[] Distance, Double CoordinatedSpeed )
		{
			// Names pair with Distance by position, and the single speed is written after the
			// list.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// F and the speed are appended once, after the trailing space of the last axis.
			sb.Append( " F " );
			sb.Append( this.ToString( CoordinatedSpeed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void Linear( bool executeInBgThread, String axisName, Double Distance, Double CoordinatedSpeed )
		{
			// The single name is wrapped for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// There is one space on each side of F here.
			sb.Append( " F " );
			sb.Append( this.ToString( CoordinatedSpeed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void Linear( bool executeInBgThread, AxisMask axisMask, Double[] Distance, Double CoordinatedSpeed )
		{
			// The axis order of the mask decides the Distance pairing. Speed is written once at
			// the end.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// The coordinated speed applies to the whole move, not to one axis.
			sb.Append( " F " );
			sb.Append( this.ToString( CoordinatedSpeed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command LINEAR) Defines a linear vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.
		/// 			Specifies the coordinated speed of the axes for this move only.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="coordinatedSpeed"> Specifies the coordinated speed of the axes for this move
        /// only.</param>
		public void Linear( bool executeInBgThread, AxisMask axisMask, Double Distance, Double CoordinatedSpeed )
		{
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "LINEAR " );

			// A mask paired with a scalar distance must select exactly one axis. The coordinated
			// speed is still written once after it.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// F follows the single distance with spaces on both sides.
			sb.Append( " F " );
			sb.Append( this.ToString( CoordinatedSpeed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command HALT) Decelerates all axes in the task currently performing a move
		/// 			command to zero speed. Does not disable the axes or put them into holdoff.
		/// 			Ignored if the task is stepping.</summary>
		public void Halt( bool executeInBgThread )
		{
			var axes = this.AxisEnumerator;

			var sb = new System.Text.StringBuilder();
			// HALT carries no axis operands. It reaches the task only through TaskNumber.
			sb.Append( "HALT" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command START) If an axis is currently moving or axis motion is halted due to
		/// 			an error, the START command has no effect.
		/// 			If program motion was started, the START command has no effect.
		/// 			If a single axis move was started, the START command re-starts program
		/// 			motion.</summary>
		public void Start( bool executeInBgThread )
		{
			var axes = this.AxisEnumerator;

			var sb = new System.Text.StringBuilder();
			// START carries no operands and is sent to this task only.
			sb.Append( "START" );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveInc( bool executeInBgThread, Int32[] axisIndexes, Double[] Distance )
		{
			// MOVEINC pairs each axis with an incremental distance: "MOVEINC @<a> <d1> @<b> <d2>
			// ".
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// An empty selection is reported before a size mismatch. A null Distance throws at
			// .Length.
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveInc( bool executeInBgThread, Int32 axisIndex, Double Distance )
		{
			// The single-axis form is "MOVEINC @<a> <d>".
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			// No trailing space is written after the single distance.
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveInc( bool executeInBgThread, String[] axisNames, Double[] Distance )
		{
			// The name array pairs with Distance by position.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveInc( bool executeInBgThread, String axisName, Double Distance )
		{
			// The single name is wrapped in a one-element array for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveInc( bool executeInBgThread, AxisMask axisMask, Double[] Distance )
		{
			// Distance order follows the order in which the enumerator yields the mask's axes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveInc( bool executeInBgThread, AxisMask axisMask, Double Distance )
		{
			// A mask paired with a scalar distance must select exactly one axis.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			// A mask paired with scalar distance and speed must select exactly one axis; any other
			// count throws.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveInc( bool executeInBgThread, Int32[] axisIndexes, Double[] Distance, Double[] Speed )
		{
			// Both Distance and Speed must match the axis count. The distances are written first,
			// then a separate list of per-axis speeds.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// This space plus the loop's trailing space leaves two spaces between the distance
			// list and the speed list. Example: "MOVEINC @<a> <d1> @<b> <d2>  @<a> F<s1> @<b>
			// F<s2> ".
			sb.Append( " " );
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// Speed is checked only after the distance part is appended. A wrong Speed length
			// still throws before anything is sent, because dispatch happens only at the end.
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				// The speed is written directly after "F" with no space, as in "@<a> F<s>". This
				// differs from the " F " used by the arc and Linear overloads. Each axis gets its
				// own F term, paired by position with Speed[i].
				sb.Append( " F" );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveInc( bool executeInBgThread, Int32 axisIndex, Double Distance, Double Speed )
		{
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// This space separates the distance from the repeated axis that carries the speed.
			sb.Append( " " );
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			// The single axis is named twice, once with its distance and once with its speed,
			// giving "MOVEINC @<a> <d> @<a> F<s>".
			sb.Append( " F" );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveInc( bool executeInBgThread, String[] axisNames, Double[] Distance, Double[] Speed )
		{
			// Names get the same two-list layout as indexes: distances first, then "F<s>" speeds.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// The two spaces before the speed list come from this space plus the loop's trailing
			// space.
			sb.Append( " " );
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				// The speed follows "F" with no space.
				sb.Append( " F" );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveInc( bool executeInBgThread, String axisName, Double Distance, Double Speed )
		{
			// The single name is wrapped, and the axis then appears twice in the text.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// The distance and the repeated axis with its speed are separated by one space.
			sb.Append( " " );
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " F" );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveInc( bool executeInBgThread, AxisMask axisMask, Double[] Distance, Double[] Speed )
		{
			// Both arrays pair by position with the mask's axis order.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// The speed list starts after two spaces.
			sb.Append( " " );
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				// "F<s>" is written with no space, as in the other MoveInc speed overloads.
				sb.Append( " F" );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEINC) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Incremental Motion or when using
		/// 			external motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveInc( bool executeInBgThread, AxisMask axisMask, Double Distance, Double Speed )
		{
			// A mask paired with scalar distance and speed must select exactly one axis.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEINC " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			sb.Append( " " );
			// The one axis is written again, this time with its speed.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " F" );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveAbs( bool executeInBgThread, Int32[] axisIndexes, Double[] Distance )
		{
			// MOVEABS pairs each axis with an absolute target: "MOVEABS @<a> <p1> @<b> <p2> ".
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveAbs( bool executeInBgThread, Int32 axisIndex, Double Distance )
		{
			// The single-axis form is "MOVEABS @<a> <p>" with no trailing space.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveAbs( bool executeInBgThread, String[] axisNames, Double[] Distance )
		{
			// The name array pairs with Distance by position.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveAbs( bool executeInBgThread, String axisName, Double Distance )
		{
			// The single name is wrapped in a one-element array for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveAbs( bool executeInBgThread, AxisMask axisMask, Double[] Distance )
		{
			// Distance order follows the order in which the enumerator yields the mask's axes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		public void MoveAbs( bool executeInBgThread, AxisMask axisMask, Double Distance )
		{
			// A mask paired with a scalar target must select exactly one axis.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveAbs( bool executeInBgThread, Int32[] axisIndexes, Double[] Distance, Double[] Speed )
		{
			// The speed overload writes the targets first, then the per-axis speeds.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// With the loop's trailing space, this leaves two spaces before the speed list.
			sb.Append( " " );
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				// As in MoveInc, each axis gets its own speed term written as "F<s>" with no space
				// after F. Example: "MOVEABS @<a> <p1> @<b> <p2>  @<a> F<s1> @<b> F<s2> ".
				sb.Append( " F" );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveAbs( bool executeInBgThread, Int32 axisIndex, Double Distance, Double Speed )
		{
			// The single axis appears twice: once with its target and once with its speed.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// This space separates the target from the repeated axis.
			sb.Append( " " );
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			// The axis repeats with its speed, giving "MOVEABS @<a> <p> @<a> F<s>".
			sb.Append( " F" );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveAbs( bool executeInBgThread, String[] axisNames, Double[] Distance, Double[] Speed )
		{
			// Names get the same two-list layout as indexes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// Two spaces separate the targets from the speeds.
			sb.Append( " " );
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " F" );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveAbs( bool executeInBgThread, String axisName, Double Distance, Double Speed )
		{
			// The single name is wrapped, and the axis then appears twice.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// One space separates the target from "@<a> F<s>".
			sb.Append( " " );
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " F" );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveAbs( bool executeInBgThread, AxisMask axisMask, Double[] Distance, Double[] Speed )
		{
			// Both arrays pair by position with the mask's axis order.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Distance.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
				sb.Append( this.ToString( Distance[i] ) );
				sb.Append( " " );
			}
			// The speed list follows after two spaces.
			sb.Append( " " );
			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if( Speed.Length != axes.Count ) throw new ArgumentOutOfRangeException( "Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " F" );
				sb.Append( this.ToString( Speed[i] ) );
				sb.Append( " " );
			}

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command MOVEABS) Defines a distance vector to be executed in the controller
		/// 			either with the START command Programmed Absolute Motion or during external
		/// 			motion programming.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="Distance">	New distance.</param>
		/// <param name="speed">	  Speed.</param>
		public void MoveAbs( bool executeInBgThread, AxisMask axisMask, Double Distance, Double Speed )
		{
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "MOVEABS " );

			// A mask paired with scalar values must select exactly one axis; any other count
			// throws.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( Distance ) );
			// The scalar speed follows the repeated axis.
			sb.Append( " " );
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " F" );
			sb.Append( this.ToString( Speed ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command BLOCKMOTION) Controls intertask motion blocking. When ON, motion
		/// 			specified in this task will not start until motion in all other tasks has
		/// 			finished. When OFF, this task can immediately begin motion, though other
		/// 			tasks may still be processing motion.</summary>
		/// <param name="axisIndexes"> One or two axes should be selected. When one axis is selected,
        /// that axis will be affected. When two axes are selected, either axis could affect the
        /// change.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void BlockMotion( bool executeInBgThread, Int32[] axisIndexes, OnOff OnOff )
		{
			// BLOCKMOTION writes the axis list followed by one ON/OFF value that applies to every
			// listed axis.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "BLOCKMOTION " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// With the loop's trailing space, two spaces come before the OnOff text: "BLOCKMOTION
			// @<a> @<b>  <onoff>".
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command BLOCKMOTION) Controls intertask motion blocking. When ON, motion
		/// 			specified in this task will not start until motion in all other tasks has
		/// 			finished. When OFF, this task can immediately begin motion, though other
		/// 			tasks may still be processing motion.</summary>
		/// <param name="axisIndex"> One or two axes should be selected. When one axis is selected,
        /// that axis will be affected. When two axes are selected, either axis could affect the
        /// change.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void BlockMotion( bool executeInBgThread, Int32 axisIndex, OnOff OnOff )
		{
			// The one-axis overload accepts a single axis only, even though the command itself
			// allows two.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "BLOCKMOTION " );

			// Any count other than one throws. Use an array or mask overload to pass two axes.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command BLOCKMOTION) Controls intertask motion blocking. When ON, motion
		/// 			specified in this task will not start until motion in all other tasks has
		/// 			finished. When OFF, this task can immediately begin motion, though other
		/// 			tasks may still be processing motion.</summary>
		/// <param name="axisNames"> One or two axes should be selected. When one axis is selected, that
        /// axis will be affected. When two axes are selected, either axis could affect the
        /// change.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void BlockMotion( bool executeInBgThread, String[] axisNames, OnOff OnOff )
		{
			// Names follow the same layout, with OnOff after the list.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "BLOCKMOTION " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// The OnOff text is written once for all the named axes.
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command BLOCKMOTION) Controls intertask motion blocking. When ON, motion
		/// 			specified in this task will not start until motion in all other tasks has
		/// 			finished. When OFF, this task can immediately begin motion, though other
		/// 			tasks may still be processing motion.</summary>
		/// <param name="axisName"> One or two axes should be selected. When one axis is selected, that
        /// axis will be affected. When two axes are selected, either axis could affect the
        /// change.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void BlockMotion( bool executeInBgThread, String axisName, OnOff OnOff )
		{
			// The single name is wrapped in a one-element array for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "BLOCKMOTION " );

			// Exactly one axis is required, giving "BLOCKMOTION @<a> <onoff>".
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command BLOCKMOTION) Controls intertask motion blocking. When ON, motion
		/// 			specified in this task will not start until motion in all other tasks has
		/// 			finished. When OFF, this task can immediately begin motion, though other
		/// 			tasks may still be processing motion.</summary>
		/// <param name="axisMask"> One or two axes should be selected. When one axis is selected, that
        /// axis will be affected. When two axes are selected, either axis could affect the
        /// change.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void BlockMotion( bool executeInBgThread, AxisMask axisMask, OnOff OnOff )
		{
			// An empty mask throws before any text is sent.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "BLOCKMOTION " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// The OnOff value follows the mask's axis list after two spaces.
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command WAIT MODE) Waits until the motion profile is complete before
		/// 			continuing to the next command.</summary>
		/// <param name="type">	Type of the wait (type of input to wait on).</param>
		public void WaitMode( bool executeInBgThread, WaitType Type )
		{
			var axes = this.AxisEnumerator;

			var sb = new System.Text.StringBuilder();
			// WAIT MODE carries no axes. The Type value is formatted by the base class's ToString
			// overload for WaitType.
			sb.Append( "WAIT MODE " );
			sb.Append( this.ToString( Type ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}

		/// <summary>	(Command AUTOFOCUS) Toggles on-the-fly calibration of Z-axis correction.</summary>
		/// <param name="axisIndexes">	.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void AutoFocus( bool executeInBgThread, Int32[] axisIndexes, OnOff OnOff )
		{
			// AUTOFOCUS uses the same axis-list-then-OnOff layout as BLOCKMOTION.
			var axes = new AxisSelectionEnumerator( this.Controller, axisIndexes, "axisIndexes" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "AUTOFOCUS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// Two spaces come before the OnOff text after a multi-axis list.
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command AUTOFOCUS) Toggles on-the-fly calibration of Z-axis correction.</summary>
		/// <param name="axisIndex">	.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void AutoFocus( bool executeInBgThread, Int32 axisIndex, OnOff OnOff )
		{
			// The single index is validated through a one-element array.
			var axes = new AxisSelectionEnumerator( this.Controller, new Int32[] { axisIndex }, "axisIndex" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "AUTOFOCUS " );

			// Any count other than one throws, giving "AUTOFOCUS @<a> <onoff>" when valid.
			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command AUTOFOCUS) Toggles on-the-fly calibration of Z-axis correction.</summary>
		/// <param name="axisNames">	.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void AutoFocus( bool executeInBgThread, String[] axisNames, OnOff OnOff )
		{
			// Names follow the index layout.
			var axes = new AxisSelectionEnumerator( this.Controller, axisNames, "axisNames" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "AUTOFOCUS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command AUTOFOCUS) Toggles on-the-fly calibration of Z-axis correction.</summary>
		/// <param name="axisName">	.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void AutoFocus( bool executeInBgThread, String axisName, OnOff OnOff )
		{
			// The single name is wrapped for validation.
			var axes = new AxisSelectionEnumerator( this.Controller, new String[] { axisName }, "axisName" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "AUTOFOCUS " );

			if( axes.Count != 1 ) throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			sb.Append( "@" );
			sb.Append( axes[0] );
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
		/// <summary>	(Command AUTOFOCUS) Toggles on-the-fly calibration of Z-axis correction.</summary>
		/// <param name="axisMask">	.</param>
		/// <param name="OnOff">	On/Off.</param>
		public void AutoFocus( bool executeInBgThread, AxisMask axisMask, OnOff OnOff )
		{
			// An empty mask throws rather than sending AUTOFOCUS with no axes.
			var axes = new AxisSelectionEnumerator( this.Controller, axisMask, "axisMask" );
			var sb = new System.Text.StringBuilder();
			sb.Append( "AUTOFOCUS " );

			if( axes.Count <= 0 ) throw new ArgumentOutOfRangeException( axes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for( int i = 0; i < axes.Count; i++ )
			{
				sb.Append( "@" );
				sb.Append( axes[i] );
				sb.Append( " " );
			}
			// One OnOff value applies to every axis the mask selects.
			sb.Append( " " );
			sb.Append( this.ToString( OnOff ) );

			var t = new System.Threading.ThreadStart( () => this.Controller.Commands.ExecuteInternal( this.TaskNumber, sb.ToString() ) );
			if( !executeInBgThread ) t();
			else InternalUtilities.ExecuteAsynch( t );
		}
	}
}
