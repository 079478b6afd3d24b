/*
 * Turns motion requests into one line of controller command text each and submits it for the task
 * number this category was built with. Each public method resolves axes to names, either by index
 * through Controller.Information.Axes or through an AxisSelectionEnumerator for the selection
 * overloads. It then appends keywords and base-class ToString renderings into a fresh
 * StringBuilder and passes the finished text to Controller.Commands.ExecuteInternal. The
 * executeInBgThread flag decides whether that call runs on the caller's thread or is wrapped in a
 * ThreadStart for InternalUtilities.ExecuteAsynch. Validation throws before submission, so a
 * rejected call sends nothing.
 */
using System;
using System.Text;
using System.Threading;
using Garvaren.A3200;
using Garvaren.A3200.Commands;
using Garvaren.A3200.LabVIEW;
using Garvaren.A3200.LabVIEW.Commands;
using Garvaren.A3200.Properties;
using Garvaren.Common.Collections;
namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>
    /// Its only fields are the three sub-groups, assigned once in the constructor. Each method
    /// builds its own StringBuilder and local enumerator, so the methods share no per-call state
    /// and can be called in any order.
    /// </summary>
    public class MotionCommands : CommandCategory
    {
        /// <summary>
        /// Setup sub-group, built in the constructor from this category's controller, task number
        /// and enumerator, and returned unchanged by the Setup property.
        /// </summary>
        private MotionSetupCommands Setup_;

        /// <summary>
        /// Advanced sub-group, built from the same three constructor arguments as Setup_ and
        /// returned unchanged by the Advanced property.
        /// </summary>
        private MotionAdvancedCommands Advanced_;

        /// <summary>
        /// Fiber sub-group, built from the same three constructor arguments as the other two and
        /// returned unchanged by the Fiber property.
        /// </summary>
        private MotionFiberCommands Fiber_;

        /// <summary>
        /// Internal, so only code in this assembly can create the category. The methods below read
        /// the controller and task number back through base.Controller and base.TaskNumber, and the
        /// zone methods read AxisEnumerator.
        /// </summary>
        internal MotionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
            // All three sub-groups receive exactly the arguments this category got. Commands
            // issued through Setup, Advanced or Fiber are therefore built against the same
            // controller, task number and enumerator as the commands issued here.
            Setup_ = new MotionSetupCommands(controller, taskNumber, axisEnumerator);
            Advanced_ = new MotionAdvancedCommands(controller, taskNumber, axisEnumerator);
            Fiber_ = new MotionFiberCommands(controller, taskNumber, axisEnumerator);
        }

        /// <summary>
        /// Returns the instance created in the constructor, so repeated reads give the same object
        /// and never build a new one.
        /// </summary>
        public MotionSetupCommands Setup => Setup_;

        /// <summary>
        /// Returns the single Advanced instance created in the constructor.
        /// </summary>
        public MotionAdvancedCommands Advanced => Advanced_;

        /// <summary>
        /// Returns the single Fiber instance created in the constructor.
        /// </summary>
        public MotionFiberCommands Fiber => Fiber_;

        /// <summary>
        /// Clockwise arc given by radius, with both axes passed as indexes into
        /// Controller.Information.Axes. The text has the layout "CW &lt;name1&gt; &lt;end1&gt;
        /// &lt;name2&gt; &lt;end2&gt; R &lt;radius&gt;", and each value is rendered by the base
        /// ToString helper. Endpoints are positional, so Axis1Endpoint always follows the first
        /// name.
        /// </summary>
        public void CWRadius(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius)
        {
            // Both name lookups happen before any text is built. If the Axes indexer throws for an
            // index, the call stops here and nothing is submitted.
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            // R is a fixed keyword that introduces the radius value. It does not depend on which
            // axes were chosen.
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            // Synchronous branch: ExecuteInternal runs on the caller's thread, so any exception it
            // raises reaches the caller. The early return keeps the background branch below from
            // submitting the same command a second time.
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            // The lambda captures the stringBuilder variable, so ToString() runs only when the
            // delegate executes. Nothing appends to the builder after this point, so the delegate
            // submits the same text the synchronous branch would have submitted.
            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Same CW radius command as the index overload, but the axis strings go into the text as
        /// given. There is no lookup in Controller.Information.Axes, and this method does not check
        /// that the names exist on the controller.
        /// </summary>
        public void CWRadius(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius)
        {
            // Copied into the same local names the index overload uses, so the builder code below
            // is identical to that overload.
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        public void CWCenter(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
        {
            // Indexes are resolved to the controller's stored names first. The text only ever
            // holds names, never the numeric indexes the caller passed.
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based form of the clockwise center arc. The axis strings are written unchanged, so
        /// a name the controller does not know is not detected in this method.
        /// </summary>
        public void CWCenter(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
        {
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Radius arc with an explicit coordinated speed. The text is the plain CW radius command
        /// with " F &lt;speed&gt;" appended, for example "CW &lt;name1&gt; &lt;end1&gt;
        /// &lt;name2&gt; &lt;end2&gt; R &lt;radius&gt; F &lt;speed&gt;". The overload without
        /// CoordinatedSpeed leaves out the F clause entirely.
        /// </summary>
        public void CWRadius(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
        {
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            // F is appended after the radius so the speed value is the last token of the command.
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based CW radius command with speed. The axis strings are used as given, and the R
        /// and F clauses follow in the same order as the index overload.
        /// </summary>
        public void CWRadius(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
        {
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Center-form clockwise arc with a speed, laid out as "CW &lt;name1&gt; &lt;end1&gt;
        /// &lt;name2&gt; &lt;end2&gt; I &lt;c1&gt; J &lt;c2&gt; F &lt;speed&gt;". All seven numeric
        /// and index arguments map to fixed positions, so none of them may be reordered.
        /// </summary>
        public void CWCenter(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based clockwise center arc with a speed. It produces the same eight-token layout as
        /// the index overload, but no name lookup is performed.
        /// </summary>
        public void CWCenter(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Counterclockwise counterpart of the index-based CWRadius. The only textual difference is
        /// the leading "CCW " keyword, and the argument order, spacing and R clause match the
        /// clockwise form.
        /// </summary>
        public void CCWRadius(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius)
        {
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            // The space inside the literal separates the keyword from the first axis name. Without
            // it, the keyword and the name would run together into one token.
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Counterclockwise radius arc with axis names passed through untouched, laid out as "CCW
        /// &lt;name1&gt; &lt;end1&gt; &lt;name2&gt; &lt;end2&gt; R &lt;radius&gt;".
        /// </summary>
        public void CCWRadius(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius)
        {
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Counterclockwise center arc by index: "CCW &lt;name1&gt; &lt;end1&gt; &lt;name2&gt;
        /// &lt;end2&gt; I &lt;c1&gt; J &lt;c2&gt;". The center values keep the same I-then-J
        /// pairing with Axis1 and Axis2 as in CWCenter.
        /// </summary>
        public void CCWCenter(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
        {
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based counterclockwise center arc. The strings are written as given, and the layout
        /// matches the index overload token for token.
        /// </summary>
        public void CCWCenter(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center)
        {
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Counterclockwise radius arc with speed: "CCW &lt;name1&gt; &lt;end1&gt; &lt;name2&gt;
        /// &lt;end2&gt; R &lt;radius&gt; F &lt;speed&gt;". Axes are resolved by index before the
        /// builder is created.
        /// </summary>
        public void CCWRadius(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
        {
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            // As in the clockwise form, the F clause closes the command after the radius.
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based counterclockwise radius arc with speed. It runs the same build-then-submit
        /// sequence without any axis lookup.
        /// </summary>
        public void CCWRadius(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Radius, double CoordinatedSpeed)
        {
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" R ");
            stringBuilder.Append(ToString(Radius));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Counterclockwise center arc with speed, by index: "CCW &lt;name1&gt; &lt;end1&gt;
        /// &lt;name2&gt; &lt;end2&gt; I &lt;c1&gt; J &lt;c2&gt; F &lt;speed&gt;".
        /// </summary>
        public void CCWCenter(bool executeInBgThread, int Axis1, double Axis1Endpoint, int Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            string axisName = base.Controller.Information.Axes[Axis1].Name;
            string axisName2 = base.Controller.Information.Axes[Axis2].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            // The speed goes last, after the J value, matching every other speed-bearing arc
            // overload here.
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based counterclockwise center arc with speed. All eight values go into the text
        /// positionally with no validation in this method.
        /// </summary>
        public void CCWCenter(bool executeInBgThread, string Axis1, double Axis1Endpoint, string Axis2, double Axis2Endpoint, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            string axisName = Axis1;
            string axisName2 = Axis2;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("CCW ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis1Endpoint));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(axisName2));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Axis2Endpoint));
            stringBuilder.Append(" I ");
            stringBuilder.Append(ToString(Axis1Center));
            stringBuilder.Append(" J ");
            stringBuilder.Append(ToString(Axis2Center));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Disables every selected axis with one DISABLE command. The enumerator is built from the
        /// caller's indexes under the argument name "axisIndexes", which it reports back through
        /// ArgumentName if the selection turns out empty. For indexes {0, 2} the text is "DISABLE
        /// &lt;name0&gt; &lt;name2&gt; ".
        /// </summary>
        public void Disable(bool executeInBgThread, int[] axisIndexes)
        {
            // The enumerator, not the raw array, decides which axes appear and in what order. The
            // loop below reads only its Count and its indexer.
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("DISABLE ");
            // An empty selection is rejected before the command is submitted. The exception
            // carries the enumerator's ArgumentName and the AtLeastOneAxisMustBeSelected resource
            // text.
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // Each pass appends the controller's name for enumerator[i] followed by one space. N
            // axes therefore give N names and N spaces, including a space after the last name.
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single-axis form. The index is wrapped in a one-element array so that it goes through
        /// the same enumerator construction as the array overload.
        /// </summary>
        public void Disable(bool executeInBgThread, int axisIndex)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("DISABLE ");
            // Requires exactly one axis from the enumerator. The exception reports the fixed
            // argument name "AxisMask" with the ExactlyOneAxisMustBeSelected text, whatever this
            // overload's own parameter is called.
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            // Unlike the array overloads, no space follows the name, so the text is exactly
            // "DISABLE <name>".
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-array form. The names pass through the enumerator, and the text is rebuilt from
        /// Controller.Information.Axes[...].Name. The command therefore carries the controller's
        /// stored names for the selected axes rather than the caller's strings.
        /// </summary>
        public void Disable(bool executeInBgThread, string[] axisNames)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("DISABLE ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                // enumerator[i] is used as an index into Axes, so each caller-supplied name is
                // written out as the name stored at that index.
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single name wrapped in a one-element array under the argument name "axisName". The
        /// enumerator resolves it, and exactly one resulting axis is required.
        /// </summary>
        public void Disable(bool executeInBgThread, string axisName)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("DISABLE ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form. The enumerator expands the mask into its selected axes, and a mask that
        /// selects none is rejected by the Count check below.
        /// </summary>
        public void Disable(bool executeInBgThread, AxisMask axisMask)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("DISABLE ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                // Axes are appended in the order the enumerator yields them for the mask, each
                // followed by a space.
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Enables every selected axis with one ENABLE command, for example "ENABLE &lt;a&gt;
        /// &lt;b&gt; " for two indexes. The validation and trailing-space layout match the Disable
        /// array overload.
        /// </summary>
        public void Enable(bool executeInBgThread, int[] axisIndexes)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("ENABLE ");
            // Zero selected axes throws before submission, so an empty index array never produces
            // a bare "ENABLE " command.
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Enables one axis by index: "ENABLE &lt;name&gt;" with no trailing space. The one-element
        /// wrapper lets the enumerator apply its usual checks to a lone index.
        /// </summary>
        public void Enable(bool executeInBgThread, int axisIndex)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("ENABLE ");
            // Exactly one axis must come back. For a single-element input this check rejects the
            // case where the enumerator yields no axis.
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Enables axes given by name. The emitted names come from Controller.Information.Axes
        /// through the enumerator's indexes, not directly from axisNames.
        /// </summary>
        public void Enable(bool executeInBgThread, string[] axisNames)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("ENABLE ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Enables a single named axis. The output name is the controller's stored name at the
        /// resolved index.
        /// </summary>
        public void Enable(bool executeInBgThread, string axisName)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("ENABLE ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Enables the axes selected by a mask in one command, with a space after each name.
        /// </summary>
        public void Enable(bool executeInBgThread, AxisMask axisMask)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("ENABLE ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Acknowledges faults on every selected axis with one FAULTACK command, for example
        /// "FAULTACK &lt;a&gt; &lt;b&gt; ". An empty selection throws, and nothing is submitted.
        /// </summary>
        public void FaultAck(bool executeInBgThread, int[] axisIndexes)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FAULTACK ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // Same name-plus-space loop as Disable and Enable. Only the leading keyword differs
            // among these three command families.
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Acknowledges the fault on one axis given by index: "FAULTACK &lt;name&gt;".
        /// </summary>
        public void FaultAck(bool executeInBgThread, int axisIndex)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FAULTACK ");
            // A one-element input must resolve to exactly one axis. Otherwise the call throws with
            // argument name "AxisMask".
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-array fault acknowledgement. The names are validated through the enumerator and
        /// re-emitted as the controller's names.
        /// </summary>
        public void FaultAck(bool executeInBgThread, string[] axisNames)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FAULTACK ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Fault acknowledgement for a single axis name, wrapped in a one-element array under the
        /// argument name "axisName".
        /// </summary>
        public void FaultAck(bool executeInBgThread, string axisName)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FAULTACK ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Fault acknowledgement for every axis in the mask. A mask with no axes set throws before
        /// submission.
        /// </summary>
        public void FaultAck(bool executeInBgThread, AxisMask axisMask)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FAULTACK ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Sets an offset on one axis given by index: "SLAVEOFFSET &lt;name&gt; &lt;offset&gt;".
        /// Only a direct Axes lookup is done here, with no enumerator and no count check.
        /// </summary>
        public void SlaveOffset(bool executeInBgThread, int SlaveAxis, double OffsetUnits)
        {
            string axisName = base.Controller.Information.Axes[SlaveAxis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SLAVEOFFSET ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(OffsetUnits));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based SLAVEOFFSET. SlaveAxis goes into the text as given, followed by the offset
        /// value.
        /// </summary>
        public void SlaveOffset(bool executeInBgThread, string SlaveAxis, double OffsetUnits)
        {
            string axisName = SlaveAxis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SLAVEOFFSET ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(OffsetUnits));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Starts a free run on one axis by index: "FREERUN &lt;name&gt; &lt;velocity&gt;". This
        /// method applies no sign or range check to Velocity.
        /// </summary>
        public void FreeRun(bool executeInBgThread, int Axis, double Velocity)
        {
            string axisName = base.Controller.Information.Axes[Axis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FREERUN ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Velocity));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based FREERUN with a velocity. The axis string is written unchanged.
        /// </summary>
        public void FreeRun(bool executeInBgThread, string Axis, double Velocity)
        {
            string axisName = Axis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FREERUN ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Velocity));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Uses the same FREERUN keyword as FreeRun, but with the literal STOP in place of the
        /// velocity: "FREERUN &lt;name&gt; STOP".
        /// </summary>
        public void FreeRunStop(bool executeInBgThread, int Axis)
        {
            string axisName = base.Controller.Information.Axes[Axis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FREERUN ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            // STOP is appended as a plain literal rather than through ToString, so it reaches the
            // text exactly as written.
            stringBuilder.Append("STOP");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based stop. It differs from the index overload only in skipping the Axes lookup.
        /// </summary>
        public void FreeRunStop(bool executeInBgThread, string Axis)
        {
            string axisName = Axis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("FREERUN ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append("STOP");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Homes every selected axis in one HOME command, for example "HOME &lt;a&gt; &lt;b&gt; "
        /// for two indexes.
        /// </summary>
        public void Home(bool executeInBgThread, int[] axisIndexes)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            // An empty selection throws with the enumerator's ArgumentName, here "axisIndexes",
            // and nothing is submitted.
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Homes a single axis by index: "HOME &lt;name&gt;" with no trailing space.
        /// </summary>
        public void Home(bool executeInBgThread, int axisIndex)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Homes axes given by name. The names are re-emitted from Controller.Information.Axes at
        /// the enumerator's indexes.
        /// </summary>
        public void Home(bool executeInBgThread, string[] axisNames)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Homes one named axis after the enumerator confirms that exactly one axis resolves.
        /// </summary>
        public void Home(bool executeInBgThread, string axisName)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Homes all axes selected by the mask, in the order the enumerator yields them.
        /// </summary>
        public void Home(bool executeInBgThread, AxisMask axisMask)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Same axis list as Home, followed by " CONDITIONAL". The loop leaves a space after the
        /// last name and the suffix starts with its own space, so two axes give "HOME &lt;a&gt;
        /// &lt;b&gt;  CONDITIONAL" with two spaces before the keyword.
        /// </summary>
        public void HomeConditional(bool executeInBgThread, int[] axisIndexes)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            // Appended after the loop, so CONDITIONAL always follows every axis name and never
            // sits between them.
            stringBuilder.Append(" CONDITIONAL");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single-axis conditional home. The text is "HOME &lt;name&gt; CONDITIONAL" with one
        /// space, because no trailing space precedes the suffix.
        /// </summary>
        public void HomeConditional(bool executeInBgThread, int axisIndex)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" CONDITIONAL");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Conditional home for axes given by name. It keeps the same double-space layout before
        /// CONDITIONAL as the index-array form.
        /// </summary>
        public void HomeConditional(bool executeInBgThread, string[] axisNames)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            // The suffix is added only after validation and the name loop have both completed. An
            // exception thrown earlier leaves no partial text submitted.
            stringBuilder.Append(" CONDITIONAL");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Conditional home for one named axis, laid out as "HOME &lt;name&gt; CONDITIONAL".
        /// </summary>
        public void HomeConditional(bool executeInBgThread, string axisName)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" CONDITIONAL");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Conditional home for the mask's axes. The suffix is appended after all names.
        /// </summary>
        public void HomeConditional(bool executeInBgThread, AxisMask axisMask)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("HOME ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(' ');
            }
            
            stringBuilder.Append(" CONDITIONAL");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Coordinated linear move with one distance per selected axis. Text: "LINEAR &lt;a&gt;
        /// &lt;d_a&gt; &lt;b&gt; &lt;d_b&gt; ". An empty selection is checked first, then the
        /// Distance length, and both checks throw before submission.
        /// </summary>
        public void Linear(bool executeInBgThread, int[] axisIndexes, double[] Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // The length check precedes the loop, so Distance[i] below stays inside the array. For
            // example, three selected axes with two distances throws naming "Distance" and sends
            // nothing.
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            // Distance[i] goes with the i-th axis as the enumerator yields it. If the
            // enumerator orders axes differently from the caller's array, the pairing follows the
            // enumerator.
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single-axis linear move by index: "LINEAR &lt;name&gt; &lt;distance&gt;" with no
        /// trailing space.
        /// </summary>
        public void Linear(bool executeInBgThread, int axisIndex, double Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Linear move for named axes. Distance must contain one entry per axis the enumerator
        /// yields, so duplicates or extra names change the required length only if the enumerator
        /// counts them.
        /// </summary>
        public void Linear(bool executeInBgThread, string[] axisNames, double[] Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // Compares against the enumerator's Count, not axisNames.Length. The two lengths must
            // agree only as far as the enumerator reports.
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single named axis with a scalar distance. The text is "LINEAR &lt;name&gt;
        /// &lt;distance&gt;".
        /// </summary>
        public void Linear(bool executeInBgThread, string axisName, double Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form with a distance array. The Nth distance goes with the Nth axis the mask
        /// enumerates.
        /// </summary>
        public void Linear(bool executeInBgThread, AxisMask axisMask, double[] Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // For a mask selecting three axes, Distance must have exactly three entries. Any other
            // length throws before the loop.
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form with one scalar distance. The mask must select exactly one axis, so a mask
        /// with two axes throws even though a single distance was supplied.
        /// </summary>
        public void Linear(bool executeInBgThread, AxisMask axisMask, double Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Linear move with a coordinated speed. After the axis/distance pairs comes " F
        /// &lt;speed&gt;". The loop's trailing space plus the literal's leading space give "LINEAR
        /// &lt;a&gt; &lt;d_a&gt; &lt;b&gt; &lt;d_b&gt;  F &lt;speed&gt;".
        /// </summary>
        public void Linear(bool executeInBgThread, int[] axisIndexes, double[] Distance, double CoordinatedSpeed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            // F is appended once after all pairs, so a single speed value appears in the command
            // however many axes are listed.
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single-axis linear move with speed by index: "LINEAR &lt;name&gt; &lt;distance&gt; F
        /// &lt;speed&gt;".
        /// </summary>
        public void Linear(bool executeInBgThread, int axisIndex, double Distance, double CoordinatedSpeed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Named-axis linear move with speed. The Distance length must match the enumerator's Count
        /// before the pairs and the F clause are written.
        /// </summary>
        public void Linear(bool executeInBgThread, string[] axisNames, double[] Distance, double CoordinatedSpeed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            // The speed clause follows the last pair and is written even when only one axis is
            // selected.
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single named axis, distance and speed, laid out as "LINEAR &lt;name&gt; &lt;distance&gt;
        /// F &lt;speed&gt;".
        /// </summary>
        public void Linear(bool executeInBgThread, string axisName, double Distance, double CoordinatedSpeed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form with a distance array and one speed. The validation order is empty selection
        /// first, then Distance length.
        /// </summary>
        public void Linear(bool executeInBgThread, AxisMask axisMask, double[] Distance, double CoordinatedSpeed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form with a scalar distance and a speed. The mask must select exactly one axis.
        /// </summary>
        public void Linear(bool executeInBgThread, AxisMask axisMask, double Distance, double CoordinatedSpeed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LINEAR ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" F ");
            stringBuilder.Append(ToString(CoordinatedSpeed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Incremental move of one axis by index: "MOVEINC &lt;name&gt; &lt;distance&gt;
        /// &lt;speed&gt;". Both values are positional with no keyword, so swapping the Distance and
        /// Speed arguments swaps their places in the text.
        /// </summary>
        public void MoveInc(bool executeInBgThread, int Axis, double Distance, double Speed)
        {
            string axisName = base.Controller.Information.Axes[Axis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("MOVEINC ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Speed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based MOVEINC. The axis string goes in unchanged, followed by the distance and then
        /// the speed.
        /// </summary>
        public void MoveInc(bool executeInBgThread, string Axis, double Distance, double Speed)
        {
            string axisName = Axis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("MOVEINC ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Speed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Absolute move of one axis by index: "MOVEABS &lt;name&gt; &lt;position&gt;
        /// &lt;speed&gt;", with the position first and the speed second.
        /// </summary>
        public void MoveAbs(bool executeInBgThread, int Axis, double Position, double Speed)
        {
            string axisName = base.Controller.Information.Axes[Axis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("MOVEABS ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Position));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Speed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based MOVEABS with the same positional layout and no axis lookup.
        /// </summary>
        public void MoveAbs(bool executeInBgThread, string Axis, double Position, double Speed)
        {
            string axisName = Axis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("MOVEABS ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Position));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Speed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Rapid move pairing each selected axis with a distance: "RAPID &lt;a&gt; &lt;d_a&gt;
        /// &lt;b&gt; &lt;d_b&gt; ". The checks and layout match the Linear array form apart from
        /// the keyword.
        /// </summary>
        public void Rapid(bool executeInBgThread, int[] axisIndexes, double[] Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // A Distance array whose length differs from the enumerator's Count throws naming
            // "Distance", before any pair is written.
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single-axis rapid move by index: "RAPID &lt;name&gt; &lt;distance&gt;".
        /// </summary>
        public void Rapid(bool executeInBgThread, int axisIndex, double Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Rapid move for named axes. The output uses the controller's stored names at the
        /// enumerator's indexes.
        /// </summary>
        public void Rapid(bool executeInBgThread, string[] axisNames, double[] Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Rapid move for one named axis with a scalar distance.
        /// </summary>
        public void Rapid(bool executeInBgThread, string axisName, double Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Rapid move for the mask's axes. The Distance length must equal the number of axes the
        /// mask selects.
        /// </summary>
        public void Rapid(bool executeInBgThread, AxisMask axisMask, double[] Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form with a scalar distance. The mask must select exactly one axis.
        /// </summary>
        public void Rapid(bool executeInBgThread, AxisMask axisMask, double Distance)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Rapid move with per-axis speeds, built in two passes over the same enumerator. The first
        /// pass writes axis/distance pairs and the second writes "&lt;name&gt;F&lt;speed&gt;"
        /// tokens with no space inside. For axes X and Y the text is "RAPID X &lt;dx&gt; Y
        /// &lt;dy&gt;  XF&lt;sx&gt; YF&lt;sy&gt; ".
        /// </summary>
        public void Rapid(bool executeInBgThread, int[] axisIndexes, double[] Distance, double[] Speed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisIndexes, "axisIndexes");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            // Separator between the distance pairs and the speed tokens. With the loop's trailing
            // space it leaves two spaces before the first speed token.
            stringBuilder.Append(" ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // Speed is validated only after the distance text is built. Nothing has been submitted
            // yet, so a mismatch still throws with nothing sent.
            if (Speed.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            // Speeds are indexed by the same enumerator position as the distances, so Speed[i] and
            // Distance[i] always belong to the same axis.
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                // F is written directly after the axis name with no space, so each speed token is
                // the name and F fused, followed immediately by the value.
                stringBuilder.Append("F");
                stringBuilder.Append(ToString(Speed[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single-axis rapid move with speed by index. The axis name appears twice: "RAPID
        /// &lt;name&gt; &lt;distance&gt; &lt;name&gt;F&lt;speed&gt;".
        /// </summary>
        public void Rapid(bool executeInBgThread, int axisIndex, double Distance, double Speed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new int[1] { axisIndex }, "axisIndex");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            // The name is written a second time as the prefix of the speed token, matching the
            // <name>F<speed> form of the array overload.
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append("F");
            stringBuilder.Append(ToString(Speed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Named-axis rapid move with per-axis speeds. Distance and Speed must each have one entry
        /// per enumerated axis, and the Speed check runs second.
        /// </summary>
        public void Rapid(bool executeInBgThread, string[] axisNames, double[] Distance, double[] Speed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisNames, "axisNames");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            stringBuilder.Append(" ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            // A Speed array of the wrong length throws naming "Speed", even though the distance
            // pairs were already appended to the local builder.
            if (Speed.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append("F");
                stringBuilder.Append(ToString(Speed[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Single named axis with a distance and a speed, laid out as "RAPID &lt;name&gt;
        /// &lt;distance&gt; &lt;name&gt;F&lt;speed&gt;".
        /// </summary>
        public void Rapid(bool executeInBgThread, string axisName, double Distance, double Speed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, new string[1] { axisName }, "axisName");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append("F");
            stringBuilder.Append(ToString(Speed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form with per-axis distances and speeds, using the same two-pass layout as the
        /// index-array overload.
        /// </summary>
        public void Rapid(bool executeInBgThread, AxisMask axisMask, double[] Distance, double[] Speed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Distance.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append(" ");
                stringBuilder.Append(ToString(Distance[i]));
                stringBuilder.Append(" ");
            }
            
            stringBuilder.Append(" ");
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            
            if (Speed.Length != axisSelectionEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            
            // Second pass over the mask's axes, emitting one fused name-F-speed token per axis in
            // enumerator order.
            for (int i = 0;i < axisSelectionEnumerator.Count; ++i)
            {
                stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                stringBuilder.Append("F");
                stringBuilder.Append(ToString(Speed[i]));
                stringBuilder.Append(" ");
            }
            
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Mask form with a scalar distance and a scalar speed. The mask must select exactly one
        /// axis.
        /// </summary>
        public void Rapid(bool executeInBgThread, AxisMask axisMask, double Distance, double Speed)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(base.Controller, axisMask, "axisMask");
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RAPID ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Distance));
            stringBuilder.Append(" ");
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
            }
            
            stringBuilder.Append(base.Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
            stringBuilder.Append("F");
            stringBuilder.Append(ToString(Speed));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Switches autofocus for one axis by index: "AUTOFOCUS &lt;name&gt; &lt;state&gt;". The
        /// OnOff value is rendered by the base ToString overload for that type.
        /// </summary>
        public void AutoFocus(bool executeInBgThread, int Axis, OnOff OnOff)
        {
            string axisName = base.Controller.Information.Axes[Axis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("AUTOFOCUS ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(OnOff));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based AUTOFOCUS. The axis string is written unchanged, followed by the rendered
        /// OnOff value.
        /// </summary>
        public void AutoFocus(bool executeInBgThread, string Axis, OnOff OnOff)
        {
            string axisName = Axis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("AUTOFOCUS ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(OnOff));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Zone-level switch that names no axis: "SAFEZONE &lt;zone&gt; &lt;state&gt;". Zone is
        /// written as an integer with no range check in this method.
        /// </summary>
        public void SafeZone(bool executeInBgThread, int Zone, OnOff OnOff)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = AxisEnumerator;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SAFEZONE ");
            stringBuilder.Append(ToString(Zone));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(OnOff));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Sets a zone's type: "SAFEZONE &lt;zone&gt; TYPE &lt;value&gt;". Type goes through
        /// EnumToBase before ToString, so the text carries whatever EnumToBase yields for that enum
        /// value.
        /// </summary>
        public void SafeZoneType(bool executeInBgThread, int Zone, SafeZoneType Type)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = AxisEnumerator;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SAFEZONE ");
            stringBuilder.Append(ToString(Zone));
            stringBuilder.Append(" TYPE ");
            stringBuilder.Append(ToString(EnumToBase(Type)));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Sets one axis's limits in a zone, with the axis given by index: "SAFEZONE &lt;zone&gt;
        /// SET &lt;name&gt; &lt;low&gt;, &lt;high&gt;". Low and High are written in argument order,
        /// and this method does not check that Low is below High.
        /// </summary>
        public void SafeZoneSet(bool executeInBgThread, int Zone, int Axis, double Low, double High)
        {
            string axisName = base.Controller.Information.Axes[Axis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SAFEZONE ");
            stringBuilder.Append(ToString(Zone));
            stringBuilder.Append(" SET ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Low));
            // Low and High are separated by a comma and a space, unlike the space-only separators
            // used in every other command here.
            stringBuilder.Append(", ");
            stringBuilder.Append(ToString(High));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based SAFEZONE SET. It uses the same comma-separated limit pair with no axis
        /// lookup.
        /// </summary>
        public void SafeZoneSet(bool executeInBgThread, int Zone, string Axis, double Low, double High)
        {
            string axisName = Axis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SAFEZONE ");
            stringBuilder.Append(ToString(Zone));
            stringBuilder.Append(" SET ");
            stringBuilder.Append(ToString(axisName));
            stringBuilder.Append(" ");
            stringBuilder.Append(ToString(Low));
            stringBuilder.Append(", ");
            stringBuilder.Append(ToString(High));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Clears a whole zone without naming an axis. The text "SAFEZONE &lt;zone&gt; CLEAR " ends
        /// with the space that the axis overloads follow with a name.
        /// </summary>
        public void SafeZoneClear(bool executeInBgThread, int Zone)
        {
            AxisSelectionEnumerator axisSelectionEnumerator = AxisEnumerator;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SAFEZONE ");
            stringBuilder.Append(ToString(Zone));
            stringBuilder.Append(" CLEAR ");
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Clears one axis's limits in a zone, with the axis given by index: "SAFEZONE &lt;zone&gt;
        /// CLEAR &lt;name&gt;".
        /// </summary>
        public void SafeZoneClear(bool executeInBgThread, int Zone, int Axis)
        {
            string axisName = base.Controller.Information.Axes[Axis].Name;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SAFEZONE ");
            stringBuilder.Append(ToString(Zone));
            stringBuilder.Append(" CLEAR ");
            stringBuilder.Append(ToString(axisName));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }

        /// <summary>
        /// Name-based zone clear for a single axis. The string follows CLEAR unchanged.
        /// </summary>
        public void SafeZoneClear(bool executeInBgThread, int Zone, string Axis)
        {
            string axisName = Axis;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SAFEZONE ");
            stringBuilder.Append(ToString(Zone));
            stringBuilder.Append(" CLEAR ");
            stringBuilder.Append(ToString(axisName));
            if (!executeInBgThread)
            {
                base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(new ThreadStart(() => base.Controller.Commands.ExecuteInternal(base.TaskNumber, stringBuilder.ToString())));
        }
    }
}
