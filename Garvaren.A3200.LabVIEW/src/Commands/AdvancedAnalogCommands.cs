using System;
using System.Linq;
using System.Text;

namespace Garvaren.A3200.LabVIEW.Commands
{
    using A3200 = Garvaren.A3200;
    using LabVIEW = Garvaren.A3200.LabVIEW;

    /// <summary>
    /// Provides methods for analog tracking and analog control of an axis.
    /// </summary>
    public class AdvancedAnalogCommands : CommandCategory
    {
        #region Constructors
        /// <summary>
        /// Only the facade's own command sets call this constructor, so every category shares the
        /// controller, task number and axis selection it is given.
        /// </summary>
        internal AdvancedAnalogCommands(A3200.Controller controller, int taskNumber, A3200.Commands.AxisSelectionEnumerator axisEnumerator)
            :base(controller, taskNumber, axisEnumerator)
        {
            
        }
        #endregion Constructors

        #region Commands

        #region AnalogTrack

        /// <summary>
        /// The AnalogTracking of an A3200 axis with a scaling factor
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogOutput">Analog Output of the controller.</param>
        /// <param name="ServoValue">Specifies which Servo Parameter the output channel is tracking</param>
        /// <param name="ScaleFactor">analog track scale factor</param>
        public void AnalogTrack(Boolean executeInBgThread, Int32 Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor)
        {
			// An index outside the controller's axis list fails here, before any command text is
			// built or sent; the string overload skips this lookup and passes the name through
			// unchecked.
			string axis = Controller.Information.Axes[(int)Axis].Name;

            // The whole command is one line of text, so its separators must match exactly what the
            // controller expects: commas between the axis, output and servo value, then spaced
            // keywords.
            StringBuilder sb = new StringBuilder();
            // The trailing space keeps the keyword apart from the axis name appended next.
            sb.Append("ANALOG TRACK ");

            // With axis "X", output 0, servo value 1 and scale 2.5, the finished text reads
            // "ANALOG TRACK X, 0, 1 SCALE 2.5".
            sb.Append(ToString(axis));
            sb.Append(", ");
            sb.Append(ToString(AnalogOutput));
            sb.Append(", ");
            sb.Append(ToString(ServoValue));
            sb.Append(" SCALE ");

            // The scale factor goes through the shared ToString, so any formatting of the double,
            // such as its decimal separator, is decided there rather than here.
            sb.Append(ToString(ScaleFactor));

            // On the background path this method returns before the controller has run the
            // command, so errors from that run never reach the caller; the foreground path blocks
            // until ExecuteInternal returns.
            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// The AnalogTracking of an A3200 axis with a scaling factor
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogOutput">Analog Output of the controller.</param>
        /// <param name="ServoValue">Specifies which Servo Parameter the output channel is tracking</param>
        /// <param name="ScaleFactor">analog track scale factor</param>
        public void AnalogTrack(Boolean executeInBgThread, String Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor)
        {
			// The name is used as given, with no lookup against the controller's axis list, so an
			// unknown or null name is left for ToString or the controller to reject.
			string axis = Axis;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG TRACK ");

            sb.Append(ToString(axis));
            sb.Append(", ");
            sb.Append(ToString(AnalogOutput));
            sb.Append(", ");
            sb.Append(ToString(ServoValue));
            sb.Append(" SCALE ");

            sb.Append(ToString(ScaleFactor));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// The AnalogTracking of an A3200 axis with a scaling factor
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogOutput">Analog Output of the controller.</param>
        /// <param name="ServoValue">Specifies which Servo Parameter the output channel is tracking</param>
        /// <param name="ScaleFactor">analog track scale factor</param>
        /// <param name="OffsetValue">analog track offset value</param>
        public void AnalogTrack(Boolean executeInBgThread, Int32 Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue)
        {
			// This overload adds only an offset clause after the scale, so the voltage limit
			// clause is never sent from it.
			string axis = Controller.Information.Axes[(int)Axis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG TRACK ");

            sb.Append(ToString(axis));
            sb.Append(", ");
            sb.Append(ToString(AnalogOutput));
            sb.Append(", ");
            sb.Append(ToString(ServoValue));
            sb.Append(" SCALE ");

            sb.Append(ToString(ScaleFactor));
            // The offset clause always follows the scale clause, giving for example "ANALOG TRACK
            // X, 0, 1 SCALE 2.5 OFFSET 0.1".
            sb.Append(" OFFSET ");
            sb.Append(ToString(OffsetValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// The AnalogTracking of an A3200 axis with a scaling factor
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogOutput">Analog Output of the controller.</param>
        /// <param name="ServoValue">Specifies which Servo Parameter the output channel is tracking</param>
        /// <param name="ScaleFactor">analog track scale factor</param>
        /// <param name="OffsetValue">analog track offset value</param>
        public void AnalogTrack(Boolean executeInBgThread, String Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue)
        {
			// Same command text as the indexed overload with an offset; only the way the axis name
			// is obtained differs.
			string axis = Axis;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG TRACK ");

            sb.Append(ToString(axis));
            sb.Append(", ");
            sb.Append(ToString(AnalogOutput));
            sb.Append(", ");
            sb.Append(ToString(ServoValue));
            sb.Append(" SCALE ");

            sb.Append(ToString(ScaleFactor));
            sb.Append(" OFFSET ");
            sb.Append(ToString(OffsetValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// The AnalogTracking of an A3200 axis with a scaling factor
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogOutput">Analog Output of the controller.</param>
        /// <param name="ServoValue">Specifies which Servo Parameter the output channel is tracking</param>
        /// <param name="ScaleFactor">analog track scale factor</param>
        /// <param name="OffsetValue">analog track offset value</param>
        /// <param name="MinVoltage">Minimum Voltage</param>
        /// <param name="MaxVoltage">Maximum Voltage</param>
        public void AnalogTrack(Boolean executeInBgThread, Int32 Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue, Double MinVoltage, Double MaxVoltage)
        {
			// This is the fullest form: scale, offset and then both voltage limits, in that fixed
			// order.
			string axis = Controller.Information.Axes[(int)Axis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG TRACK ");

            sb.Append(ToString(axis));
            sb.Append(", ");
            sb.Append(ToString(AnalogOutput));
            sb.Append(", ");
            sb.Append(ToString(ServoValue));
            sb.Append(" SCALE ");

            sb.Append(ToString(ScaleFactor));
            sb.Append(" OFFSET ");
            sb.Append(ToString(OffsetValue));
            // MinVoltage and MaxVoltage are sent in the order given and are not compared here, so
            // a reversed pair reaches the controller unchanged.
            sb.Append(" LIMIT ");
            sb.Append(ToString(MinVoltage));
            sb.Append(", ");
            sb.Append(ToString(MaxVoltage));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// The AnalogTracking of an A3200 axis with a scaling factor
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogOutput">Analog Output of the controller.</param>
        /// <param name="ServoValue">Specifies which Servo Parameter the output channel is tracking</param>
        /// <param name="ScaleFactor">analog track scale factor</param>
        /// <param name="OffsetValue">analog track offset value</param>
        /// <param name="MinVoltage">Minimum Voltage</param>
        /// <param name="MaxVoltage">Maximum Voltage</param>
        public void AnalogTrack(Boolean executeInBgThread, String Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue, Double MinVoltage, Double MaxVoltage)
        {
			// Same command text as the indexed overload with limits; the axis name is taken as
			// given.
			string axis = Axis;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG TRACK ");

            sb.Append(ToString(axis));
            sb.Append(", ");
            sb.Append(ToString(AnalogOutput));
            sb.Append(", ");
            sb.Append(ToString(ServoValue));
            sb.Append(" SCALE ");

            sb.Append(ToString(ScaleFactor));
            sb.Append(" OFFSET ");
            sb.Append(ToString(OffsetValue));
            sb.Append(" LIMIT ");
            sb.Append(ToString(MinVoltage));
            sb.Append(", ");
            sb.Append(ToString(MaxVoltage));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        #endregion AnalogTrack

        #region AnalogControl

        /// <summary>
        /// Applies analog control to the motion of a named axis, using the analog channel input and scaling.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogInput">Specifies axis body analog output to which the driver applies input control. These outputs are typically connected to an input that correction is based on.</param>
        /// <param name="ScaleFactor">analog control scale factor</param>
        /// <param name="OffsetValue">analog control offset value</param>
        public void AnalogControlOn(Boolean executeInBgThread, Int32 Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue)
        {
			// Unlike the tracking command, the axis is followed by a keyword, so only a space
			// separates them, not a comma.
			string axis = Controller.Information.Axes[(int)Axis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG CONTROL ");

            // The trailing space separates the axis name from the ON keyword that follows.
            sb.Append(ToString(axis)).Append(" ");

            // Input, scale and offset follow ON as one comma-separated list, for example "ANALOG
            // CONTROL X ON 2, 1.5, 0".
            sb.Append("ON ");
            sb.Append(ToString(AnalogInput));
            sb.Append(", ");
            sb.Append(ToString(ScaleFactor));
            sb.Append(", ");
            sb.Append(ToString(OffsetValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Applies analog control to the motion of a named axis, using the analog channel input and scaling.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogInput">Specifies axis body analog output to which the driver applies input control. These outputs are typically connected to an input that correction is based on.</param>
        /// <param name="ScaleFactor">analog control scale factor</param>
        /// <param name="OffsetValue">analog control offset value</param>
        public void AnalogControlOn(Boolean executeInBgThread, String Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue)
        {
			// Same command text as the indexed overload; the axis name is taken as given.
			string axis = Axis;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG CONTROL ");

            sb.Append(ToString(axis)).Append(" ");

            sb.Append("ON ");
            sb.Append(ToString(AnalogInput));
            sb.Append(", ");
            sb.Append(ToString(ScaleFactor));
            sb.Append(", ");
            sb.Append(ToString(OffsetValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Applies analog control to the motion of a named axis, using the analog channel input and scaling.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogInput">Specifies axis body analog output to which the driver applies input control. These outputs are typically connected to an input that correction is based on.</param>
        /// <param name="ScaleFactor">analog control scale factor</param>
        /// <param name="OffsetValue">analog control offset value</param>
        /// <param name="SpeedValue">analog control speed</param>
        public void AnalogControlOn(Boolean executeInBgThread, Int32 Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue, Double SpeedValue)
        {
			// The speed is a fourth item on the same list, for example "ANALOG CONTROL X ON 2,
			// 1.5, 0, 10".
			string axis = Controller.Information.Axes[(int)Axis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG CONTROL ");

            sb.Append(ToString(axis)).Append(" ");

            sb.Append("ON ");
            sb.Append(ToString(AnalogInput));
            sb.Append(", ");
            sb.Append(ToString(ScaleFactor));
            sb.Append(", ");
            sb.Append(ToString(OffsetValue));
            sb.Append(", ");
            sb.Append(ToString(SpeedValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Applies analog control to the motion of a named axis, using the analog channel input and scaling.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        /// <param name="AnalogInput">Specifies axis body analog output to which the driver applies input control. These outputs are typically connected to an input that correction is based on.</param>
        /// <param name="ScaleFactor">analog control scale factor</param>
        /// <param name="OffsetValue">analog control offset value</param>
        /// <param name="SpeedValue">analog control speed</param>
        public void AnalogControlOn(Boolean executeInBgThread, String Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue, Double SpeedValue)
        {
			// Same command text as the indexed overload with speed; the axis name is taken as
			// given.
			string axis = Axis;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG CONTROL ");

            sb.Append(ToString(axis)).Append(" ");

            sb.Append("ON ");
            sb.Append(ToString(AnalogInput));
            sb.Append(", ");
            sb.Append(ToString(ScaleFactor));
            sb.Append(", ");
            sb.Append(ToString(OffsetValue));
            sb.Append(", ");
            sb.Append(ToString(SpeedValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Removes the effects of the AnalogControl ON instruction.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        public void AnalogControlOff(Boolean executeInBgThread, Int32 Axis)
        {
			// The OFF form has no trailing arguments, giving for example "ANALOG CONTROL X OFF".
			string axis = Controller.Information.Axes[(int)Axis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG CONTROL ");

            sb.Append(ToString(axis)).Append(" ");

            sb.Append("OFF");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Removes the effects of the AnalogControl ON instruction.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="Axis">Axis as selected by the user.</param>
        public void AnalogControlOff(Boolean executeInBgThread, String Axis)
        {
			// The name is taken as given, so it must match the name used when analog control was
			// switched on, or a different axis is addressed.
			string axis = Axis;

            StringBuilder sb = new StringBuilder();
            sb.Append("ANALOG CONTROL ");

            sb.Append(ToString(axis)).Append(" ");

            sb.Append("OFF");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }
        #endregion AnalogControl

        #endregion Commands
    }
}
