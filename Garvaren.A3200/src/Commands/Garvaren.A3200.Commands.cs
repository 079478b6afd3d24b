using Garvaren.A3200.Information;
using Garvaren.A3200.Status;
using Garvaren.Common.Collections;
using System;
using System.Text;


namespace Garvaren.A3200.Commands
{
   /// <summary>
   /// Each public method builds one command line as text and runs it on this.TaskNumber through
   /// Controller.Commands.ExecuteInternal; the argument order in the string is the order the
   /// controller reads them in, so reordering appends changes which value lands in which slot.
   /// </summary>
   public class StatusCommands :  CommandCategory
   { 
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="controller"></param>
      /// <param name="taskNumber"></param>
      /// <param name="axisEnumerator"></param>
      internal StatusCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) {}
      /// <summary>
      /// Returns a selected axis event status.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      public double AxisStatus(int Axis , Garvaren.A3200.Status.AxisStatusSignal DataItem)
      {
         // The int overload turns the axis index into its configured name through
         // Controller.Information.Axes, so an index with no configured axis fails here, before any
         // command text is built or sent.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         // Prefixing "$return = " makes the controller evaluate the function and hand its value
         // back; without it ExecuteInternal has no result and the cast to double below would not
         // get a number.
         sb.Append("$return");
         sb.Append(" = AXISSTATUS");
         sb.Append("(");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         // EnumToBase sends the numeric value of the signal rather than its C# name, so the enum
         // members must keep the values the controller expects.
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(")");

         // The unboxing cast requires the result object to be a boxed double exactly; any other
         // runtime type throws InvalidCastException rather than converting.
         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Returns a selected axis event status.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      public double AxisStatus(string Axis , Garvaren.A3200.Status.AxisStatusSignal DataItem)
      {
         // The string overload passes the name through unchanged with no lookup against configured
         // axes, so a misspelled name is only caught by the controller when it parses the command.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("$return");
         sb.Append(" = AXISSTATUS");
         sb.Append("(");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(")");

         // Same result contract as the int overload: the returned object must be a boxed double.
         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Returns a selected axis event status.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      /// <param name="AdditionalData">Optional data, if required.</param>
      public double AxisStatus(int Axis , Garvaren.A3200.Status.AxisStatusSignal DataItem, int AdditionalData)
      {
         // AdditionalData is appended as a third argument, giving for example "$return =
         // AXISSTATUS(X, 5, 2)" when the name is X, the signal value is 5 and the data is 2.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("$return");
         sb.Append(" = AXISSTATUS");
         sb.Append("(");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(", ");
         sb.Append(this.ToString(AdditionalData));
         sb.Append(")");

         // The text differs from the two-argument form only by the trailing argument; the result
         // handling is the same.
         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Returns a selected axis event status.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      /// <param name="AdditionalData">Optional data, if required.</param>
      public double AxisStatus(string Axis , Garvaren.A3200.Status.AxisStatusSignal DataItem, int AdditionalData)
      {
         // The name is used as given, unlike the int overload, which looks it up.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("$return");
         sb.Append(" = AXISSTATUS");
         sb.Append("(");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(", ");
         sb.Append(this.ToString(AdditionalData));
         sb.Append(")");

         // The returned object must be a boxed double, as in the other overloads.
         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Returns a selected task event status.
      /// </summary>
      /// <param name="Task">Task number for which the status is requested.</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      public double TaskStatus(TaskId Task , Garvaren.A3200.Status.TaskStatusSignal DataItem)
      {
         // This local is never read; the command text does not depend on the axis selection.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("$return");
         sb.Append(" = TASKSTATUS");
         sb.Append("(");
         // The task is sent as its numeric value, not its name, and the command still runs on
         // this.TaskNumber, so one task can query another.
         sb.Append(this.ToString(EnumToBase(Task)));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(")");

         // The returned object must be a boxed double, as in the axis queries.
         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Returns a selected task event status.
      /// </summary>
      /// <param name="Task">Task number for which the status is requested.</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      /// <param name="AdditionalData">Optional data, if required.</param>
      public double TaskStatus(TaskId Task , Garvaren.A3200.Status.TaskStatusSignal DataItem, int AdditionalData)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("$return");
         sb.Append(" = TASKSTATUS");
         sb.Append("(");
         sb.Append(this.ToString(EnumToBase(Task)));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(", ");
         // The extra argument follows the signal, as in the three-argument axis query.
         sb.Append(this.ToString(AdditionalData));
         sb.Append(")");

         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Returns a selected system event status.
      /// </summary>
      /// <param name="DataItem">Error for which the status is requested.</param>
      public double SystemStatus(Garvaren.A3200.Status.SystemStatusSignal DataItem)
      {
         // This local is never read; system status takes no axis or task argument.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("$return");
         // With only the signal, the text reads "$return = SYSTEMSTATUS(n)".
         sb.Append(" = SYSTEMSTATUS");
         sb.Append("(");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(")");

         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Returns a selected system event status.
      /// </summary>
      /// <param name="DataItem">Error for which the status is requested.</param>
      /// <param name="AdditionalData">Optional data, if required.</param>
      public double SystemStatus(Garvaren.A3200.Status.SystemStatusSignal DataItem, int AdditionalData)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("$return");
         sb.Append(" = SYSTEMSTATUS");
         sb.Append("(");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(", ");
         sb.Append(this.ToString(AdditionalData));
         sb.Append(")");

         // The returned object must be a boxed double.
         double returnValue = (double)this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());

         return returnValue;
      }
      /// <summary>
      /// Assigns the status of a specified axis to a user-defined controller variable.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      /// <param name="AdditionalData">Optional data, if required.</param>
      /// <param name="ControllerVariable">Controller variable to place status value in.</param>
      /// <param name="SampleRate">Task sample rate multiple.</param>
      public void AxisStatusFast(int Axis , Garvaren.A3200.Status.AxisStatusSignal DataItem, int AdditionalData, string ControllerVariable, int SampleRate)
      {
         // The int overload resolves the index to an axis name first, as AxisStatus does.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         // Unlike AxisStatus this is a statement, with no "$return =" prefix and no parentheses,
         // and its result is discarded; the value is stored on the controller in
         // ControllerVariable at the given sample-rate multiple.
         sb.Append("AXISSTATUSFAST");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(", ");
         sb.Append(this.ToString(AdditionalData));
         sb.Append(", ");
         // The variable name is inserted as plain text, so it must already be a valid controller
         // variable reference; nothing here checks it.
         sb.Append(this.ToString(ControllerVariable));
         sb.Append(", ");
         sb.Append(this.ToString(SampleRate));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Assigns the status of a specified axis to a user-defined controller variable.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      /// <param name="AdditionalData">Optional data, if required.</param>
      /// <param name="ControllerVariable">Controller variable to place status value in.</param>
      /// <param name="SampleRate">Task sample rate multiple.</param>
      public void AxisStatusFast(string Axis , Garvaren.A3200.Status.AxisStatusSignal DataItem, int AdditionalData, string ControllerVariable, int SampleRate)
      {
         // The name is used as given, with no lookup against configured axes.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("AXISSTATUSFAST");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(", ");
         sb.Append(this.ToString(AdditionalData));
         sb.Append(", ");
         sb.Append(this.ToString(ControllerVariable));
         sb.Append(", ");
         sb.Append(this.ToString(SampleRate));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Assigns the status of a specified task to a user-defined array index.
      /// </summary>
      /// <param name="Task">Task number for which the status is requested.</param>
      /// <param name="DataItem">Error for which the status is requested.</param>
      /// <param name="AdditionalData">Optional data, if required.</param>
      /// <param name="ControllerVariable">Controller variable to place status value in.</param>
      /// <param name="SampleRate">Task sample rate multiple.</param>
      public void TaskStatusFast(TaskId Task , Garvaren.A3200.Status.TaskStatusSignal DataItem, int AdditionalData, string ControllerVariable, int SampleRate)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("TASKSTATUSFAST");
         sb.Append(" ");
         sb.Append(this.ToString(EnumToBase(Task)));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(DataItem)));
         sb.Append(", ");
         sb.Append(this.ToString(AdditionalData));
         sb.Append(", ");
         sb.Append(this.ToString(ControllerVariable));
         sb.Append(", ");
         sb.Append(this.ToString(SampleRate));

         // The result is discarded; this method returns nothing.
         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
   }

   /// <summary>
   /// Commands that excite or drive the servo loops or change their gains; each one is a single
   /// statement sent to this.TaskNumber with no value read back.
   /// </summary>
   public class TuningCommands :  CommandCategory
   { 
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="controller"></param>
      /// <param name="taskNumber"></param>
      /// <param name="axisEnumerator"></param>
      internal TuningCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) {}
      /// <summary>
      /// Instructs the drive to generate exciter commands suitable for tuning a closed-loop control system.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Mode">Enumerated mode constant. Must be LoopTransmissionMode.Segment To measure the transmission gain, LoopTransmissionMode.Loop To measure the loop gain.</param>
      /// <param name="Amplitude">Excitation amplitude in units. See Overview for details.</param>
      /// <param name="Frequency">Excitation frequency in Hz.</param>
      public void LoopTrans(int Axis , LoopTransmissionMode Mode, double Amplitude, double Frequency)
      {
         // The int overload resolves the axis index to its configured name first; an unknown index
         // fails before anything is sent.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("LOOPTRANS");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         // The mode goes out as its numeric enum value.
         sb.Append(this.ToString(EnumToBase(Mode)));
         sb.Append(", ");
         sb.Append(this.ToString(Amplitude));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Instructs the drive to generate exciter commands suitable for tuning a closed-loop control system.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Mode">Enumerated mode constant. Must be LoopTransmissionMode.Segment To measure the transmission gain, LoopTransmissionMode.Loop To measure the loop gain.</param>
      /// <param name="Amplitude">Excitation amplitude in units. See Overview for details.</param>
      /// <param name="Frequency">Excitation frequency in Hz.</param>
      public void LoopTrans(string Axis , LoopTransmissionMode Mode, double Amplitude, double Frequency)
      {
         // The string overload sends the axis name as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("LOOPTRANS");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(Mode)));
         sb.Append(", ");
         sb.Append(this.ToString(Amplitude));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Instructs the drive to generate exciter commands suitable for tuning a closed-loop control system.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Mode">Enumerated mode constant. Must be LoopTransmissionMode.Segment To measure the transmission gain, LoopTransmissionMode.Loop To measure the loop gain.</param>
      /// <param name="Amplitude">Excitation amplitude in units. See Overview for details.</param>
      /// <param name="Frequency">Excitation frequency in Hz.</param>
      /// <param name="Type">Enumerated mode constant.</param>
      public void LoopTrans(int Axis , LoopTransmissionMode Mode, double Amplitude, double Frequency, LoopTransmissionType Type)
      {
         // Type is an optional fifth argument; leaving it out gives the four-argument command.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("LOOPTRANS");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(Mode)));
         sb.Append(", ");
         sb.Append(this.ToString(Amplitude));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));
         sb.Append(", ");
         // Type is appended last, after Frequency, and as its numeric enum value.
         sb.Append(this.ToString(EnumToBase(Type)));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Instructs the drive to generate exciter commands suitable for tuning a closed-loop control system.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Mode">Enumerated mode constant. Must be LoopTransmissionMode.Segment To measure the transmission gain, LoopTransmissionMode.Loop To measure the loop gain.</param>
      /// <param name="Amplitude">Excitation amplitude in units. See Overview for details.</param>
      /// <param name="Frequency">Excitation frequency in Hz.</param>
      /// <param name="Type">Enumerated mode constant.</param>
      public void LoopTrans(string Axis , LoopTransmissionMode Mode, double Amplitude, double Frequency, LoopTransmissionType Type)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("LOOPTRANS");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(Mode)));
         sb.Append(", ");
         sb.Append(this.ToString(Amplitude));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));
         sb.Append(", ");
         sb.Append(this.ToString(EnumToBase(Type)));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Modify the current loop control current command.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Current">Current command in percent of full scale.</param>
      public void MComm(int Axis , double Current)
      {
         // MC separates its arguments with spaces, not the commas LOOPTRANS uses; keep that
         // spacing when editing.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         // The command keyword is "MC", not the method name MComm.
         sb.Append("MC");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append(this.ToString(Current));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Modify the current loop control current command.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Current">Current command in percent of full scale.</param>
      public void MComm(string Axis , double Current)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("MC");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append(this.ToString(Current));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Modify the current loop settings.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Current">Current command in percent of full scale.</param>
      /// <param name="Angle">Electrical angle in degrees [0,360).</param>
      public void MSet(int Axis , double Current, int Angle)
      {
         // MSET also separates its arguments with spaces; Angle is an int, so the angle is sent as
         // whole degrees only.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("MSET");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append(this.ToString(Current));
         sb.Append(" ");
         sb.Append(this.ToString(Angle));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Modify the current loop settings.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Current">Current command in percent of full scale.</param>
      /// <param name="Angle">Electrical angle in degrees [0,360).</param>
      public void MSet(string Axis , double Current, int Angle)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("MSET");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append(this.ToString(Current));
         sb.Append(" ");
         sb.Append(this.ToString(Angle));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Instructs the drive to oscillate about the present axis position. Oscillation stops when the set number of complete cycles has been performed.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Distance">Amount to move out about the present position in UNITS. Position must be absolute.</param>
      /// <param name="Frequency">Desired frequency of oscillation in HZ</param>
      /// <param name="Cycles">Number of complete oscillations</param>
      public void Oscillate(int Axis , double Distance, double Frequency, int Cycles)
      {
         // The arguments go out in the order distance, frequency, cycles, comma-separated.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("OSCILLATE");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(Distance));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));
         sb.Append(", ");
         sb.Append(this.ToString(Cycles));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Instructs the drive to oscillate about the present axis position. Oscillation stops when the set number of complete cycles has been performed.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Distance">Amount to move out about the present position in UNITS. Position must be absolute.</param>
      /// <param name="Frequency">Desired frequency of oscillation in HZ</param>
      /// <param name="Cycles">Number of complete oscillations</param>
      public void Oscillate(string Axis , double Distance, double Frequency, int Cycles)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("OSCILLATE");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(Distance));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));
         sb.Append(", ");
         sb.Append(this.ToString(Cycles));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Instructs the drive to oscillate about the present axis position. Oscillation stops when the set number of complete cycles has been performed.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Distance">Amount to move out about the present position in UNITS. Position must be absolute.</param>
      /// <param name="Frequency">Desired frequency of oscillation in HZ</param>
      /// <param name="Cycles">Number of complete oscillations</param>
      /// <param name="NumIterations">Number of times to perform the operation.</param>
      public void Oscillate(int Axis , double Distance, double Frequency, int Cycles, int NumIterations)
      {
         // NumIterations is an optional fifth argument after Cycles.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("OSCILLATE");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(Distance));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));
         sb.Append(", ");
         sb.Append(this.ToString(Cycles));
         sb.Append(", ");
         sb.Append(this.ToString(NumIterations));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Instructs the drive to oscillate about the present axis position. Oscillation stops when the set number of complete cycles has been performed.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="Distance">Amount to move out about the present position in UNITS. Position must be absolute.</param>
      /// <param name="Frequency">Desired frequency of oscillation in HZ</param>
      /// <param name="Cycles">Number of complete oscillations</param>
      /// <param name="NumIterations">Number of times to perform the operation.</param>
      public void Oscillate(string Axis , double Distance, double Frequency, int Cycles, int NumIterations)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("OSCILLATE");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(Distance));
         sb.Append(", ");
         sb.Append(this.ToString(Frequency));
         sb.Append(", ");
         sb.Append(this.ToString(Cycles));
         sb.Append(", ");
         sb.Append(this.ToString(NumIterations));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to adjust the gain constants stored in RAM for a specific axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="GainKpos">Position Loop (Kpos)</param>
      /// <param name="GainKi">Velocity Lop Integrator (Ki)</param>
      /// <param name="GainKp">Velocity Loop (Kp)</param>
      /// <param name="GainAff">Accel Feed Forward (Aff)</param>
      public void SetGain(int Axis , double GainKpos, double GainKi, double GainKp, double GainAff)
      {
         // The keyword comes after the axis, for example "SET X GAIN 1, 2, 3, 4", so the axis name
         // cannot come last.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("SET");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("GAIN");
         sb.Append(" ");
         // The gains are positional in the order Kpos, Ki, Kp, Aff; swapping appends would put a
         // value into the wrong loop term.
         sb.Append(this.ToString(GainKpos));
         sb.Append(", ");
         sb.Append(this.ToString(GainKi));
         sb.Append(", ");
         sb.Append(this.ToString(GainKp));
         sb.Append(", ");
         sb.Append(this.ToString(GainAff));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to adjust the gain constants stored in RAM for a specific axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="GainKpos">Position Loop (Kpos)</param>
      /// <param name="GainKi">Velocity Lop Integrator (Ki)</param>
      /// <param name="GainKp">Velocity Loop (Kp)</param>
      /// <param name="GainAff">Accel Feed Forward (Aff)</param>
      public void SetGain(string Axis , double GainKpos, double GainKi, double GainKp, double GainAff)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("SET");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("GAIN");
         sb.Append(" ");
         sb.Append(this.ToString(GainKpos));
         sb.Append(", ");
         sb.Append(this.ToString(GainKi));
         sb.Append(", ");
         sb.Append(this.ToString(GainKp));
         sb.Append(", ");
         sb.Append(this.ToString(GainAff));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to adjust the gain constants stored in RAM for a specific axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="GainKpos">Position Loop (Kpos)</param>
      /// <param name="GainKi">Velocity Lop Integrator (Ki)</param>
      /// <param name="GainKp">Velocity Loop (Kp)</param>
      /// <param name="GainAff">Accel Feed Forward (Aff)</param>
      /// <param name="GainKd1">Derivative 1 (Kd1)</param>
      /// <param name="GainKpi">Integration Differentiator (Kpi)</param>
      /// <param name="GainKp1">Integration Differentiator break point 1 (Kp1)</param>
      /// <param name="GainVff">Velocity Feed Forward</param>
      /// <param name="GainPff">Position Feed Forward</param>
      /// <param name="GainDff">Derivative Feed Forward</param>
      public void SetGain(int Axis , double GainKpos, double GainKi, double GainKp, double GainAff, double GainKd1, double GainKpi, double GainKp1, double GainVff, double GainPff, double GainDff)
      {
         // The ten-gain form puts Kd1, Kpi, Kp1, Vff, Pff and Dff after the first four in that
         // fixed order.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("SET");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("GAIN");
         sb.Append(" ");
         sb.Append(this.ToString(GainKpos));
         sb.Append(", ");
         sb.Append(this.ToString(GainKi));
         sb.Append(", ");
         sb.Append(this.ToString(GainKp));
         sb.Append(", ");
         sb.Append(this.ToString(GainAff));
         sb.Append(", ");
         sb.Append(this.ToString(GainKd1));
         sb.Append(", ");
         sb.Append(this.ToString(GainKpi));
         sb.Append(", ");
         sb.Append(this.ToString(GainKp1));
         sb.Append(", ");
         sb.Append(this.ToString(GainVff));
         sb.Append(", ");
         sb.Append(this.ToString(GainPff));
         sb.Append(", ");
         sb.Append(this.ToString(GainDff));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to adjust the gain constants stored in RAM for a specific axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="GainKpos">Position Loop (Kpos)</param>
      /// <param name="GainKi">Velocity Lop Integrator (Ki)</param>
      /// <param name="GainKp">Velocity Loop (Kp)</param>
      /// <param name="GainAff">Accel Feed Forward (Aff)</param>
      /// <param name="GainKd1">Derivative 1 (Kd1)</param>
      /// <param name="GainKpi">Integration Differentiator (Kpi)</param>
      /// <param name="GainKp1">Integration Differentiator break point 1 (Kp1)</param>
      /// <param name="GainVff">Velocity Feed Forward</param>
      /// <param name="GainPff">Position Feed Forward</param>
      /// <param name="GainDff">Derivative Feed Forward</param>
      public void SetGain(string Axis , double GainKpos, double GainKi, double GainKp, double GainAff, double GainKd1, double GainKpi, double GainKp1, double GainVff, double GainPff, double GainDff)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("SET");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("GAIN");
         sb.Append(" ");
         sb.Append(this.ToString(GainKpos));
         sb.Append(", ");
         sb.Append(this.ToString(GainKi));
         sb.Append(", ");
         sb.Append(this.ToString(GainKp));
         sb.Append(", ");
         sb.Append(this.ToString(GainAff));
         sb.Append(", ");
         sb.Append(this.ToString(GainKd1));
         sb.Append(", ");
         sb.Append(this.ToString(GainKpi));
         sb.Append(", ");
         sb.Append(this.ToString(GainKp1));
         sb.Append(", ");
         sb.Append(this.ToString(GainVff));
         sb.Append(", ");
         sb.Append(this.ToString(GainPff));
         sb.Append(", ");
         sb.Append(this.ToString(GainDff));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
   }

   /// <summary>
   /// Task-level settings sent to this.TaskNumber; the overloads that take a TaskId name a target
   /// task inside the command text instead.
   /// </summary>
   public class TasksCommands :  CommandCategory
   { 
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="controller"></param>
      /// <param name="taskNumber"></param>
      /// <param name="axisEnumerator"></param>
      internal TasksCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) {}
      /// <summary>
      /// Changes the motion feedrate override for a task.
      /// </summary>
      /// <param name="Value">Percentage value [0...Max].</param>
      public void MFO(double Value)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("MFO");
         sb.Append(" ");
         // Without a TaskId the command names no task and gives only the percentage, for example
         // "MFO 50".
         sb.Append(this.ToString(Value));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Changes the motion feedrate override for a task.
      /// </summary>
      /// <param name="Task">Task number for which the status is requested.</param>
      /// <param name="Value">Percentage value [0...Max].</param>
      public void MFO(TaskId Task , double Value)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("MFO");
         sb.Append(" ");
         // The target task goes first as its numeric value, for example "MFO 2, 50".
         sb.Append(this.ToString(EnumToBase(Task)));
         sb.Append(", ");
         sb.Append(this.ToString(Value));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to redefine user task error number 1. It allows the user to change settings that may have been changed in the user program.
      /// </summary>
      /// <param name="ErrorLocation">Error location number in user program.</param>
      public void UserTaskError(int ErrorLocation)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("USERTASKERROR");
         sb.Append(" ");
         sb.Append(this.ToString(ErrorLocation));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to redefine user task error number 1. It allows the user to change settings that may have been changed in the user program.
      /// </summary>
      /// <param name="Task">Task number for which the status is requested.</param>
      /// <param name="ErrorLocation">Error location number in user program.</param>
      public void UserTaskError(TaskId Task , int ErrorLocation)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("USERTASKERROR");
         sb.Append(" ");
         // The task number comes before the location, separated by a comma.
         sb.Append(this.ToString(EnumToBase(Task)));
         sb.Append(", ");
         sb.Append(this.ToString(ErrorLocation));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to redefine user warning errors. It allows the user to change settings that may have been changed in the user program.
      /// </summary>
      /// <param name="WarningLocation">Warning task location number in user program.</param>
      public void UserTaskWarning(int WarningLocation)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("USERTASKWARNING");
         sb.Append(" ");
         sb.Append(this.ToString(WarningLocation));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// This command is used to redefine user warning errors. It allows the user to change settings that may have been changed in the user program.
      /// </summary>
      /// <param name="Task">Task number for which the status is requested.</param>
      /// <param name="WarningLocation">Warning task location number in user program.</param>
      public void UserTaskWarning(TaskId Task , int WarningLocation)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("USERTASKWARNING");
         sb.Append(" ");
         sb.Append(this.ToString(EnumToBase(Task)));
         sb.Append(", ");
         sb.Append(this.ToString(WarningLocation));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
   }

   /// <summary>
   /// Groups advanced commands and exposes the analog commands through Analog, which shares the
   /// same controller, task and axis enumerator.
   /// </summary>
   public class AdvancedCommands :  CommandCategory
   { 
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="controller"></param>
      /// <param name="taskNumber"></param>
      /// <param name="axisEnumerator"></param>
      internal AdvancedCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) { Analog_ = new AdvancedAnalogCommands(controller, taskNumber, axisEnumerator); }

      /// <summary>
      /// Set once in the constructor, so Analog never returns null for an instance made by that
      /// constructor.
      /// </summary>
      private AdvancedAnalogCommands Analog_;
      /// <summary>
      /// Gets the Analog commands.
      /// </summary>
      public AdvancedAnalogCommands Analog
      {
         get
         {  
            return Analog_;
         }
      }
      /// <summary>
      /// Enables Asynchronous I/O commands during program execution.
      /// </summary>
      /// <param name="Password">String of 24 characters or less.</param>
      public void CheckPassword(string Password)
      {
         // This local is never read.
         AxisSelectionEnumerator axis = this.AxisEnumerator;

         StringBuilder sb = new StringBuilder();
         sb.Append("CHECKPASSWORD");
         sb.Append(" ");
         // The password is wrapped in double quotes so the controller reads it as one string
         // literal; a quote inside the password would end that literal early, because nothing here
         // escapes it.
         sb.Append("\"");
         sb.Append(this.ToString(Password));
         sb.Append("\"");

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
   }

   /// <summary>
   /// Builds ANALOG TRACK and ANALOG CONTROL commands; the keywords SCALE, OFFSET and LIMIT mark
   /// the optional parts, so each longer overload adds its clauses onto the end of the shorter
   /// form.
   /// </summary>
   public class AdvancedAnalogCommands :  CommandCategory
   { 
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="controller"></param>
      /// <param name="taskNumber"></param>
      /// <param name="axisEnumerator"></param>
      internal AdvancedAnalogCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) {}
      /// <summary>
      /// Assigns analog output 1, 2, 3, or 4 to track servo control output of the assigned axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogOutput">Analog output channel.</param>
      /// <param name="ServoValue">Servo value to track analog output for. (0) Position Feedback, (1) Velocity Feedback, (2) Integral Term, (3)Derivative 1, (4)Limited Command, (5)General Service.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      public void AnalogTrack(int Axis , int AnalogOutput, int ServoValue, double ScaleFactor)
      {
         // The int overload resolves the axis index to its name first.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         // The two-word keyword is sent as one literal with its inner space.
         sb.Append("ANALOG TRACK");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(AnalogOutput));
         sb.Append(", ");
         sb.Append(this.ToString(ServoValue));
         // SCALE is set off by spaces, not a comma, after the servo value; for example "ANALOG
         // TRACK X, 1, 0 SCALE 2".
         sb.Append(" ");
         sb.Append("SCALE");
         sb.Append(" ");
         sb.Append(this.ToString(ScaleFactor));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Assigns analog output 1, 2, 3, or 4 to track servo control output of the assigned axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogOutput">Analog output channel.</param>
      /// <param name="ServoValue">Servo value to track analog output for. (0) Position Feedback, (1) Velocity Feedback, (2) Integral Term, (3)Derivative 1, (4)Limited Command, (5)General Service.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      public void AnalogTrack(string Axis , int AnalogOutput, int ServoValue, double ScaleFactor)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG TRACK");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(AnalogOutput));
         sb.Append(", ");
         sb.Append(this.ToString(ServoValue));
         sb.Append(" ");
         sb.Append("SCALE");
         sb.Append(" ");
         sb.Append(this.ToString(ScaleFactor));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Assigns analog output 1, 2, 3, or 4 to track servo control output of the assigned axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogOutput">Analog output channel.</param>
      /// <param name="ServoValue">Servo value to track analog output for. (0) Position Feedback, (1) Velocity Feedback, (2) Integral Term, (3)Derivative 1, (4)Limited Command, (5)General Service.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      public void AnalogTrack(int Axis , int AnalogOutput, int ServoValue, double ScaleFactor, double OffsetValue)
      {
         // OFFSET follows SCALE, so this form is the scale form plus a trailing "OFFSET v".
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG TRACK");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(AnalogOutput));
         sb.Append(", ");
         sb.Append(this.ToString(ServoValue));
         sb.Append(" ");
         sb.Append("SCALE");
         sb.Append(" ");
         sb.Append(this.ToString(ScaleFactor));
         // The offset clause must come after the scale clause.
         sb.Append(" ");
         sb.Append("OFFSET");
         sb.Append(" ");
         sb.Append(this.ToString(OffsetValue));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Assigns analog output 1, 2, 3, or 4 to track servo control output of the assigned axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogOutput">Analog output channel.</param>
      /// <param name="ServoValue">Servo value to track analog output for. (0) Position Feedback, (1) Velocity Feedback, (2) Integral Term, (3)Derivative 1, (4)Limited Command, (5)General Service.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      public void AnalogTrack(string Axis , int AnalogOutput, int ServoValue, double ScaleFactor, double OffsetValue)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG TRACK");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(AnalogOutput));
         sb.Append(", ");
         sb.Append(this.ToString(ServoValue));
         sb.Append(" ");
         sb.Append("SCALE");
         sb.Append(" ");
         sb.Append(this.ToString(ScaleFactor));
         sb.Append(" ");
         sb.Append("OFFSET");
         sb.Append(" ");
         sb.Append(this.ToString(OffsetValue));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Assigns analog output 1, 2, 3, or 4 to track servo control output of the assigned axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogOutput">Analog output channel.</param>
      /// <param name="ServoValue">Servo value to track analog output for. (0) Position Feedback, (1) Velocity Feedback, (2) Integral Term, (3)Derivative 1, (4)Limited Command, (5)General Service.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      /// <param name="MinVoltage">Minimum allowed voltage limit in analog volts.</param>
      /// <param name="MaxVoltage">Maximum allowed voltage limit in analog volts.</param>
      public void AnalogTrack(int Axis , int AnalogOutput, int ServoValue, double ScaleFactor, double OffsetValue, double MinVoltage, double MaxVoltage)
      {
         // LIMIT comes last and takes the minimum then the maximum, separated by a comma.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG TRACK");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(AnalogOutput));
         sb.Append(", ");
         sb.Append(this.ToString(ServoValue));
         sb.Append(" ");
         sb.Append("SCALE");
         sb.Append(" ");
         sb.Append(this.ToString(ScaleFactor));
         sb.Append(" ");
         sb.Append("OFFSET");
         sb.Append(" ");
         sb.Append(this.ToString(OffsetValue));
         sb.Append(" ");
         // Swapping MinVoltage and MaxVoltage would swap the limits the controller receives;
         // nothing here checks their order.
         sb.Append("LIMIT");
         sb.Append(" ");
         sb.Append(this.ToString(MinVoltage));
         sb.Append(", ");
         sb.Append(this.ToString(MaxVoltage));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Assigns analog output 1, 2, 3, or 4 to track servo control output of the assigned axis.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogOutput">Analog output channel.</param>
      /// <param name="ServoValue">Servo value to track analog output for. (0) Position Feedback, (1) Velocity Feedback, (2) Integral Term, (3)Derivative 1, (4)Limited Command, (5)General Service.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      /// <param name="MinVoltage">Minimum allowed voltage limit in analog volts.</param>
      /// <param name="MaxVoltage">Maximum allowed voltage limit in analog volts.</param>
      public void AnalogTrack(string Axis , int AnalogOutput, int ServoValue, double ScaleFactor, double OffsetValue, double MinVoltage, double MaxVoltage)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG TRACK");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(", ");
         sb.Append(this.ToString(AnalogOutput));
         sb.Append(", ");
         sb.Append(this.ToString(ServoValue));
         sb.Append(" ");
         sb.Append("SCALE");
         sb.Append(" ");
         sb.Append(this.ToString(ScaleFactor));
         sb.Append(" ");
         sb.Append("OFFSET");
         sb.Append(" ");
         sb.Append(this.ToString(OffsetValue));
         sb.Append(" ");
         sb.Append("LIMIT");
         sb.Append(" ");
         sb.Append(this.ToString(MinVoltage));
         sb.Append(", ");
         sb.Append(this.ToString(MaxVoltage));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Enables control of the assigned axis position command using an analog input.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogInput">Analog input to use for control.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      public void AnalogControlOn(int Axis , int AnalogInput, double ScaleFactor, double OffsetValue)
      {
         // ON comes between the axis and the input number, separated by spaces, and the numbers
         // after it are comma-separated.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG CONTROL");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("ON");
         sb.Append(" ");
         sb.Append(this.ToString(AnalogInput));
         sb.Append(", ");
         sb.Append(this.ToString(ScaleFactor));
         sb.Append(", ");
         sb.Append(this.ToString(OffsetValue));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Enables control of the assigned axis position command using an analog input.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogInput">Analog input to use for control.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      public void AnalogControlOn(string Axis , int AnalogInput, double ScaleFactor, double OffsetValue)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG CONTROL");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("ON");
         sb.Append(" ");
         sb.Append(this.ToString(AnalogInput));
         sb.Append(", ");
         sb.Append(this.ToString(ScaleFactor));
         sb.Append(", ");
         sb.Append(this.ToString(OffsetValue));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Enables control of the assigned axis position command using an analog input.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogInput">Analog input to use for control.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      /// <param name="SpeedValue">Speed limit when control is used.</param>
      public void AnalogControlOn(int Axis , int AnalogInput, double ScaleFactor, double OffsetValue, double SpeedValue)
      {
         // SpeedValue is an optional fourth number after the offset.
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG CONTROL");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("ON");
         sb.Append(" ");
         sb.Append(this.ToString(AnalogInput));
         sb.Append(", ");
         sb.Append(this.ToString(ScaleFactor));
         sb.Append(", ");
         sb.Append(this.ToString(OffsetValue));
         sb.Append(", ");
         sb.Append(this.ToString(SpeedValue));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Enables control of the assigned axis position command using an analog input.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      /// <param name="AnalogInput">Analog input to use for control.</param>
      /// <param name="ScaleFactor">Scale Factor in analog volts per controller units.</param>
      /// <param name="OffsetValue">Offset Value in volts.</param>
      /// <param name="SpeedValue">Speed limit when control is used.</param>
      public void AnalogControlOn(string Axis , int AnalogInput, double ScaleFactor, double OffsetValue, double SpeedValue)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG CONTROL");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("ON");
         sb.Append(" ");
         sb.Append(this.ToString(AnalogInput));
         sb.Append(", ");
         sb.Append(this.ToString(ScaleFactor));
         sb.Append(", ");
         sb.Append(this.ToString(OffsetValue));
         sb.Append(", ");
         sb.Append(this.ToString(SpeedValue));

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Disables control of the assigned axis position command using an analog input.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      public void AnalogControlOff(int Axis)
      {
         // OFF takes no further arguments, for example "ANALOG CONTROL X OFF".
         string Axis_ = this.Controller.Information.Axes[Axis].Name;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG CONTROL");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("OFF");

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
      /// <summary>
      /// Disables control of the assigned axis position command using an analog input.
      /// </summary>
      /// <param name="Axis">AxisId representing axis</param>
      public void AnalogControlOff(string Axis)
      {
         // The name is used as given.
         string Axis_ = (string)Axis;

         StringBuilder sb = new StringBuilder();
         sb.Append("ANALOG CONTROL");
         sb.Append(" ");
         sb.Append(this.ToString(Axis_));
         sb.Append(" ");
         sb.Append("OFF");

         this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
      }
   }
}
