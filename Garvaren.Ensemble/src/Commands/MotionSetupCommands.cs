using System;
using System.Text;
using Garvaren.Ensemble.Information;


namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Commands for setting up a particular motion.
	/// </summary>
	public class MotionSetupCommands : CommandCategory
	{
		/// <summary>
		/// Motion setup commands constructor.
		/// </summary>
		internal MotionSetupCommands( Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator ) : base( controller, taskNumber, axisEnumerator )
		{
		}
		
		/// <param name="PlaneNumber">
		/// Plane number
		/// 
		/// Type: integer
		/// </param>
		public void Plane( int PlaneNumber )
		{
			// The AxisEnumerator value is read and thrown away. The command string built here
			// names no axis and carries only the plane number.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "PLANE" + " " );
			buff.Append( this.ToString( PlaneNumber ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Value">
		///  a Value between 0.0 and 1.0 defines the percentage of ACC and DEC time to use for the S - curve.The larger the value, the more the acceleration rate changes at the beginning and end of the frame.
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		///  a Value between 0.0 and 1.0 defines the percentage of ACC and DEC time to use for the S - curve.The larger the value, the more the acceleration rate changes at the beginning and end of the frame.
		/// 
		/// </remarks>
		public void Scurve( double Value )
		{
			// The AxisEnumerator read is discarded. SCURVE is sent with no "@axis" token, only the
			// value.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SCURVE" + " " );
			// The value is sent exactly as formatted, with no range check on this side. A value
			// outside 0.0 to 1.0 reaches the controller unchanged.
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Set the motion parameter mode to absolute.
		/// </summary>
		/// <remarks>
		/// ABS sets the axismotion parametermode to absolute moves.
		/// </remarks>
		public void Absolute()
		{
			// ABS takes no argument and no axis token. The AxisEnumerator read is discarded.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "ABS" );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Set the motion parameter mode to incremental.
		/// </summary>
		/// <remarks>
		/// INC sets the axis motion parameter mode to incremental moves.
		/// </remarks>
		public void Incremental()
		{
			// INC takes no argument and no axis token. The AxisEnumerator read is discarded.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "INC" );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <param name="Mode">
		/// Mode to use for ramping the axis.  Use either LINEAR to apply linear ramping, or  EXPONENTIAL to apply exponential ramping.
		///
		/// </param>
		/// <remarks>
		/// Modes of ramping are LINEAR or  EXPONENTIAL of the selected axis.
		/// </remarks>
		public void RampMode( RampMode Mode )
		{
			// This form sends "RAMP MODE <mode>" with no "@axis" token. The overloads below put
			// axis tokens before the mode.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP MODE" + " " );
			buff.Append( this.ToString( Mode ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampMode( int[] axisIndexes, RampMode Mode )
		{
			// The array may name several axes; all of them go into one RAMP MODE command, so the
			// controller gets them together rather than one call per axis.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisIndexes, "axisIndexes" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP MODE" + " " );
			// An empty selection would send a bare "RAMP MODE <mode>" that names no axis, so it is
			// refused before anything is sent.
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// Each axis adds "@<axis> " in the order the enumerator yields them. With axes A and B
			// the command is "RAMP MODE @A @B <mode>", and the mode applies to every axis listed.
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
			}
			// The mode comes once, after all axis tokens. Moving it inside the loop would change
			// the command into one the per-axis value overloads use.
			buff.Append( this.ToString( Mode ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampMode( int axisIndex, RampMode Mode )
		{
			// The single index is wrapped in a one-element array so it can use the same axis
			// selection and validation as the array overload.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new int[] { axisIndex }, "axisIndex" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP MODE" + " " );
			// Anything other than exactly one resolved axis is rejected, so this overload always
			// sends exactly one "@<axis>" token.
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Mode ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampMode( string[] axisNames, RampMode Mode )
		{
			// Names are resolved through the selection enumerator. The built command uses what its
			// indexer returns, not the names as given.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisNames, "axisNames" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP MODE" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
			}
			buff.Append( this.ToString( Mode ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampMode( string axisName, RampMode Mode )
		{
			// A single name is wrapped in a one-element array so it goes through the same name
			// resolution as the array overload.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new string[] { axisName }, "axisName" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP MODE" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Mode ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampMode( AxisMask axisMask, RampMode Mode )
		{
			// The mask is expanded by the enumerator into the axes it selects. A mask that selects
			// nothing gives Count 0 and is caught below.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP MODE" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
			}
			buff.Append( this.ToString( Mode ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <param name="Value">
		///  is an absolute distance for deceleration frames.If Value is zero, the setting for RAMP TIME is used.If Value is a negative number, the value is ignored and rAmpValue is set to zero.
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		///  Syntax Description  nnnn Table 4.4. Ramping Selections
		///  is an absolute distance for deceleration frames.If Value is zero, the setting for RAMP TIME is used.If Value is a negative number, the value is ignored and rAmpValue is set to zero.
		/// 
		/// </remarks>
		public void RampDist( double Value )
		{
			// This form sends "RAMP DIST <value>" with no axis token. Zero and negative values are
			// passed on unchanged; how they are treated is left to the controller.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Sets the ramp distance for acceleration.
		/// </summary>
		/// <param name="Value">
		/// Distance of the acceleration.
		/// </param>
		/// <remarks>
		/// Ramping distance is the value the axis travels in accel phase if ramping with distance and RAMPMODE = EXPONENTIAL.
		/// </remarks>
		public void RampDistAccel( double Value )
		{
			// ACCEL is a keyword between RAMP DIST and the value, giving "RAMP DIST ACCEL
			// <value>". Swapping the order would give a different command.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			buff.Append( "ACCEL" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Sets the ramp distance for deceleration.
		/// </summary>
		/// <param name="Value">
		/// Distance of the deceleration.
		/// </param>
		/// <remarks>
		/// Ramping distance is the value the axis travels in deceleration phase if ramping with distance and RAMPMODE = EXPONENTIAL.
		/// </remarks>
		public void RampDistDecel( double Value )
		{
			// Same layout as the accel form, with DECEL as the keyword: "RAMP DIST DECEL <value>".
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			buff.Append( "DECEL" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampDist( int[] axisIndexes, double[] Value )
		{
			// This overload pairs axes with values by position. Value[i] belongs to the i-th axis
			// the enumerator yields, not to the i-th input index.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisIndexes, "axisIndexes" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			// Zero axes is refused first, so an empty selection never reaches the length check or
			// the controller.
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			// The value array must be exactly as long as the resolved axis count. One value per
			// axis is the only shape accepted; extra or missing values throw before anything is
			// sent.
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			// Each axis adds "@<axis> <value> ". With axes A and B and values 1.5 and 2, the text
			// is "RAMP DIST @A 1.5 @B 2 ", ending in a space.
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampDist( int axisIndex, double Value )
		{
			// One axis and one value give "RAMP DIST @<axis> <value>", with no trailing space,
			// unlike the array form.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new int[] { axisIndex }, "axisIndex" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampDist( string[] axisNames, double[] Value )
		{
			// Values pair by position with the axes as the enumerator resolves the names.
			// Value.Length must equal that resolved count.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisNames, "axisNames" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampDist( string axisName, double Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new string[] { axisName }, "axisName" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampDist( AxisMask axisMask, double[] Value )
		{
			// The mask's axes come out in the enumerator's order, and Value must list one entry
			// per selected axis in that same order.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampDist( AxisMask axisMask, double Value )
		{
			// A scalar value with a mask is accepted only when the mask selects exactly one axis.
			// A mask with two axes throws here instead of sending the same value to both.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP DIST" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <param name="Value">
		/// Range is from 0 to maximum unit rate.  Default is maximum unit rate.
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		/// Ramping rate is the rate of acceleration if ramping is set to EXPONENTIAL mode.
		/// </remarks>
		public void RampRate( double Value )
		{
			// This form sends "RAMP RATE <value>" with no axis token.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Sets the ramp rate for acceleration.
		/// </summary>
		/// <param name="Value">
		/// Range is from 0 to maximum unit rate.  Default is maximum unit rate.
		/// </param>
		/// <remarks>
		/// Ramping rate is the rate of acceleration if ramping is set to EXPONENTIAL mode.
		/// </remarks>
		public void RampRateAccel( double Value )
		{
			// Gives "RAMP RATE ACCEL <value>"; the keyword must sit between RAMP RATE and the
			// value.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			buff.Append( "ACCEL" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Sets the ramp rate for deceleration.
		/// </summary>
		/// <param name="Value">
		/// Range is from 0 to maximum unit rate.  Default is maximum unit rate.
		/// </param>
		/// <remarks>
		/// Ramping rate is the rate of deceleration if ramping is set to EXPONENTIAL mode.
		/// </remarks>
		public void RampRateDecel( double Value )
		{
			// Gives "RAMP RATE DECEL <value>".
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			buff.Append( "DECEL" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampRate( int[] axisIndexes, double[] Value )
		{
			// Per-axis rates pair by position with the resolved axes, and the lengths must match
			// exactly.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisIndexes, "axisIndexes" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			// With axes A and B and rates 10 and 20, the text is "RAMP RATE @A 10 @B 20 ".
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampRate( int axisIndex, double Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new int[] { axisIndex }, "axisIndex" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampRate( string[] axisNames, double[] Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisNames, "axisNames" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampRate( string axisName, double Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new string[] { axisName }, "axisName" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampRate( AxisMask axisMask, double[] Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampRate( AxisMask axisMask, double Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP RATE" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Sets the maximum period in which the acceleration/deceleration segments occur.
		/// </summary>
		/// <param name="Value">
		/// Maximum accel/decel.
		/// </param>
		/// <remarks>
		/// Valid Time between 0 and maximum long integer; defaults to 100 msec. Sets the maximum period in which the acceleration / deceleration segments occur.
		/// </remarks>
		public void RampTime( double Value )
		{
			// This form sends "RAMP TIME <value>" with no axis token. The value is not
			// range-checked here.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Sets the period for acceleration.
		/// </summary>
		/// <param name="Value">
		/// Period for acceleration in milliseconds.
		/// </param>
		/// <remarks>
		/// The amount of time the axis takes to accelerate.  A value between 0 and maximum long integer.
		/// </remarks>
		public void RampTimeAccel( double Value )
		{
			// Gives "RAMP TIME ACCEL <value>".
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			buff.Append( "ACCEL" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <summary>
		/// Sets the period for deceleration.
		/// </summary>
		/// <param name="Value">
		/// period for deceleration in milliseconds.
		/// </param>
		/// <remarks>
		/// The amount of time the axis takes to decelerate.  A value between 0 and maximum long integer.
		/// </remarks>
		public void RampTimeDecel( double Value )
		{
			// Gives "RAMP TIME DECEL <value>".
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			buff.Append( "DECEL" + " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampTime( int[] axisIndexes, double[] Value )
		{
			// Per-axis times pair by position with the resolved axes, and the lengths must match
			// exactly.
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisIndexes, "axisIndexes" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			// With axes A and B and times 100 and 250, the text is "RAMP TIME @A 100 @B 250 ".
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampTime( int axisIndex, double Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new int[] { axisIndex }, "axisIndex" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampTime( string[] axisNames, double[] Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisNames, "axisNames" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampTime( string axisName, double Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new string[] { axisName }, "axisName" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampTime( AxisMask axisMask, double[] Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			if ( Value.Length != axisEnumerator.Count )
				throw new ArgumentOutOfRangeException( "Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
				buff.Append( this.ToString( Value[ axis ] ) );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void RampTime( AxisMask axisMask, double Value )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RAMP TIME" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			buff.Append( " " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		/// <param name="Axis">
		/// Axis for which to set external position
		/// </param>
		/// <param name="Value">
		///  is a value in user units assigned to specified axis to set its external position.The axis must be enabled, but the servo MUST be turned off (using SERVO OFF) before issuing this command.
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		///  is a value in user units assigned to specified axis to set its external position.The axis must be enabled, but the servo MUST be turned off (using SERVO OFF) before issuing this command.
		/// 
		/// </remarks>
		public void SetExtPos( int Axis, double Value )
		{
			// The int is used directly as the axis number. It does not pass through the selection
			// enumerator, so it gets no axis-count check here.
			var axis = Axis;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SETEXTPOS" + " " );
			// SETEXTPOS separates the axis and the value with ", ". Axis 3 and value 12.5 give
			// "SETEXTPOS @3, 12.5".
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( ", " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Axis for which to set external position
		/// </param>
		/// <param name="Value">
		///  is a value in user units assigned to specified axis to set its external position.The axis must be enabled, but the servo MUST be turned off (using SERVO OFF) before issuing this command.
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		///  is a value in user units assigned to specified axis to set its external position.The axis must be enabled, but the servo MUST be turned off (using SERVO OFF) before issuing this command.
		/// 
		/// </remarks>
		public void SetExtPos( string Axis, double Value )
		{
			// The name is turned into an axis number through Controller.Information.Axes. The
			// lookup happens before any command text is built.
			var axis = Controller.Information.Axes[ Axis ].Number;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SETEXTPOS" + " " );
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( ", " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Positional offset axis
		/// </param>
		/// <param name="Value">
		///  is the numeric value in user units that is to be set as the position offset.
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		/// POSOFFSET SET moves the offset gap between internal and external position on the specified axis (or axes) to be equal to the user - specified  value.The axis can be either running or stopped, but the servo MUST be turned off with SERVO OFF before you issue a SET command.
		/// </remarks>
		public void PosOffsetSet( int Axis, double Value )
		{
			// The int goes straight into the command as the axis number, without enumerator
			// validation.
			var axis = Axis;
			StringBuilder buff = new StringBuilder();
			buff.Append( "POSOFFSET" + " " );
			buff.Append( "SET" + " " );
			// Axis 1 and offset 0.25 give "POSOFFSET SET @1, 0.25"; the comma separator matches
			// SETEXTPOS.
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( ", " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Positional offset axis
		/// </param>
		/// <param name="Value">
		///  is the numeric value in user units that is to be set as the position offset.
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		/// POSOFFSET SET moves the offset gap between internal and external position on the specified axis (or axes) to be equal to the user - specified  value.The axis can be either running or stopped, but the servo MUST be turned off with SERVO OFF before you issue a SET command.
		/// </remarks>
		public void PosOffsetSet( string Axis, double Value )
		{
			// The name is resolved to its axis number through the controller's axis information
			// before the command is built.
			var axis = Controller.Information.Axes[ Axis ].Number;
			StringBuilder buff = new StringBuilder();
			buff.Append( "POSOFFSET" + " " );
			buff.Append( "SET" + " " );
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( ", " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Positional offset axis
		/// </param>
		/// <remarks>
		/// POSOFFSET CLEAR removes the position offset value from the specified axis or axes.You can use this command when the axis is either stopped or running.
		/// </remarks>
		public void PosOffsetClear( int Axis )
		{
			var axis = Axis;
			StringBuilder buff = new StringBuilder();
			buff.Append( "POSOFFSET" + " " );
			buff.Append( "CLEAR" + " " );
			// CLEAR takes no value, so the command ends at the axis token: "POSOFFSET CLEAR @<n>".
			buff.Append( "@" ); buff.Append( this.ToString( axis ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Positional offset axis
		/// </param>
		/// <remarks>
		/// POSOFFSET CLEAR removes the position offset value from the specified axis or axes.You can use this command when the axis is either stopped or running.
		/// </remarks>
		public void PosOffsetClear( string Axis )
		{
			var axis = Controller.Information.Axes[ Axis ].Number;
			StringBuilder buff = new StringBuilder();
			buff.Append( "POSOFFSET" + " " );
			buff.Append( "CLEAR" + " " );
			buff.Append( "@" ); buff.Append( this.ToString( axis ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Axis on which to set scale factor.
		/// </param>
		/// <param name="Value">
		/// Desired scale factor, defaults to 1.0.
		/// </param>
		/// <remarks>
		/// Modifies the scale factor used in the position loop for the specified axis.The default value of 1 should be used except when special circumstances require a modified setting.The Status2 @LINSCALE status bit indicates when a scale factor other than 1 is being used.If your system has a digital drive, a position feedback scale sent to the drive may also be used internally.This feedback scale may affect the scale factor shown in the Ensemble Console Setup page.
		/// </remarks>
		public void ScaleFactorSet( int Axis, double Value )
		{
			// The int is used as the axis number with no selection check.
			var axis = Axis;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SCALEFACTOR" + " " );
			buff.Append( "SET" + " " );
			// Axis 2 and factor 1.0 give "SCALEFACTOR SET @2, 1".
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( ", " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Axis on which to set scale factor.
		/// </param>
		/// <param name="Value">
		/// Desired scale factor, defaults to 1.0.
		/// </param>
		/// <remarks>
		/// Modifies the scale factor used in the position loop for the specified axis.The default value of 1 should be used except when special circumstances require a modified setting.The Status2 @LINSCALE status bit indicates when a scale factor other than 1 is being used.If your system has a digital drive, a position feedback scale sent to the drive may also be used internally.This feedback scale may affect the scale factor shown in the Ensemble Console Setup page.
		/// </remarks>
		public void ScaleFactorSet( string Axis, double Value )
		{
			// The name is resolved to its axis number through the controller's axis information.
			var axis = Controller.Information.Axes[ Axis ].Number;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SCALEFACTOR" + " " );
			buff.Append( "SET" + " " );
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( ", " );
			buff.Append( this.ToString( Value ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Axis for which to clear scale factor
		/// </param>
		/// <remarks>
		/// Clears the scale factor on the specified axis and removes the @LINSCALE status.The default value of 1 is used in the position loop.
		/// </remarks>
		public void ScaleFactorClear( int Axis )
		{
			var axis = Axis;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SCALEFACTOR" + " " );
			buff.Append( "CLEAR" + " " );
			// The command ends at the axis token, with no value: "SCALEFACTOR CLEAR @<n>".
			buff.Append( "@" ); buff.Append( this.ToString( axis ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Axis for which to clear scale factor
		/// </param>
		/// <remarks>
		/// Clears the scale factor on the specified axis and removes the @LINSCALE status.The default value of 1 is used in the position loop.
		/// </remarks>
		public void ScaleFactorClear( string Axis )
		{
			var axis = Controller.Information.Axes[ Axis ].Number;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SCALEFACTOR" + " " );
			buff.Append( "CLEAR" + " " );
			buff.Append( "@" ); buff.Append( this.ToString( axis ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void Reconcile( int[] axisIndexes )
		{
			// RECONCILE takes only axis tokens and no value. Axes A and B give "RECONCILE @A @B ".
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisIndexes, "axisIndexes" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RECONCILE" + " " );
			// An empty selection is refused, so RECONCILE is never sent without an axis.
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void Reconcile( int axisIndex )
		{
			// A single index must resolve to exactly one axis. The text has no trailing space:
			// "RECONCILE @<axis>".
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new int[] { axisIndex }, "axisIndex" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RECONCILE" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void Reconcile( string[] axisNames )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisNames, "axisNames" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RECONCILE" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void Reconcile( string axisName )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, new string[] { axisName }, "axisName" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RECONCILE" + " " );
			if ( axisEnumerator.Count != 1 )
				throw new ArgumentOutOfRangeException( "AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected );
			buff.Append( "@" );
			buff.Append( axisEnumerator[ 0 ] );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public void Reconcile( AxisMask axisMask )
		{
			var axisEnumerator = new AxisSelectionEnumerator( Controller, axisMask, "axisMask" );

			StringBuilder buff = new StringBuilder();
			buff.Append( "RECONCILE" + " " );
			if ( axisEnumerator.Count <= 0 )
				throw new ArgumentOutOfRangeException( axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected );
			for ( int axis = 0; axis < axisEnumerator.Count; axis++ )
			{
				buff.Append( "@" );
				buff.Append( axisEnumerator[ axis ] );
				buff.Append( " " );
			}
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Percentage">
		/// time scale percentage
		/// 
		/// Type: device dependent
		/// </param>
		/// <remarks>
		/// Scales time by this percentage, which causes all scheduled speeds and timing functions to be affected accordingly. For example, if TIMESCALE = .5 then the axes will only be half as fast as normal and all timing (WAIT, DWELL, and so forth) functions will take twice as long.
		/// </remarks>
		public void TimeScale( double Percentage )
		{
			// TIMESCALE takes only the number and no axis token. The AxisEnumerator read is
			// discarded.
			_ = AxisEnumerator;
			StringBuilder buff = new StringBuilder();
			buff.Append( "TIMESCALE" + " " );
			// The value is sent as given. At 0.5, the remarks describe half speed and twice the
			// wait time.
			buff.Append( this.ToString( Percentage ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Axis to close servo loop
		/// </param>
		/// <param name="OnOff">
		///  controls whether or not a the @DISABLE status will be displayed when the axis is first enabled.  If set to OFF then  the axis  will operate in servo mode at axis level, but in open loop mode at the system level if the @DISABLE system status is displayed.
		/// 
		/// Type: OnOff
		/// </param>
		/// <remarks>
		/// The SERVO OFF command stops the axis's motor by opening the controller's output stage, which stops voltage from reaching the amplifier or power valve. Under certain conditions, SERVO OFF also blocks the transmission of velocity commands to the drive.
		/// </remarks>
		public void Servo( int Axis, OnOff OnOff )
		{
			// The int is used as the axis number directly. Unlike SETEXTPOS, SERVO separates the
			// axis and the state with a space, not a comma.
			var axis = Axis;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SERVO" + " " );
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( " " );
			// Axis 0 and On give "SERVO @0 <On as formatted>".
			buff.Append( this.ToString( OnOff ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}
		
		/// <param name="Axis">
		/// Axis to close servo loop
		/// </param>
		/// <param name="OnOff">
		///  controls whether or not a the @DISABLE status will be displayed when the axis is first enabled.  If set to OFF then  the axis  will operate in servo mode at axis level, but in open loop mode at the system level if the @DISABLE system status is displayed.
		/// 
		/// Type: OnOff
		/// </param>
		/// <remarks>
		/// The SERVO OFF command stops the axis's motor by opening the controller's output stage, which stops voltage from reaching the amplifier or power valve. Under certain conditions, SERVO OFF also blocks the transmission of velocity commands to the drive.
		/// </remarks>
		public void Servo( string Axis, OnOff OnOff )
		{
			// The name is resolved to its axis number through the controller's axis information
			// before the text is built.
			var axis = Controller.Information.Axes[ Axis ].Number;
			StringBuilder buff = new StringBuilder();
			buff.Append( "SERVO" + " " );
			buff.Append( "@" ); buff.Append( this.ToString( axis ) ); buff.Append( " " );
			buff.Append( this.ToString( OnOff ) );
			this.Controller.Commands.ExecuteInternal( TaskNumber, buff.ToString() );
		}

		public double PosCap( int axisIndex )
		{
			// This delegates to the axis-scoped command set for a one-element selection, then
			// picks this axis's entry out of the returned collection by the same index.
			return Controller.Commands.Axes[ new int[] { axisIndex } ].Motion.Setup.PosCap()[axisIndex];
		}

		public double PosCap( int axisIndex, bool reArm )
		{
			// Same as the overload above, with reArm passed through to the axis-scoped call.
			return Controller.Commands.Axes[ new int[] { axisIndex } ].Motion.Setup.PosCap( reArm )[axisIndex];
		}

		public Garvaren.Common.Collections.INamedMaskedConstantCollection<double, string, AxisMask> PosCap( int[] axisIndexes )
		{
			// This returns the whole collection from the axis-scoped call, so the caller indexes
			// it by number, name or mask.
			return Controller.Commands.Axes[ axisIndexes ].Motion.Setup.PosCap();
		}

		public Garvaren.Common.Collections.INamedMaskedConstantCollection<double, string, AxisMask> PosCap( int[] axisIndexes, bool reArm )
		{
			return Controller.Commands.Axes[ axisIndexes ].Motion.Setup.PosCap( reArm );
		}

		public Garvaren.Common.Collections.INamedMaskedConstantCollection<double, string, AxisMask> PosCap( AxisMask axisMask )
		{
			// The mask is wrapped in a one-element array to select the axis-scoped command set.
			return Controller.Commands.Axes[ new AxisMask[] { axisMask } ].Motion.Setup.PosCap();
		}

		public Garvaren.Common.Collections.INamedMaskedConstantCollection<double, string, AxisMask> PosCap( AxisMask axisMask, bool reArm )
		{
			return Controller.Commands.Axes[ new AxisMask[] { axisMask } ].Motion.Setup.PosCap( reArm );
		}

		public double PosCap( string axisName )
		{
			// The entry is looked up by the same name used to select the axes.
			return Controller.Commands.Axes[ new string[] { axisName } ].Motion.Setup.PosCap()[axisName];
		}

		public double PosCap( string axisName, bool reArm )
		{
			// The result is looked up by name after the call made with reArm.
			return Controller.Commands.Axes[ new string[] { axisName } ].Motion.Setup.PosCap( reArm )[axisName];
		}

		public Garvaren.Common.Collections.INamedMaskedConstantCollection<double, string, AxisMask> PosCap( string[] axisNames )
		{
			return Controller.Commands.Axes[ axisNames ].Motion.Setup.PosCap();
		}

		public Garvaren.Common.Collections.INamedMaskedConstantCollection<double, string, AxisMask> PosCap( string[] axisNames, bool reArm )
		{
			return Controller.Commands.Axes[ axisNames ].Motion.Setup.PosCap( reArm );
		}

	}//class
}//namespace
