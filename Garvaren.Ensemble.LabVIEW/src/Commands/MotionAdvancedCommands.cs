/*
 * Builds a motion command for one axis and sends it through the controller's command interface
 * under this object's task number. It either runs the command on the calling thread or hands it to
 * InternalUtilities.ExecuteAsynch. Each operation has an int overload, which formats the axis
 * number directly, and a string overload, which first resolves an axis name to its number through
 * the controller's axis information. Every method builds the full command text before choosing a
 * path, so both paths send identical text. The flag only decides whether the call is made here or
 * handed off, and no method returns a value.
 */
using System;
using System.Threading;
using Garvaren.Ensemble;
using Garvaren.Ensemble.LabVIEW;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Information;
using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
    /// <summary>
    /// Holds no fields of its own. The controller, task number and axis selection go to
    /// CommandCategory, and the methods read them back through Controller and TaskNumber.
    /// </summary>
    public class MotionAdvancedCommands : CommandCategory
    {
        internal MotionAdvancedCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator):
            base(controller, taskNumber, axisEnumerator) { }

        public void MoveOutLim(bool executeInBgThread, int Axis)
        {
            string plainTextParam0 = ToString(Axis);
            string cmdText = String.Format(@"MOVEOUTLIM @" + plainTextParam0 );
            if (!executeInBgThread)
            {
                // The synchronous path ignores what ExecuteInternal returns and exits, so the
                // background setup below is skipped.
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                return;
            }

            // The lambda captures cmdText, which is already fixed, so the handed-off call sends
            // the same text the synchronous path would. The method gives the caller no result from
            // that run.
            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);

        }



        public void MoveOutLim(bool executeInBgThread, string Axis)
        {
            // The name is resolved on the calling thread even when executeInBgThread is true, so
            // whatever the lookup does with an unknown name happens here, before any text is built
            // or sent. Only the Number of the found AxisInfo goes into the command.
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            string plainTextParam0 = ToString(axisNumber);
            string cmdText = String.Format(@"MOVEOUTLIM @" + plainTextParam0 );
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                return;
            }

            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);

        }



        /// <summary>
        /// Jogs the specified axis in the positive direction, CW, (L+ positive software limit), until a limit switch is encountered.
        /// </summary>
        public void MoveToLimCW(bool executeInBgThread, int Axis)
        {
            string plainTextParam0 = ToString(Axis);
            // The direction is appended as a literal word after the axis, so axis 1 gives
            // "MOVETOLIM @1 CW". The CCW overloads differ only in this suffix.
            string cmdText = String.Format(@"MOVETOLIM @" + plainTextParam0 + " CW" );
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                return;
            }

            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);

        }



        /// <summary>
        /// Jogs the specified axis in the positive direction, CW, (L+ positive software limit), until a limit switch is encountered.
        /// </summary>
        public void MoveToLimCW(bool executeInBgThread, string Axis)
        {
            // Uses the same name-to-number lookup as the MoveOutLim string overload, and it runs
            // before the direction suffix is added.
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            string plainTextParam0 = ToString(axisNumber);
            string cmdText = String.Format(@"MOVETOLIM @" + plainTextParam0 + " CW" );
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                return;
            }

            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);

        }



        /// <summary>
        /// Jogs the specified axis in the negative direction, CCW, (L- positive software limit), until a limit switch is encountered.
        /// </summary>
        public void MoveToLimCCW(bool executeInBgThread, int Axis)
        {
            string plainTextParam0 = ToString(Axis);
            // For axis 0 the text becomes "MOVETOLIM @0 CCW". The leading space in " CCW"
            // separates the suffix from the axis number.
            string cmdText = String.Format(@"MOVETOLIM @" + plainTextParam0 + " CCW" );
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                return;
            }

            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);

        }



        /// <summary>
        /// Jogs the specified axis in the negative direction, CCW, (L- positive software limit), until a limit switch is encountered.
        /// </summary>
        public void MoveToLimCCW(bool executeInBgThread, string Axis)
        {
            // An axis name is turned into its number here on the caller's thread, even when the
            // send itself is handed off.
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            string plainTextParam0 = ToString(axisNumber);
            string cmdText = String.Format(@"MOVETOLIM @" + plainTextParam0 + " CCW" );
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                return;
            }

            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);

        }


    }



}
