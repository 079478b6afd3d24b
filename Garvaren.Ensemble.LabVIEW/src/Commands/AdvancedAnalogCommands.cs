/*
 * Builds ANALOG TRACK and ANALOG CONTROL command lines from typed arguments and hands each one to
 * Controller.Commands.ExecuteInternal, using the TaskNumber held by the CommandCategory base.
 * Every command comes in an int-axis form and a String-axis form. The String form looks up the
 * axis number by name through Controller.Information.Axes and then builds the same text. Each
 * method either makes the call on the calling thread or, when executeInBgThread is true, wraps the
 * identical call in a lambda passed to InternalUtilities.ExecuteAsynch. The class declares no
 * fields of its own.
 */
using System;
using Garvaren.Ensemble.Commands;


namespace Garvaren.Ensemble.LabVIEW.Commands
{
    /// <summary>
    /// Groups the analog tracking and analog control commands. Each public method maps one command
    /// form to a single ExecuteInternal call and returns void, so any outcome reaches the caller
    /// only through what ExecuteInternal itself does.
    /// </summary>
    public class AdvancedAnalogCommands : CommandCategory
    {
        /// <summary>
        /// Internal, so only code in this assembly can create the category. It forwards the
        /// controller, task number and axis enumerator to the base unchanged, and every command
        /// below uses the inherited Controller and TaskNumber.
        /// </summary>
        internal AdvancedAnalogCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
        {
        }

        public void  AnalogTrack( Boolean executeInBgThread,int  Axis,int  AnalogOutput,int  ServoValue,double  ScaleFactor)
        {
            // On false the command runs synchronously on the caller's thread. On true the same
            // text is built inside the lambda, so the parameters are captured and the string is
            // assembled only when the lambda runs. Both branches hold their own copy of the
            // command string, so any change to the format must be made in both.
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(Axis) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(Axis) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) );
                });
            }
        }

        /// <summary>
        /// Same command as the int-axis form, but the axis is given by name and converted to its
        /// number through Controller.Information.Axes before formatting.
        /// </summary>
        public void  AnalogTrack( Boolean executeInBgThread, String  Axis,int  AnalogOutput,int  ServoValue,double  ScaleFactor)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) );
            }
            else
            {
                // The name lookup sits inside the lambda, so the lookup and anything it throws
                // happen where ExecuteAsynch runs the lambda, not in this method's own frame.
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) );
                });
            }
        }

        public void  AnalogTrack( Boolean executeInBgThread, int  Axis,int  AnalogOutput,int  ServoValue,double  ScaleFactor,double  OffsetValue)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(Axis) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(Axis) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of the SCALE plus OFFSET form; in both branches the axis number
        /// comes from Controller.Information.Axes[Axis].Number.
        /// </summary>
        public void  AnalogTrack( Boolean executeInBgThread, String  Axis,int  AnalogOutput,int  ServoValue,double  ScaleFactor,double  OffsetValue)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) );
                });
            }
        }

        /// <summary>
        /// Full ANALOG TRACK form, which appends "LIMIT MinVoltage, MaxVoltage" after the offset.
        /// The two limits are written in the order given, and nothing here checks that MinVoltage
        /// is below MaxVoltage.
        /// </summary>
        public void  AnalogTrack( Boolean executeInBgThread, int  Axis,int  AnalogOutput,int  ServoValue,double  ScaleFactor,double  OffsetValue,double  MinVoltage,double  MaxVoltage)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(Axis) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) + " LIMIT " + ToString(MinVoltage) + ", " + ToString(MaxVoltage) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(Axis) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) + " LIMIT " + ToString(MinVoltage) + ", " + ToString(MaxVoltage) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of the full form with SCALE, OFFSET and LIMIT clauses.
        /// </summary>
        public void  AnalogTrack( Boolean executeInBgThread, String  Axis,int  AnalogOutput,int  ServoValue,double  ScaleFactor,double  OffsetValue,double  MinVoltage,double  MaxVoltage)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) + " LIMIT " + ToString(MinVoltage) + ", " + ToString(MaxVoltage) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG TRACK " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + ", " + ToString(AnalogOutput) + ", " + ToString(ServoValue) + " SCALE " + ToString(ScaleFactor) + " OFFSET " + ToString(OffsetValue) + " LIMIT " + ToString(MinVoltage) + ", " + ToString(MaxVoltage) );
                });
            }
        }

        public void  AnalogControlOn( Boolean executeInBgThread,int  Axis,int  AnalogInput,double  ScaleFactor,double  OffsetValue)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(Axis) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(Axis) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of the four-value ANALOG CONTROL ON command.
        /// </summary>
        public void  AnalogControlOn( Boolean executeInBgThread, String  Axis,int  AnalogInput,double  ScaleFactor,double  OffsetValue)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) );
                });
            }
        }

        public void  AnalogControlOn( Boolean executeInBgThread, int  Axis,int  AnalogInput,double  ScaleFactor,double  OffsetValue,double  SpeedValue)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(Axis) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) + ", " + ToString(SpeedValue) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(Axis) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) + ", " + ToString(SpeedValue) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of the ANALOG CONTROL ON form that includes SpeedValue.
        /// </summary>
        public void  AnalogControlOn( Boolean executeInBgThread, String  Axis,int  AnalogInput,double  ScaleFactor,double  OffsetValue,double  SpeedValue)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) + ", " + ToString(SpeedValue) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "ON" + " " + ToString(AnalogInput) + ", " + ToString(ScaleFactor) + ", " + ToString(OffsetValue) + ", " + ToString(SpeedValue) );
                });
            }
        }

        public void  AnalogControlOff( Boolean executeInBgThread,int  Axis)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(Axis) + " " + "OFF" );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(Axis) + " " + "OFF" );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of ANALOG CONTROL OFF.
        /// </summary>
        public void  AnalogControlOff( Boolean executeInBgThread, String  Axis)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "OFF" );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "ANALOG CONTROL " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "OFF" );
                });
            }
        }
    }
}
