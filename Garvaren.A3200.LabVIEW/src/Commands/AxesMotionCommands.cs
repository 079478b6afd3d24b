using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

using Garvaren.A3200;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Information;
using Garvaren.A3200.LabVIEW.Commands;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>
    /// Provides access to motion related commands that the 3200 provides.
    /// </summary>
    public class AxesMotionCommands : CommandCategory
    {
        private AxesMotionSetupCommands Setup_;
        private AxesMotionAdvancedCommands Advanced_;

        /// <summary>
        /// Setup and Advanced share this enumerator, so every command in the tree uses the same
        /// axis selection.
        /// </summary>
        internal AxesMotionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
            Setup_ = new AxesMotionSetupCommands(controller, taskNumber, axisEnumerator);
            Advanced_ = new AxesMotionAdvancedCommands(controller, taskNumber, axisEnumerator);
        }

        /// <summary>
        /// Provides access to motion setup related commands.  Example disable, enable, home
        /// </summary>
        public AxesMotionSetupCommands Setup { get { return Setup_; } }
        /// <summary>
        /// Provides access to advanced motion related commands.  Example: ContourStart, Linear, 
        /// </summary>
        public AxesMotionAdvancedCommands Advanced { get { return Advanced_; } }
        #region Disable (Support Methods / Functions)

        /// <summary>
        /// This command disables (turns off) the axis power and generates a MOTORDISABLE event for the selected axis. The selected axis must not 
        /// be moving when this command is executed. The command will produce an error without completing if the selected axis is moving or is primary 
        /// axis in an executing PSO segment. The PSO must be turned off before disabling the axis. The PSO cannot be turned off if there are any 
        /// moves queued using the Queue attribute or outputs queued using the OUTPUT(DelayFireDistance) parameter.
        /// </summary>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void Disable(bool executeInBgThread)
        {
            // Every command below follows one pattern: check the selection, append each selected
            // axis name followed by a space, then run it either in the foreground or in the
            // background. Foreground errors are thrown to the caller; background errors are not.
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("DISABLE ");
            // An empty selection throws before anything is sent, so no command with no axes ever
            // reaches the controller.
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                // The cast selects the indexer on the named-constant collection that takes the
                // enumerator's item and returns its AxisInfo. The axis name, not its index, is
                // what goes into the program text.
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
            }
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // When run in the background this returns before the axes are disabled; wait on
                // motion status if you need the result.
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        #endregion

        #region Enable (Support Methods / Functions)
        /// <summary>
        /// This command enables (turns on) the axis power and generates a MOTORENABLE event for the selected axis. Generally, the axis must be enabled before it can move. 
        /// </summary>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void Enable(bool executeInBgThread)
        {
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("ENABLE ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
            }

            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        #endregion

        #region FaultAck (Support Methods / Functions)
        /// <summary>
        /// FAULTACK acknowledges the fault condition of the selected axis. If the fault cannot be acknowledged because the fault condition is still present, an error will be issued.
        /// </summary>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void FaultAck(bool executeInBgThread)
        {
            // For axes X and Y this sends "FAULTACK X Y ".
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("FAULTACK ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
            }

            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        #endregion

        #region Home (Support Methods / Functions)
        /// <summary>
        /// HOME initiates the homing routine for the selected axis. The homing routine is defined in the current mode. Virtual axes can be homed; for virtual axes, the commanded positions of all axes allocated from the virtual axis are returned to their positions displayed at the time the virtual axis was powered up. 
        /// </summary>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void Home(bool executeInBgThread)
        {
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("HOME ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
            }

            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }

        /// <summary>
        /// If the mode is in an incremental homing configuration using the sensor for the second direction move. The home will be run only if second direction sensor is still active; otherwise, the home will cancel.
        /// </summary>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void HomeConditional(bool executeInBgThread)
        {
            // Sends the same command as Home, with CONDITIONAL appended after the axis list.
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("HOME ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
            }
            // The leading space plus the space after the last axis gives two spaces, for example
            // "HOME X Y  CONDITIONAL".
            sb.Append(" CONDITIONAL");
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        #endregion

        #region Linear (Support Methods / Functions)

        /// <summary>
        /// LINEAR executes an incremental move of the selected axes with all axes beginning and ending
        /// their respective moves together. The distance to travel is specified by the *axis* parameter in user units 
        /// according to the internal encoder counting direction. 
        /// </summary>
        /// <param name="Distance">The positive or negative distance to move the axis.</param>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void Linear(bool executeInBgThread, double[] Distance)
        {
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("LINEAR ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            // A null Distance throws NullReferenceException here, not ArgumentOutOfRangeException.
            // The array is matched to the axes by position, so Distance[0] belongs to the first
            // selected axis.
            if (Distance.Length != axisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
                // ToString comes from the base category. Formatting numbers there, not with the
                // thread culture, keeps a decimal comma out of the program text.
                sb.Append(ToString(Distance[x]));
                sb.Append(" ");
            }
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        /// <summary>
        /// LINEAR executes an incremental move of the selected axes with all axes beginning and ending
        /// their respective moves together. The distance to travel is specified by the *axis* parameter in user units 
        /// according to the internal encoder counting direction. 
        /// </summary>
        /// <param name="Distance">The positive or negative distance to move the axis.</param>
        /// <param name="CoordinatedSpeed">Coordinated speed of the move</param>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void Linear(bool executeInBgThread, double[] Distance, double CoordinatedSpeed)
        {
            // For axes X and Y, distances {1.5, -2} and speed 10, this sends "LINEAR X 1.5 Y -2  F
            // 10".
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("LINEAR ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != axisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
                sb.Append(ToString(Distance[x]));
                sb.Append(" ");
            }
            // The speed is one coordinated feedrate for the whole move, not a speed for each axis.
            sb.Append(" F ");
            sb.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        #endregion

        #region Rapid (Support Methods / Functions)

        /// <summary>
        /// RAPID executes an incremental move of the selected axis and axes with no coordinated coupling. The
        /// distance to move is specified by the *axis* parameter in user units. The rapid speed is a fixed, component
        /// speed set by the SRATE command for each axis. The same, original, rapid speed value is used each time
        /// before the component speed is changed by the SRATE command. If *speed* is specified then rapid
        /// speed will be the greater of the individual axis speed defined by SRATE or the value for each axis move.
        /// </summary>
        /// <param name="Distance">The positive or negative distance to move the axis.</param>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void Rapid(bool executeInBgThread, double[] Distance)
        {
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("RAPID ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != axisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
                sb.Append(ToString(Distance[x]));
                sb.Append(" ");
            }
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        /// <summary>
        /// RAPID executes an incremental move of the selected axis and axes with no coordinated coupling. The
        /// distance to move is specified by the *axis* parameter in user units. The rapid speed is a fixed, component
        /// speed set by the SRATE command for each axis. The same, original, rapid speed value is used each time
        /// before the component speed is changed by the SRATE command. If *speed* is specified then rapid
        /// speed will be the greater of the individual axis speed defined by SRATE or the value for each axis move.
        /// </summary>
        /// <param name="Distance">The positive or negative distance to move the axis.</param>
        /// <param name="Speed">Speed of the move.</param>
        /// <param name="executeInBgThread">Execute the command in another thread.  Command status events will run in the background thread and the application
        /// if used can continue without being delayed.</param>
        public void Rapid(bool executeInBgThread, double[] Distance, double[] Speed)
        {
            // For axes X and Y, Distance {1, 2} and Speed {5, 6}, this sends "RAPID X 1 Y 2  XF5
            // YF6 ", with each axis speed written as the axis name followed by F.
            AxisSelectionEnumerator axisEnumerator = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("RAPID ");
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != axisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append(" ");
                sb.Append(ToString(Distance[x]));
                sb.Append(" ");
            }
            sb.Append(" ");
            // This repeats the empty-selection check above, which has already thrown if nothing
            // was selected.
            if (axisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            // Speed is matched to the selected axes by position, the same way as Distance; a
            // length mismatch throws before anything is sent.
            if (Speed.Length != axisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int x = 0; x < axisEnumerator.Count; x++)
            {
                sb.Append(((Garvaren.Common.Collections.INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[axisEnumerator[x]].Name);
                sb.Append("F");
                sb.Append(ToString(Speed[x]));
                sb.Append(" ");
            }
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        #endregion
    }
}
