using System;
using System.Text;
using Garvaren.Ensemble.Commands;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
    /// <summary>
    /// This class provides all AXISTUNING commands
    /// </summary>
    /// <remarks>
    /// This class exposes commands from the category: AXISTUNING. It allows for commands to be executed on axes within the AXISTUNING category. For a
    /// more detail description of a command please refer to the A3200 help file.
    /// </remarks>
    public class TuningCommands : CommandCategory
    {
        /// <summary>
        /// The default class constructor
        /// </summary>
        /// <param name="controller">Parent instance of the controller object</param>
        /// <param name="taskNumber">The parent task number</param>
        /// <param name="axisEnumerator">Selected axes</param>
       internal TuningCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            :
            base(controller, taskNumber, axisEnumerator)
        {
        }
       #region Commands

       /// <summary>
       /// Performs a loop transmission test.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The integer value of the axis name.</param>
       /// <param name="Mode">Test mode of the loop transmission test.</param>
       /// <param name="Amplitude">Amplitude of the excitation signal.</param>
       /// <param name="Frequency">Frequency of sine wave excitation.</param>
       /// <param name="Type">Type of loop transmission test.</param>
       /// <remarks>
       /// This command puts an axis into a mode where the fixed excitation signal or
       /// white noise signal is injected into the control loop and the feedback signal
       /// is monitored to determine the loop's bandwidth. The response signal at the
       /// output of the first filter is a representation of the open loop transmission
       /// characteristic of the servo system.
       /// 
       /// LOOPTRANS X, #1 
       /// Enter the loop transmission test mode. X contains the loop transmission data.
       /// 
       /// LOOPTRANS X, #3, A, B, C 
       /// Enter the loop transmission test mode and perform the specified test based on
       /// A (amplitude), B (frequency), and C (type).
       /// 
       /// LOOPTRANS X, #2 
       /// Cancel the loop transmission test mode.
       /// </remarks>
       public void LoopTrans(bool executeInBgThread, Int32 Axis, LoopTransmissionMode Mode, double Amplitude, double Frequency, LoopTransmissionType Type)
       {
           // The command text is built in full before the execution choice, so both the direct and
           // the background path send exactly the same string.
           StringBuilder sb = new StringBuilder();
           // The integer overload passes the axis number through unchanged; no lookup is made, so
           // an out-of-range number is only rejected by the controller when the command runs.
           Int32 axisIn = Axis;
           sb.Append("LOOPTRANS ");
           // The "@" prefix marks the following value as an axis index rather than an axis name,
           // which lets both overloads send the same numeric form.
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           // Enum arguments are converted through EnumToBase before formatting, so the controller
           // receives the underlying numeric value of the mode rather than its member name.
           sb.Append(ToString(EnumToBase(Mode)));
           sb.Append(", ");
           // All arguments are always sent, including amplitude, frequency and type, even for
           // modes whose command form takes only the axis and mode.
           sb.Append(ToString(Amplitude));
           sb.Append(", ");
           sb.Append(ToString(Frequency));
           sb.Append(", ");
           // The order of the arguments is fixed: axis, mode, amplitude, frequency, type.
           // Reordering the appends changes what the controller reads for each position.
           sb.Append(ToString(EnumToBase(Type)));
           // When the caller asks for direct execution, the command runs on the calling thread and
           // any exception from the controller reaches the caller.
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               // This return keeps the command from also being queued to the background path,
               // which would otherwise send it twice.
               return;
           }
           // On the background path this method returns at once; the lambda captures the builder,
           // so the string is produced when the background work runs, and failures do not reach
           // the caller.
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Performs a loop transmission test.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The string value of the axis name.</param>
       /// <param name="Mode">Test mode of the loop transmission test.</param>
       /// <param name="Amplitude">Amplitude of the excitation signal.</param>
       /// <param name="Frequency">Frequency of sine wave excitation.</param>
       /// <param name="Type">Type of loop transmission test.</param>
       /// <remarks>
       /// This command puts an axis into a mode where the fixed excitation signal or
       /// white noise signal is injected into the control loop and the feedback signal
       /// is monitored to determine the loop's bandwidth. The response signal at the
       /// output of the first filter is a representation of the open loop transmission
       /// characteristic of the servo system.
       /// 
       /// LOOPTRANS X, #1 
       /// Enter the loop transmission test mode. X contains the loop transmission data.
       /// 
       /// LOOPTRANS X, #3, A, B, C 
       /// Enter the loop transmission test mode and perform the specified test based on
       /// A (amplitude), B (frequency), and C (type).
       /// 
       /// LOOPTRANS X, #2 
       /// Cancel the loop transmission test mode.
       /// </remarks>
       public void LoopTrans(bool executeInBgThread, String Axis, LoopTransmissionMode Mode, double Amplitude, double Frequency, LoopTransmissionType Type)
       {
           StringBuilder sb = new StringBuilder();
           // The name overload resolves the axis to its number through the controller's axis table
           // before anything is sent, so an unknown name fails here, on the calling thread, even
           // when background execution is requested.
           Int32 axisIn = Controller.Information.Axes[Axis].Number;
           sb.Append("LOOPTRANS ");
           // After the name lookup the command carries the axis number with the "@" prefix, the
           // same form the integer overload produces.
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(EnumToBase(Mode)));
           sb.Append(", ");
           sb.Append(ToString(Amplitude));
           sb.Append(", ");
           sb.Append(ToString(Frequency));
           sb.Append(", ");
           // The argument order matches the integer overload, so both overloads send identical
           // text for the same axis.
           sb.Append(ToString(EnumToBase(Type)));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           // The lookup above has already run, so only sending the command is deferred to the
           // background thread.
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Measures current to hold an axis against friction and gravity.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The integer value of the axis name.</param>
       /// <param name="Current">Maximum test current.</param>
       /// <remarks>
       /// This command tests the current required to hold an axis against friction,
       /// gravity, and other potential forces. The current output is very carefully
       /// ramped up to the test current over a period of approximately 2 seconds while
       /// the position is monitored. If the position error exceeds a certain percentage
       /// of the encoder resolution, then the current ramp is stopped and the test
       /// current reduced slightly for a short period of time. The ramping process is
       /// continued until the measured current can hold the position within a certain
       /// percentage of the encoder resolution. A linear equation is determined based on
       /// the measured friction parameters from velocity reversal and the Y parameter
       /// contains the calculated results of the test.
       /// 
       /// The recommended user program sequence for using this command is as follows:
       /// 
       /// ENABLE X (enable the axis) 
       /// MBRAKE X,#-1,#0 (release the brakes) 
       /// Check: CALCDONE X (if false, finish the calculation until true) 
       /// ASCALE X,#10 (put drive into velocity mode) 
       /// MOVEINC A, -V (move backwards to hit limit). Where A is the accel, and V is
       /// the velocity of the backwards move.
       /// Check: AXISSTATUS(X, #6) (if false, finish the calculation until true) . 
       /// MCOMM X,Icom (save the current against the + limit, measure direction first) 
       /// MOVEINC A, 2V. (Move forward to the opposite limit.) 
       /// Check: AXISSTATUS(X, #6) (if false, finish the calculation until true) . 
       /// MCOMM X,Iref (save the current against the - limit) 
       /// MBRAKE X #10 (set the brakes to active) 
       /// MOVE A,0 (optional, only return if you want to) 
       /// GOTOLIMIT A,#0,+V (optional if you want to set the limit switch) . 
       /// MSET X,Iapp,Iref (apply the desired test current) 
       /// Step No. 1 
       /// IF ABS(Y(N+#4011)-Y(N+#4011)(N+#1))<5 
       /// DWELL 0 
       /// ICOMMAND X,0 
       /// DISABLE X 
       /// ENABLE X 
       /// MBRAKE X,#-1,#0 
       /// GOTO step No. 0 
       /// ENDIF 
       /// If the resulting friction force is within 5 counts of the previous
       /// measurement, then the calculation is complete and an axis iCommand value is
       /// sent in order to finish the calculation. The final step is to restore axis
       /// control.
       /// ICOMMAND X, #0 (set the current = 0) 
       /// DISABLE X (disable the axis) 
       /// ENABLE X (re-enable the axis) 
       /// MBRAKE X,#-1,#0 (1 second after this command, the brakes will automatically
       /// reset and motion will be allowed. However, the axis can be moved in error at
       /// this time if there is a disturbance force applied. The current values are
       /// retained in the stored parameters.) 
       /// Step No. 0 
       /// The stored current values can now be used to more accurately center the axis
       /// between limits and apply the \a original test current to hold the axis. 
       /// GOTOLIMIT A,#0,+V (set the + limit) 
       /// Check: CALCDONE X (if false, finish the calculation until true) 
       /// AFAULTACK X (clear any axis faults) 
       /// GOTOLIMIT A,#2,-V (set the - limit) 
       /// Check: CALCDONE X (if false, finish the calculation until true) 
       /// MBRAKE X #10 
       /// MOVEABS A,? Y(X,#4025) (move to the midpoint) 
       /// MSET X,Icom,Iref
       /// </remarks>
       public void MComm(bool executeInBgThread, Int32 Axis, double Current)
       {
           // MCOMM takes only the axis and the maximum test current; the current is formatted with
           // the same ToString helper used for every numeric argument.
           StringBuilder sb = new StringBuilder();
           Int32 axisIn = Axis;
           sb.Append("MCOMM ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Current));
           // As with the other commands, direct execution blocks until the controller finishes,
           // while background execution returns before the measurement completes.
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Measures current to hold an axis against friction and gravity.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The string value of the axis name.</param>
       /// <param name="Current">Maximum test current.</param>
       /// <remarks>
       /// This command tests the current required to hold an axis against friction,
       /// gravity, and other potential forces. The current output is very carefully
       /// ramped up to the test current over a period of approximately 2 seconds while
       /// the position is monitored. If the position error exceeds a certain percentage
       /// of the encoder resolution, then the current ramp is stopped and the test
       /// current reduced slightly for a short period of time. The ramping process is
       /// continued until the measured current can hold the position within a certain
       /// percentage of the encoder resolution. A linear equation is determined based on
       /// the measured friction parameters from velocity reversal and the Y parameter
       /// contains the calculated results of the test.
       /// 
       /// The recommended user program sequence for using this command is as follows:
       /// 
       /// ENABLE X (enable the axis) 
       /// MBRAKE X,#-1,#0 (release the brakes) 
       /// Check: CALCDONE X (if false, finish the calculation until true) 
       /// ASCALE X,#10 (put drive into velocity mode) 
       /// MOVEINC A, -V (move backwards to hit limit). Where A is the accel, and V is
       /// the velocity of the backwards move.
       /// Check: AXISSTATUS(X, #6) (if false, finish the calculation until true) . 
       /// MCOMM X,Icom (save the current against the + limit, measure direction first) 
       /// MOVEINC A, 2V. (Move forward to the opposite limit.) 
       /// Check: AXISSTATUS(X, #6) (if false, finish the calculation until true) . 
       /// MCOMM X,Iref (save the current against the - limit) 
       /// MBRAKE X #10 (set the brakes to active) 
       /// MOVE A,0 (optional, only return if you want to) 
       /// GOTOLIMIT A,#0,+V (optional if you want to set the limit switch) . 
       /// MSET X,Iapp,Iref (apply the desired test current) 
       /// Step No. 1 
       /// IF ABS(Y(N+#4011)-Y(N+#4011)(N+#1))<5 
       /// DWELL 0 
       /// ICOMMAND X,0 
       /// DISABLE X 
       /// ENABLE X 
       /// MBRAKE X,#-1,#0 
       /// GOTO step No. 0 
       /// ENDIF 
       /// If the resulting friction force is within 5 counts of the previous
       /// measurement, then the calculation is complete and an axis iCommand value is
       /// sent in order to finish the calculation. The final step is to restore axis
       /// control.
       /// ICOMMAND X, #0 (set the current = 0) 
       /// DISABLE X (disable the axis) 
       /// ENABLE X (re-enable the axis) 
       /// MBRAKE X,#-1,#0 (1 second after this command, the brakes will automatically
       /// reset and motion will be allowed. However, the axis can be moved in error at
       /// this time if there is a disturbance force applied. The current values are
       /// retained in the stored parameters.) 
       /// Step No. 0 
       /// The stored current values can now be used to more accurately center the axis
       /// between limits and apply the \a original test current to hold the axis. 
       /// GOTOLIMIT A,#0,+V (set the + limit) 
       /// Check: CALCDONE X (if false, finish the calculation until true) 
       /// AFAULTACK X (clear any axis faults) 
       /// GOTOLIMIT A,#2,-V (set the - limit) 
       /// Check: CALCDONE X (if false, finish the calculation until true) 
       /// MBRAKE X #10 
       /// MOVEABS A,? Y(X,#4025) (move to the midpoint) 
       /// MSET X,Icom,Iref
       /// </remarks>
       public void MComm(bool executeInBgThread, String Axis, double Current)
       {
           StringBuilder sb = new StringBuilder();
           // An unknown axis name fails during this lookup, before any command text is built.
           Int32 axisIn = Controller.Information.Axes[Axis].Number;
           sb.Append("MCOMM ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Current));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Sets the final current values of the MCOMM command.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The integer value of the axis name.</param>
       /// <param name="Current">Motor electrical current.</param>
       /// <param name="Angle">Motor electrical angle.</param>
       /// <remarks>
       /// This command should be the final command in the initial axis setup routines.
       /// The MCOMM command should always be executed first.
       /// </remarks>
       public void MSet(bool executeInBgThread, Int32 Axis, double Current, Int32 Angle)
       {
           // MSET sends the axis, the current and the angle in that order; the angle is an
           // integer, so no fractional angle can be passed.
           StringBuilder sb = new StringBuilder();
           Int32 axisIn = Axis;
           sb.Append("MSET ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Current));
           sb.Append(", ");
           // The angle is formatted through the Int32 overload of ToString, so it is sent without
           // a decimal part.
           sb.Append(ToString(Angle));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Sets the final current values of the MCOMM command.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The string value of the axis name.</param>
       /// <param name="Current">Motor electrical current.</param>
       /// <param name="Angle">Motor electrical angle.</param>
       /// <remarks>
       /// This command should be the final command in the initial axis setup routines.
       /// The MCOMM command should always be executed first.
       /// </remarks>
       public void MSet(bool executeInBgThread, String Axis, double Current, Int32 Angle)
       {
           StringBuilder sb = new StringBuilder();
           // The name is resolved to an axis number here, on the calling thread, for both
           // execution modes.
           Int32 axisIn = Controller.Information.Axes[Axis].Number;
           sb.Append("MSET ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Current));
           sb.Append(", ");
           sb.Append(ToString(Angle));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Executes the oscillate tuning function.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The integer value of the axis name.</param>
       /// <param name="Distance">Distance of oscillation.</param>
       /// <param name="Frequency">Initial frequency.</param>
       /// <param name="Cycles">Number of cycles per frequency.</param>
       /// <remarks>
       /// This command is used to tune the gain coefficients of the system.
       /// </remarks>
       public void Oscillate(bool executeInBgThread, Int32 Axis, double Distance, double Frequency, Int32 Cycles)
       {
           // This overload sends four arguments and leaves out the number of frequencies, so the
           // controller applies its own handling for the missing fifth value.
           StringBuilder sb = new StringBuilder();
           Int32 axisIn = Axis;
           sb.Append("OSCILLATE ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Distance));
           sb.Append(", ");
           sb.Append(ToString(Frequency));
           sb.Append(", ");
           // Cycles is an integer count and is formatted without a decimal part.
           sb.Append(ToString(Cycles));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Executes the oscillate tuning function.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The string value of the axis name.</param>
       /// <param name="Distance">Distance of oscillation.</param>
       /// <param name="Frequency">Initial frequency.</param>
       /// <param name="Cycles">Number of cycles per frequency.</param>
       /// <remarks>
       /// This command is used to tune the gain coefficients of the system.
       /// </remarks>
       public void Oscillate(bool executeInBgThread, String Axis, double Distance, double Frequency, Int32 Cycles)
       {
           StringBuilder sb = new StringBuilder();
           // The name lookup happens here on the calling thread, before the command is built.
           Int32 axisIn = Controller.Information.Axes[Axis].Number;
           sb.Append("OSCILLATE ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Distance));
           sb.Append(", ");
           sb.Append(ToString(Frequency));
           sb.Append(", ");
           sb.Append(ToString(Cycles));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Executes the oscillate tuning function.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The integer value of the axis name.</param>
       /// <param name="Distance">Distance of oscillation.</param>
       /// <param name="Frequency">Initial frequency.</param>
       /// <param name="Cycles">Number of cycles per frequency.</param>
       /// <param name="NumFreqs">Number of frequencies to test system.</param>
       /// <remarks>
       /// This command is used to tune the gain coefficients of the system.
       /// </remarks>
       public void Oscillate(bool executeInBgThread, Int32 Axis, double Distance, double Frequency, Int32 Cycles, Int32 NumFreqs)
       {
           // This overload adds the number of frequencies as a fifth argument after cycles.
           StringBuilder sb = new StringBuilder();
           Int32 axisIn = Axis;
           sb.Append("OSCILLATE ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Distance));
           sb.Append(", ");
           sb.Append(ToString(Frequency));
           sb.Append(", ");
           sb.Append(ToString(Cycles));
           // This separator has a space before the comma, unlike the others; the controller reads
           // it as the same separator between arguments.
           sb.Append(" , ");
           sb.Append(ToString(NumFreqs));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Executes the oscillate tuning function.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The string value of the axis name.</param>
       /// <param name="Distance">Distance of oscillation.</param>
       /// <param name="Frequency">Initial frequency.</param>
       /// <param name="Cycles">Number of cycles per frequency.</param>
       /// <param name="NumFreqs">Number of frequencies to test system.</param>
       /// <remarks>
       /// This command is used to tune the gain coefficients of the system.
       /// </remarks>
       public void Oscillate(bool executeInBgThread, String Axis, double Distance, double Frequency, Int32 Cycles, Int32 NumFreqs)
       {
           StringBuilder sb = new StringBuilder();
           // The axis name is resolved to its number before the five-argument command is built.
           Int32 axisIn = Controller.Information.Axes[Axis].Number;
           sb.Append("OSCILLATE ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(Distance));
           sb.Append(", ");
           sb.Append(ToString(Frequency));
           sb.Append(", ");
           sb.Append(ToString(Cycles));
           sb.Append(" , ");
           sb.Append(ToString(NumFreqs));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Sets the tuning gain multipliers.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The integer value of the axis name.</param>
       /// <param name="GainKp">Proportional gain.</param>
       /// <param name="GainKi">Integral gain.</param>
       /// <param name="GainKpos">Position feedback gain.</param>
       /// <param name="GainAff">Acceleration feedforward gain.</param>
       /// <remarks>
       /// This command will apply, when multiplied by the factory gain settings, new
       /// control gains to the system that can be optimized in real-time via the
       /// Oscillate command.
       /// 
       /// The factory gain settings cannot be modified without directly working with
       /// the manufacturer.
       /// </remarks>
       public void SetGain(bool executeInBgThread, Int32 Axis, double GainKp, double GainKi, double GainKpos, double GainAff)
       {
           // The short form sends four gain multipliers; the later gains of the long form are not
           // sent at all.
           StringBuilder sb = new StringBuilder();
           Int32 axisIn = Axis;
           sb.Append("SETGAIN ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(GainKp));
           sb.Append(", ");
           sb.Append(ToString(GainKi));
           sb.Append(", ");
           sb.Append(ToString(GainKpos));
           sb.Append(", ");
           // The gains are sent in the fixed order Kp, Ki, Kpos, Aff; swapping two appends
           // silently applies a multiplier to the wrong gain.
           sb.Append(ToString(GainAff));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Sets the tuning gain multipliers.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The string value of the axis name.</param>
       /// <param name="GainKp">Proportional gain.</param>
       /// <param name="GainKi">Integral gain.</param>
       /// <param name="GainKpos">Position feedback gain.</param>
       /// <param name="GainAff">Acceleration feedforward gain.</param>
       /// <remarks>
       /// This command will apply, when multiplied by the factory gain settings, new
       /// control gains to the system that can be optimized in real-time via the
       /// Oscillate command.
       /// 
       /// The factory gain settings cannot be modified without directly working with
       /// the manufacturer.
       /// </remarks>
       public void SetGain(bool executeInBgThread, String Axis, double GainKp, double GainKi, double GainKpos, double GainAff)
       {
           StringBuilder sb = new StringBuilder();
           // The axis name is resolved before any gain value is formatted.
           Int32 axisIn = Controller.Information.Axes[Axis].Number;
           sb.Append("SETGAIN ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(GainKp));
           sb.Append(", ");
           sb.Append(ToString(GainKi));
           sb.Append(", ");
           sb.Append(ToString(GainKpos));
           sb.Append(", ");
           sb.Append(ToString(GainAff));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Sets the tuning gain multipliers.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The integer value of the axis name.</param>
       /// <param name="GainKp">Proportional gain.</param>
       /// <param name="GainKi">Integral gain.</param>
       /// <param name="GainKpos">Position feedback gain.</param>
       /// <param name="GainAff">Acceleration feedforward gain.</param>
       /// <param name="GainKd1">Derivative gain (filtered).</param>
       /// <param name="GainKpi">Double integral gain.</param>
       /// <param name="GainKp1">Inner loop proportional gain.</param>
       /// <param name="GainVff">Velocity feedforward gain.</param>
       /// <param name="GainPff">Position integral gain.</param>
       /// <remarks>
       /// This command will apply, when multiplied by the factory gain settings, new
       /// control gains to the system that can be optimized in real-time via the
       /// Oscillate command.
       /// 
       /// The factory gain settings cannot be modified without directly working with
       /// the manufacturer.
       /// </remarks>
       public void SetGain(bool executeInBgThread, Int32 Axis, double GainKp, double GainKi, double GainKpos, double GainAff, double GainKd1, double GainKpi, double GainKp1, double GainVff, double GainPff)
       {
           // The long form sends nine multipliers; the first four are in the same positions as in
           // the short form, with the others following after them.
           StringBuilder sb = new StringBuilder();
           Int32 axisIn = Axis;
           sb.Append("SETGAIN ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(GainKp));
           sb.Append(", ");
           sb.Append(ToString(GainKi));
           sb.Append(", ");
           sb.Append(ToString(GainKpos));
           sb.Append(", ");
           sb.Append(ToString(GainAff));
           sb.Append(", ");
           sb.Append(ToString(GainKd1));
           sb.Append(", ");
           sb.Append(ToString(GainKpi));
           sb.Append(", ");
           sb.Append(ToString(GainKp1));
           sb.Append(", ");
           sb.Append(ToString(GainVff));
           sb.Append(", ");
           // Pff is the last positional argument; the order after Aff is Kd1, Kpi, Kp1, Vff, Pff.
           sb.Append(ToString(GainPff));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }

       /// <summary>
       /// Sets the tuning gain multipliers.
       /// </summary>
       /// <param name="executeInBgThread">Determines if the command is executed in a background thread</param>
       /// <param name="Axis">The string value of the axis name.</param>
       /// <param name="GainKp">Proportional gain.</param>
       /// <param name="GainKi">Integral gain.</param>
       /// <param name="GainKpos">Position feedback gain.</param>
       /// <param name="GainAff">Acceleration feedforward gain.</param>
       /// <param name="GainKd1">Derivative gain (filtered).</param>
       /// <param name="GainKpi">Double integral gain.</param>
       /// <param name="GainKp1">Inner loop proportional gain.</param>
       /// <param name="GainVff">Velocity feedforward gain.</param>
       /// <param name="GainPff">Position integral gain.</param>
       /// <remarks>
       /// This command will apply, when multiplied by the factory gain settings, new
       /// control gains to the system that can be optimized in real-time via the
       /// Oscillate command.
       /// 
       /// The factory gain settings cannot be modified without directly working with
       /// the manufacturer.
       /// </remarks>
       public void SetGain(bool executeInBgThread, String Axis, double GainKp, double GainKi, double GainKpos, double GainAff, double GainKd1, double GainKpi, double GainKp1, double GainVff, double GainPff)
       {
           StringBuilder sb = new StringBuilder();
           // The name lookup runs on the calling thread even when the send happens in the
           // background.
           Int32 axisIn = Controller.Information.Axes[Axis].Number;
           sb.Append("SETGAIN ");
           sb.Append("@");
           sb.Append(ToString(axisIn));
           sb.Append(", ");
           sb.Append(ToString(GainKp));
           sb.Append(", ");
           sb.Append(ToString(GainKi));
           sb.Append(", ");
           sb.Append(ToString(GainKpos));
           sb.Append(", ");
           sb.Append(ToString(GainAff));
           sb.Append(", ");
           sb.Append(ToString(GainKd1));
           sb.Append(", ");
           sb.Append(ToString(GainKpi));
           sb.Append(", ");
           sb.Append(ToString(GainKp1));
           sb.Append(", ");
           sb.Append(ToString(GainVff));
           sb.Append(", ");
           sb.Append(ToString(GainPff));
           if (!executeInBgThread)
           {
               Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
               return;
           }
           InternalUtilities.ExecuteAsynch(() => { Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());});
       }
       #endregion

    }
}
