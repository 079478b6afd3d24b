/*
 * Builds DATAACQ command lines for one axis and sends each one through
 * Controller.Commands.ExecuteInternal under the inherited TaskNumber. Each verb has an int-axis
 * overload and a String-axis overload; the String overload substitutes
 * Controller.Information.Axes[Axis].Number and otherwise emits the same text. When
 * executeInBgThread is true, the call, including any axis-name lookup, is wrapped in a lambda for
 * InternalUtilities.ExecuteAsynch; otherwise it runs on the calling thread. Every command starts
 * with "DATAACQ @Axis" and is followed by ON, READ, INPUT, TRIGGER or OFF with its arguments.
 */
using System;
using Garvaren.Ensemble.Commands;


namespace Garvaren.Ensemble.LabVIEW.Commands
{
    /// <summary>
    /// Exposes the data acquisition verbs as void methods. It declares no fields, so each call
    /// depends only on its arguments and on the Controller and TaskNumber of the base category.
    /// </summary>
    public class DataAcquisitionCommands : CommandCategory
    {
        /// <summary>
        /// Internal constructor that passes its arguments straight to CommandCategory, which limits
        /// creation to this assembly.
        /// </summary>
        internal DataAcquisitionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
        {
        }

        public void  ArraySetup( Boolean executeInBgThread,int  Axis,int  NumberOfElements)
        {
            // Each branch holds its own copy of the command text, so a format change has to be
            // made in both.
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "ON" + " " + ToString(NumberOfElements) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "ON" + " " + ToString(NumberOfElements) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant. The name is turned into a number through
        /// Controller.Information.Axes before formatting, and in the background branch that lookup
        /// runs inside the lambda.
        /// </summary>
        public void  ArraySetup( Boolean executeInBgThread, String  Axis,int  NumberOfElements)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "ON" + " " + ToString(NumberOfElements) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "ON" + " " + ToString(NumberOfElements) );
                });
            }
        }

        public void  ArrayRead( Boolean executeInBgThread,int  Axis,int  VariableStart,int  NumberOfElements)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " READ " + ToString(VariableStart) + ", " + ToString(NumberOfElements) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " READ " + ToString(VariableStart) + ", " + ToString(NumberOfElements) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of the READ command.
        /// </summary>
        public void  ArrayRead( Boolean executeInBgThread, String  Axis,int  VariableStart,int  NumberOfElements)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " READ " + ToString(VariableStart) + ", " + ToString(NumberOfElements) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " READ " + ToString(VariableStart) + ", " + ToString(NumberOfElements) );
                });
            }
        }

        public void  Input( Boolean executeInBgThread,int  Axis,int  SourceSignal)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "INPUT" + " " + ToString(SourceSignal) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "INPUT" + " " + ToString(SourceSignal) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of INPUT.
        /// </summary>
        public void  Input( Boolean executeInBgThread, String  Axis,int  SourceSignal)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "INPUT" + " " + ToString(SourceSignal) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "INPUT" + " " + ToString(SourceSignal) );
                });
            }
        }

        public void  Trigger( Boolean executeInBgThread,int  Axis,int  TriggerSignal)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "TRIGGER" + " " + ToString(TriggerSignal) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "TRIGGER" + " " + ToString(TriggerSignal) );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of TRIGGER.
        /// </summary>
        public void  Trigger( Boolean executeInBgThread, String  Axis,int  TriggerSignal)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "TRIGGER" + " " + ToString(TriggerSignal) );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "TRIGGER" + " " + ToString(TriggerSignal) );
                });
            }
        }

        public void  Off( Boolean executeInBgThread,int  Axis)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "OFF" );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(Axis) + " " + "OFF" );
                });
            }
        }

        /// <summary>
        /// Name-based axis variant of OFF.
        /// </summary>
        public void  Off( Boolean executeInBgThread, String  Axis)
        {
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "OFF" );
            }
            else
            {
                InternalUtilities.ExecuteAsynch(()=>
                {
                    this.Controller.Commands.ExecuteInternal(TaskNumber, "DATAACQ " + "" + "@" + ToString(this.Controller.Information.Axes[Axis].Number) + " " + "OFF" );
                });
            }
        }
    }
}
