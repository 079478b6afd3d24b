/*
 * Reads and writes the controller's global integer and double registers, and acquires or releases
 * semaphores, by sending short program text under this object's task number. The write and
 * semaphore methods only send text. The read methods declare a RET variable, assign the register
 * to it, and unbox the object that ExecuteInternal returns. Each method takes the same
 * executeInBgThread flag, and when it is true the text goes to InternalUtilities.ExecuteAsynch. In
 * that case the reads return the type's default instead of the register value, so callers that
 * need the value must pass false.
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
    /// Keeps no fields, like the motion category. All calls go through the Controller and
    /// TaskNumber supplied to the CommandCategory base.
    /// </summary>
    public class RegisterCommands : CommandCategory
    {
        internal RegisterCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator):
            base(controller, taskNumber, axisEnumerator) { }

        /// <summary>
        /// Attempts to acquire the specified semaphore for the Controller Task.
        /// </summary>
        public void Lock(bool executeInBgThread, Semaphores Semaphore)
        {


            // The semaphore is rendered by the base class's ToString overload for Semaphores and
            // appended after "LOCK ". The controller therefore receives one statement: LOCK
            // followed by that rendering.
            string cmdText = String.Format(@"LOCK " + ToString(Semaphore) );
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
        /// Releases the specified semaphore for the Controller Task.
        /// </summary>
        public void UnLock(bool executeInBgThread, Semaphores Semaphore)
        {


            // Mirrors Lock with the UNLOCK keyword. Nothing here checks whether this task holds
            // the semaphore before the text is sent.
            string cmdText = String.Format(@"UNLOCK " + ToString(Semaphore) );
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
        /// Writes to an Integer Global register from which any Task can read and write.
        /// </summary>
        public void WriteIntegerGlobal(bool executeInBgThread, int RegNumber, int Value)
        {


            string plainTextParam0 = ToString(RegNumber);
            string plainTextParam1 = ToString(Value);
            // For RegNumber 3 and Value 7, the text is "IGLOBAL(3) = 7" when ToString renders the
            // numbers plainly. No range check on the register number is made here.
            string cmdText = String.Format(@"IGLOBAL(" + plainTextParam0 + @") = " + plainTextParam1 );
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
        /// Reads an Integer Global register from which any Task can read and write.
        /// </summary>
        public int ReadIntegerGlobal(bool executeInBgThread, int RegNumber)
        {


            string plainTextParam0 = ToString(RegNumber);
            // The "\n" splits the text into two statements. The first declares RET as INTEGER and
            // the second assigns the register, so RegNumber 5 gives "RET = IGLOBAL(5)" on the
            // second line.
            string cmdText = String.Format("DIM RET As INTEGER\nRET = IGLOBAL(" + plainTextParam0 + @")" );
            if (!executeInBgThread)
            {
                object retObj = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                // The (int) unboxing succeeds only if ExecuteInternal returned a boxed int. Any
                // other boxed type raises InvalidCastException, and null raises
                // NullReferenceException.
                return (int)retObj;
            }

            // On this path the lambda discards the value it reads and the method returns 0, so a 0
            // from this path says nothing about the register's contents.
            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);
            return default(int);
        }



        /// <summary>
        /// Writes to an Double Global register from which any Task can read and write.
        /// </summary>
        public void WriteDoubleGlobal(bool executeInBgThread, int RegNumber, double Value)
        {


            string plainTextParam0 = ToString(RegNumber);
            string plainTextParam1 = ToString(Value);
            // Value is rendered by the double overload of ToString, so that overload decides the
            // number format in the text. For example, RegNumber 2 with 1.5 yields "DGLOBAL(2) = "
            // followed by its rendering of 1.5.
            string cmdText = String.Format(@"DGLOBAL(" + plainTextParam0 + @") = " + plainTextParam1 );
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
        /// Reads an Double Global register from which any Task can read and write.
        /// </summary>
        public double ReadDoubleGlobal(bool executeInBgThread, int RegNumber)
        {


            string plainTextParam0 = ToString(RegNumber);
            // Uses the same two-statement form as the integer read, with RET declared As DOUBLE
            // and the register read through DGLOBAL.
            string cmdText = String.Format("DIM RET As DOUBLE\nRET = DGLOBAL(" + plainTextParam0 + @")" );
            if (!executeInBgThread)
            {
                object retObj = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                // The cast unboxes, so it needs exactly a boxed double. A boxed int or float from
                // ExecuteInternal would raise InvalidCastException rather than convert.
                return (double)retObj;
            }

            ThreadStart ts = new ThreadStart(() =>
                                             {
                                                 this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmdText);
                                             });
            InternalUtilities.ExecuteAsynch(ts);
            // default(double) is 0.0. The value read by the background run never reaches this
            // return.
            return default(double);
        }


    }


}
