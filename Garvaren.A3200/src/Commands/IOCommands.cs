/*
 * Each public method builds one line of controller command text for I/O access or brake control
 * and passes it, together with the category's TaskNumber, to Controller.Commands.ExecuteInternal.
 * Reads have the form "$return = " followed by an I/O reference, and the value ExecuteInternal
 * hands back is cast to the method's return type. Writes have the form reference " = " value and
 * return nothing. Every I/O operation comes as a pair of overloads. One takes an axis index and
 * resolves it to a name through Controller.Information.Axes; the other takes the axis name and
 * inserts it unchanged. The Brake overloads instead go through AxisSelectionEnumerator and check
 * how many axes it yields before any text is executed.
 */
using System;

namespace Garvaren.A3200.Commands
{
	// Position based drop down tree: Syntax/Commands/I/O
	public class IOCommands : CommandCategory
	{
		/// <summary>
		/// The constructor is internal, so instances are created only inside this assembly. It
		/// forwards the controller, task number and axis enumerator unchanged to CommandCategory.
		/// </summary>
		internal IOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{}
				
		/// <summary>
		/// The index is used only to look up the axis name in Controller.Information.Axes. The
		/// command refers to the axis by that name, never by the number. For channel 2 and an index
		/// whose axis is named X, the text is "$return = $AI[2].X". The object ExecuteInternal
		/// returns is then cast to double.
		/// </summary>
		public Double AnalogInput (Int32 Channel, Int32 Axis)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$return" );
			sb.Append( " = " );
			sb.Append( "$AI[" );
			sb.Append( ToString(Channel) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			return (double)this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name is copied into the command as given, with no lookup in
		/// Controller.Information.Axes. A misspelled or empty name therefore reaches
		/// ExecuteInternal without any check in this method.
		/// </summary>
		public Double AnalogInput (Int32 Channel, String Axis)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$return" );
			sb.Append( " = " );
			sb.Append( "$AI[" );
			sb.Append( ToString(Channel) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			return (double)this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This builds an assignment rather than a read, so nothing is returned. For channel 1,
		/// axis Y and a value of 2.5, the text is "$AO[1].Y = " followed by 2.5 as formatted by
		/// ToString.
		/// </summary>
		public void AnalogOutput (Int32 Channel, Int32 Axis, Double Value)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$AO[" );
			sb.Append( ToString(Channel) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			sb.Append( " = " );
			sb.Append( ToString(Value) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This is the name-based twin of the overload above. It builds the same "$AO[channel].axis
		/// = value" text, using the caller's string verbatim.
		/// </summary>
		public void AnalogOutput (Int32 Channel, String Axis, Double Value)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$AO[" );
			sb.Append( ToString(Channel) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			sb.Append( " = " );
			sb.Append( ToString(Value) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This uses the same read pattern as AnalogInput, but with $WI and a word number in the
		/// brackets. The result is cast to int instead of double.
		/// </summary>
		public Int32 DigitalInput (Int32 Word, Int32 Axis)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$return" );
			sb.Append( " = " );
			sb.Append( "$WI[" );
			sb.Append( ToString(Word) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name overload inserts the axis string unchanged after "$WI[word].".
		/// </summary>
		public Int32 DigitalInput (Int32 Word, String Axis)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$return" );
			sb.Append( " = " );
			sb.Append( "$WI[" );
			sb.Append( ToString(Word) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This writes an integer to a word. For word 0 on axis X with a value of 5, the text is
		/// "$WO[0].X = " followed by the formatted 5.
		/// </summary>
		public void DigitalOutput (Int32 Word, Int32 Axis, Int32 Value)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$WO[" );
			sb.Append( ToString(Word) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			sb.Append( " = " );
			sb.Append( ToString(Value) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name-based form of the $WO write passes the axis string through untouched.
		/// </summary>
		public void DigitalOutput (Int32 Word, String Axis, Int32 Value)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$WO[" );
			sb.Append( ToString(Word) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			sb.Append( " = " );
			sb.Append( ToString(Value) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This reads a single bit with $DI, where the bracket holds a bit number rather than a
		/// word number. The returned value is cast to int.
		/// </summary>
		public Int32 DigitalInputBit (Int32 Bit, Int32 Axis)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$return" );
			sb.Append( " = " );
			sb.Append( "$DI[" );
			sb.Append( ToString(Bit) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name overload builds "$return = $DI[bit].name" with the caller's string.
		/// </summary>
		public Int32 DigitalInputBit (Int32 Bit, String Axis)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$return" );
			sb.Append( " = " );
			sb.Append( "$DI[" );
			sb.Append( ToString(Bit) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This writes one bit with $DO. The value is passed as an Int32 and formatted by ToString,
		/// with no range check here.
		/// </summary>
		public void DigitalOutputBit (Int32 Bit, Int32 Axis, Int32 Value)
		{
			string Axisreal = (this.Controller.Information.Axes[Axis].Name);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$DO[" );
			sb.Append( ToString(Bit) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			sb.Append( " = " );
			sb.Append( ToString(Value) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The name-based $DO write copies the axis string directly into the command.
		/// </summary>
		public void DigitalOutputBit (Int32 Bit, String Axis, Int32 Value)
		{
			string Axisreal = Axis;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "$DO[" );
			sb.Append( ToString(Bit) );
			sb.Append( "]." );
			sb.Append( ToString(Axisreal) );
			sb.Append( " = " );
			sb.Append( ToString(Value) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The index array is wrapped in an AxisSelectionEnumerator, whose constructor also
		/// receives the parameter name for error reporting. Each index it yields is converted back
		/// to an axis name before being appended.
		/// </summary>
		public void Brake (int[] axisIndexes, OnOff OnOff)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "BRAKE " );
			// An empty selection is rejected before anything is executed. The exception names the
			// argument the enumerator was built with, so here it is "axisIndexes".
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// Each axis name is followed by a space, which keeps the names separated. It also
			// leaves a trailing space after the last name.
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			// This extra space follows the loop's trailing space. For axes X and Y the text so far
			// is "BRAKE X Y  ", and the OnOff value, converted by EnumToBase and formatted by
			// ToString, comes after it.
			sb.Append( " " );
			sb.Append( ToString(EnumToBase(OnOff)) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The single index goes through the same enumerator as a one-element array. That means the
		/// enumerator's own handling of the index applies before the count check runs.
		/// </summary>
		public void Brake (int axisIndex, OnOff OnOff)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "BRAKE " );
			// The count must be exactly one. Unlike the array overloads, this exception always
			// names "AxisMask" as the parameter.
			if (axisEnumeratorTemp.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			// With exactly one axis there is no loop and only one separating space. For axis X the
			// text is "BRAKE X " followed by the OnOff value.
			sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[0]].Name) );
			sb.Append( " " );
			sb.Append( ToString(EnumToBase(OnOff)) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// This is the same flow as the index-array overload. Names are resolved by the enumerator,
		/// mapped back through Controller.Information.Axes, and an empty result throws with
		/// "axisNames".
		/// </summary>
		public void Brake (string[] axisNames, OnOff OnOff)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "BRAKE " );
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			sb.Append( " " );
			sb.Append( ToString(EnumToBase(OnOff)) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// A single name is wrapped in a one-element array and must yield exactly one axis, or the
		/// method throws naming "AxisMask".
		/// </summary>
		public void Brake (string axisName, OnOff OnOff)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "BRAKE " );
			if (axisEnumeratorTemp.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
			}
			sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[0]].Name) );
			sb.Append( " " );
			sb.Append( ToString(EnumToBase(OnOff)) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		
		/// <summary>
		/// The mask overload follows the same path as the array overloads. An empty result after
		/// enumeration throws with "axisMask" as the argument name.
		/// </summary>
		public void Brake (AxisMask axisMask, OnOff OnOff)
		{
			AxisSelectionEnumerator axisEnumeratorTemp = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "BRAKE " );
			if (axisEnumeratorTemp.Count <= 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumeratorTemp.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for( int i = 0; i < axisEnumeratorTemp.Count; ++i )
			{
				sb.Append( (this.Controller.Information.Axes[axisEnumeratorTemp[i]].Name) );
				sb.Append( " " );
			}
			sb.Append( " " );
			sb.Append( ToString(EnumToBase(OnOff)) );
			this.Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
	}
}
