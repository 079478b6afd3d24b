/*
 * Turns typed arguments into single lines of controller command text and submits each line to one
 * task. Every public method builds its text in a new StringBuilder: a fixed leading keyword, an
 * axis, then its arguments formatted through the inherited ToString overloads. It then passes the
 * text with TaskNumber to Controller.Commands.ExecuteInternal, either directly or inside a lambda
 * given to InternalUtilities.ExecuteAsynch when executeInBgThread is true. Methods come in pairs:
 * the Int32 Axis form resolves an index through Controller.Information.Axes, and the String form
 * writes the name it is given. The class declares no fields, so calls don't depend on one another,
 * and each call submits exactly one command.
 */
namespace Garvaren.A3200.LabVIEW.Commands
{
    using System;
    using System.Text;
    using Garvaren.A3200.Commands;

    /// <summary>
    /// Groups the ARRAY, PSOCONTROL, PSODISTANCE, PSOOUTPUT, PSOPULSE, PSOTRACK and PSOWINDOW text
    /// builders under one CommandCategory, so a caller reaches them through an object that already
    /// holds its controller and task. Every public method returns void. Any outcome of running a
    /// command comes from ExecuteInternal or from whatever ExecuteAsynch does with the delegate,
    /// not from a value returned here.
    /// </summary>
    public class PSOCommands : CommandCategory
    {
        /// <summary>
        /// Only code inside this assembly can create the category. The controller, task number and
        /// axis enumerator are handed unchanged to the base constructor, which supplies the
        /// Controller and TaskNumber that every method below reads. Nothing is validated here, so a
        /// category can be built for any task number.
        /// </summary>
        internal PSOCommands(Controller controller, Int32 taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
        }

        /// <summary>
        /// Builds "ARRAY &lt;axis&gt; WRITE &lt;ControllerVariable&gt; &lt;StartIndex&gt;
        /// &lt;NumberOfElements&gt;" with one space between fields and runs it on this category's
        /// task. Both counts arrive as Int32 and are cast to Single before formatting, so
        /// StartIndex 5 is formatted as the float 5f. Integers above 16,777,216 in magnitude don't
        /// all fit exactly in Single: 16,777,217 rounds to 16,777,216 before it reaches the text.
        /// </summary>
        public void Array(bool executeInBgThread, Int32 Axis, String ControllerVariable, Int32 StartIndex, Int32 NumberOfElements)
        {
        // The index is turned into the axis name here, on the caller's thread and before any text
        // exists. Whatever the Axes indexer does with an index it doesn't know therefore happens
        // in this call, even when executeInBgThread is true.
        var axis = this.Controller.Information.Axes[Axis].Name;
        // A new builder on every call keeps concurrent calls on one instance from mixing their
        // text, because each call appends only to its own local.
        var sb = new StringBuilder();

                    // The keyword carries its own trailing space, so the axis that follows needs
                    // no separator of its own.
                    sb.Append("ARRAY ");

                    // The name is cast to Object so that the Object overload of ToString formats
                    // it. ControllerVariable below goes through the same overload.
                    sb.Append(this.ToString((Object) axis));

                    // Spaces on both sides keep WRITE apart from the axis name and from the
                    // variable name.
                    sb.Append(" WRITE ");

                    sb.Append(this.ToString((Object) ControllerVariable));

                    sb.Append(" ");

                    // The Single cast picks the Single overload of ToString. The float, not the
                    // original integer, is what gets formatted.
                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumberOfElements));

            // When executeInBgThread is false the command runs inline, and the return below stops
            // the method there. Without that return the async line would also run and the same
            // command would be submitted twice.
            if (!executeInBgThread)
            {
                // TaskNumber comes from the base class, so every command built by this instance
                // goes to the same task.
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            // The lambda captures sb and this, so sb.ToString(), Controller.Commands and
            // TaskNumber are all evaluated only when InternalUtilities.ExecuteAsynch invokes it.
            // sb isn't modified after this line, so the text sent matches what the inline branch
            // would have sent.
            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of Array. Axis is copied into the command as given, with no lookup in
        /// Controller.Information.Axes, so nothing here checks that it names a real axis. Field
        /// order and the Single formatting of both counts are the same as in the Int32 form.
        /// </summary>
        public void Array(bool executeInBgThread, String Axis, String ControllerVariable, Int32 StartIndex, Int32 NumberOfElements)
        {
        // No index is resolved here; the caller's string is the axis text, and this overload never
        // touches the axis table.
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("ARRAY ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" WRITE ");

                    sb.Append(this.ToString((Object) ControllerVariable));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumberOfElements));

            // Same branch as in every method: false submits inline and returns, true defers the
            // submit to ExecuteAsynch.
            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOCONTROL &lt;axis&gt; &lt;Mode&gt;" for the axis at index Axis. Mode is handed
        /// as a PsoMode value straight to an inherited ToString overload. WindowControl at the end
        /// of the class converts its enum through EnumToBase first, so the two enums are formatted
        /// by different helpers.
        /// </summary>
        public void Control(bool executeInBgThread, Int32 Axis, PsoMode Mode)
        {
        // Index lookup precedes building, so the axis name is fixed at call time even if the
        // command itself is deferred.
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOCONTROL ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    // This is the only argument in the class formatted with no cast at all. Which
                    // overload runs depends on how the compiler matches PsoMode against the
                    // inherited ToString methods.
                    sb.Append(this.ToString(Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Same PSOCONTROL text as the Int32 overload, but Axis is written exactly as passed
        /// instead of being looked up by index.
        /// </summary>
        public void Control(bool executeInBgThread, String Axis, PsoMode Mode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOCONTROL ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString(Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSODISTANCE &lt;axis&gt; FIXED &lt;FireDistance&gt;". FireDistance stays a
        /// Double and uses the Double overload of ToString, so no Single rounding happens, unlike
        /// the Int32 arguments elsewhere. A distance of 0.1 is formatted from the Double 0.1, not
        /// from the nearest float.
        /// </summary>
        public void DistanceFixed(bool executeInBgThread, Int32 Axis, Double FireDistance)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSODISTANCE ");

                    sb.Append(this.ToString((Object) axis));

                    // This separator and the "FIXED " below together put exactly one space on each
                    // side of FIXED.
                    sb.Append(" ");

                    sb.Append("FIXED ");

                    // No cast here: the value reaches ToString as the caller's Double.
                    sb.Append(this.ToString(FireDistance));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis twin of DistanceFixed. The distance is formatted as a Double in the same
        /// way, and Axis is inserted without lookup.
        /// </summary>
        public void DistanceFixed(bool executeInBgThread, String Axis, Double FireDistance)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSODISTANCE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append("FIXED ");

                    sb.Append(this.ToString(FireDistance));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSODISTANCE &lt;axis&gt; ARRAY &lt;StartIndex&gt; &lt;NumberOfFiringEvents&gt;",
        /// with the two integers separated by one space and each cast to Single before formatting.
        /// It only names a start and a count. Nothing here writes, reads or checks the data they
        /// refer to.
        /// </summary>
        public void DistanceArray(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumberOfFiringEvents)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSODISTANCE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append("ARRAY ");

                    // StartIndex 0 and NumberOfFiringEvents 100 are formatted as the floats 0f and
                    // 100f; integers beyond 16,777,216 may already be rounded by the cast.
                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumberOfFiringEvents));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Same text as the Int32 DistanceArray, with the caller's Axis string in place of a
        /// looked-up name.
        /// </summary>
        public void DistanceArray(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumberOfFiringEvents)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSODISTANCE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append("ARRAY ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumberOfFiringEvents));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSODISTANCE &lt;axis&gt; OFF". There are no numeric arguments, so the axis is
        /// the only value looked up or formatted.
        /// </summary>
        public void DistanceOff(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSODISTANCE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    // "OFF" has no trailing space because nothing follows it, while "FIXED " and
                    // "ARRAY " end with one for the value that comes next.
                    sb.Append("OFF");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis DistanceOff. Apart from Axis, the command is fixed text.
        /// </summary>
        public void DistanceOff(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSODISTANCE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append("OFF");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; PULSE". This sets the shape of the PSOOUTPUT family: an
        /// optional OutputSelect number goes between the axis and the keywords, and words such as
        /// WINDOW MASK, HARD, EDGE or EXTSYNC follow in an order fixed by each method.
        /// </summary>
        public void OutputPulse(bool executeInBgThread, Int32 Axis)
        {
        // Resolving by index ties the command to whatever name the axis table holds at the moment
        // of the call.
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    // The leading space separates PULSE from the axis name, which is appended with
                    // no trailing space.
                    sb.Append(" PULSE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulse; the text is "PSOOUTPUT &lt;Axis&gt; PULSE" with Axis
        /// exactly as passed.
        /// </summary>
        public void OutputPulse(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// OutputSelect form of OutputPulse. The number sits between the axis and PULSE, giving
        /// "PSOOUTPUT &lt;axis&gt; &lt;OutputSelect&gt; PULSE". OutputSelect 1 is cast to 1f and
        /// formatted in that slot.
        /// </summary>
        public void OutputPulse(bool executeInBgThread, Int32 Axis, Int32 OutputSelect)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    // This separator appears only in the OutputSelect overloads; the plain
                    // overloads rely on the leading space of " PULSE".
                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the OutputSelect overload, with the same field order and Single
        /// formatting.
        /// </summary>
        public void OutputPulse(bool executeInBgThread, String Axis, Int32 OutputSelect)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; PULSE2 WINDOW MASK" from one append of fixed words, and
        /// no argument other than the axis.
        /// </summary>
        public void OutputPulse2WindowMask(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    // All the keywords go in one literal, so their spacing and order can only
                    // change by editing this string.
                    sb.Append(" PULSE2 WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulse2WindowMask; only Axis varies between calls.
        /// </summary>
        public void OutputPulse2WindowMask(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE2 WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Adds OutputSelect, cast to Single, between the axis and " PULSE2 WINDOW MASK". For
        /// OutputSelect 3 the float 3f is formatted there.
        /// </summary>
        public void OutputPulse2WindowMask(bool executeInBgThread, Int32 Axis, Int32 OutputSelect)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE2 WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form with OutputSelect; same order as the Int32 overload directly above.
        /// </summary>
        public void OutputPulse2WindowMask(bool executeInBgThread, String Axis, Int32 OutputSelect)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE2 WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; PULSE BIT MASK &lt;StartIndex&gt; &lt;NumElements&gt;"
        /// with a single space between the two numbers. The PULSE WINDOW BIT MASK and BIT MAP
        /// methods further down put ", " between the same kind of pair, so the separator differs
        /// from command to command.
        /// </summary>
        public void OutputPulseBitMask(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    // The trailing space here separates the last keyword from StartIndex.
                    sb.Append(" PULSE BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    // A plain space, not ", ", between start and count in this command.
                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulseBitMask; numbers are cast and spaced the same way.
        /// </summary>
        public void OutputPulseBitMask(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// OutputSelect form: the select number comes before PULSE BIT MASK, and start and count
        /// come after. OutputSelect 2, StartIndex 10 and NumElements 4 are formatted as 2f, 10f and
        /// 4f in that order.
        /// </summary>
        public void OutputPulseBitMask(bool executeInBgThread, Int32 Axis, Int32 OutputSelect, Int32 StartIndex, Int32 NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis counterpart; the three integers keep their positions and Single formatting.
        /// </summary>
        public void OutputPulseBitMask(bool executeInBgThread, String Axis, Int32 OutputSelect, Int32 StartIndex, Int32 NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Same as the two-number OutputPulseBitMask, with " EXTSYNC" appended after the count.
        /// This class has no OutputSelect overload of this variant.
        /// </summary>
        public void OutputPulseBitMaskExtSync(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumElements));

                    // EXTSYNC is always the last word, after both numbers.
                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulseBitMaskExtSync.
        /// </summary>
        public void OutputPulseBitMaskExtSync(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; TOGGLE", the same layout as OutputPulse with TOGGLE in
        /// place of PULSE.
        /// </summary>
        public void OutputToggle(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TOGGLE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis OutputToggle; Axis is inserted exactly as given.
        /// </summary>
        public void OutputToggle(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TOGGLE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOOUTPUT &lt;axis&gt; &lt;OutputSelect&gt; TOGGLE", with OutputSelect cast to Single
        /// and spaced on both sides.
        /// </summary>
        public void OutputToggle(bool executeInBgThread, Int32 Axis, Int32 OutputSelect)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" TOGGLE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the OutputSelect toggle.
        /// </summary>
        public void OutputToggle(bool executeInBgThread, String Axis, Int32 OutputSelect)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" TOGGLE");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; PULSE LASER MASK" from fixed words only.
        /// </summary>
        public void OutputPulseLaserMask(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE LASER MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulseLaserMask.
        /// </summary>
        public void OutputPulseLaserMask(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE LASER MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Same as OutputPulseLaserMask with EXTSYNC as the final word, written in the same literal
        /// as the other keywords instead of as a separate append.
        /// </summary>
        public void OutputPulseLaserMaskExtSync(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE LASER MASK EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulseLaserMaskExtSync.
        /// </summary>
        public void OutputPulseLaserMaskExtSync(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE LASER MASK EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; WINDOW" with no further arguments.
        /// </summary>
        public void OutputWindow(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" WINDOW");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis OutputWindow.
        /// </summary>
        public void OutputWindow(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" WINDOW");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOOUTPUT &lt;axis&gt; &lt;OutputSelect&gt; WINDOW"; OutputSelect is cast to Single
        /// before formatting.
        /// </summary>
        public void OutputWindow(bool executeInBgThread, Int32 Axis, Int32 OutputSelect)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" WINDOW");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the OutputSelect window output.
        /// </summary>
        public void OutputWindow(bool executeInBgThread, String Axis, Int32 OutputSelect)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" WINDOW");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; PULSE WINDOW MASK". The HARD, EDGE and EXTSYNC variants
        /// below start from this same literal and add their extra words in the order HARD, EDGE
        /// &lt;n&gt;, EXTSYNC, leaving out the ones they don't use.
        /// </summary>
        public void OutputPulseWindowMask(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis OutputPulseWindowMask.
        /// </summary>
        public void OutputPulseWindowMask(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// OutputSelect goes between the axis and " PULSE WINDOW MASK", the same slot used
        /// throughout the PSOOUTPUT family.
        /// </summary>
        public void OutputPulseWindowMask(bool executeInBgThread, Int32 Axis, Int32 OutputSelect)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form with OutputSelect.
        /// </summary>
        public void OutputPulseWindowMask(bool executeInBgThread, String Axis, Int32 OutputSelect)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOOUTPUT &lt;axis&gt; PULSE WINDOW MASK HARD". HARD is a separate append with its own
        /// leading space.
        /// </summary>
        public void OutputPulseWindowMaskHard(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    // The leading space keeps HARD apart from MASK, since the previous literal
                    // ends without one.
                    sb.Append(" HARD");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the HARD variant.
        /// </summary>
        public void OutputPulseWindowMaskHard(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// OutputSelect and HARD together: "&lt;axis&gt; &lt;OutputSelect&gt; PULSE WINDOW MASK
        /// HARD".
        /// </summary>
        public void OutputPulseWindowMaskHard(bool executeInBgThread, Int32 Axis, Int32 OutputSelect)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the OutputSelect HARD variant.
        /// </summary>
        public void OutputPulseWindowMaskHard(bool executeInBgThread, String Axis, Int32 OutputSelect)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; PULSE WINDOW MASK EDGE &lt;EdgeMode&gt;". EdgeMode is an
        /// Int32 cast to Single, and any integer is accepted, so EdgeMode 3 is formatted as 3f.
        /// What each value selects is decided by whatever runs the command, not here.
        /// </summary>
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, Int32 Axis, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    // " EDGE " carries spaces on both sides because the mode number follows right
                    // after.
                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the EDGE variant.
        /// </summary>
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, String Axis, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Both numbers are present: OutputSelect before PULSE WINDOW MASK and EdgeMode after EDGE.
        /// OutputSelect 1 and EdgeMode 2 put 1f after the axis and 2f after EDGE.
        /// </summary>
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, Int32 Axis, Int32 OutputSelect, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form with both OutputSelect and EdgeMode.
        /// </summary>
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, String Axis, Int32 OutputSelect, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOOUTPUT &lt;axis&gt; PULSE WINDOW MASK HARD EDGE &lt;EdgeMode&gt;". HARD always comes
        /// before EDGE in this family.
        /// </summary>
        public void OutputPulseWindowMaskHardEdgeMode(bool executeInBgThread, Int32 Axis, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the HARD EDGE variant.
        /// </summary>
        public void OutputPulseWindowMaskHardEdgeMode(bool executeInBgThread, String Axis, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Adds OutputSelect ahead of the keywords, giving "&lt;axis&gt; &lt;OutputSelect&gt; PULSE
        /// WINDOW MASK HARD EDGE &lt;EdgeMode&gt;".
        /// </summary>
        public void OutputPulseWindowMaskHardEdgeMode(bool executeInBgThread, Int32 Axis, Int32 OutputSelect, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the OutputSelect HARD EDGE variant.
        /// </summary>
        public void OutputPulseWindowMaskHardEdgeMode(bool executeInBgThread, String Axis, Int32 OutputSelect, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOOUTPUT &lt;axis&gt; PULSE WINDOW MASK EXTSYNC". This class has no OutputSelect
        /// overload of any EXTSYNC window-mask variant.
        /// </summary>
        public void OutputPulseWindowMaskExtSync(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulseWindowMaskExtSync.
        /// </summary>
        public void OutputPulseWindowMaskExtSync(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PULSE WINDOW MASK HARD EXTSYNC". The method name lists ExtSync before Hard, but the
        /// text puts HARD first, matching the order used by every other variant.
        /// </summary>
        public void OutputPulseWindowMaskExtSyncHard(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form; HARD still precedes EXTSYNC.
        /// </summary>
        public void OutputPulseWindowMaskExtSyncHard(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PULSE WINDOW MASK EDGE &lt;EdgeMode&gt; EXTSYNC". The mode number sits between EDGE and
        /// EXTSYNC, so EdgeMode 1 yields 1f followed by " EXTSYNC".
        /// </summary>
        public void OutputPulseWindowMaskExtSyncEdgeMode(bool executeInBgThread, Int32 Axis, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

                    // EXTSYNC is appended after the number, never before EDGE.
                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the EXTSYNC EDGE variant.
        /// </summary>
        public void OutputPulseWindowMaskExtSyncEdgeMode(bool executeInBgThread, String Axis, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// The fullest window-mask form: "PULSE WINDOW MASK HARD EDGE &lt;EdgeMode&gt; EXTSYNC",
        /// with words in the family's fixed order.
        /// </summary>
        public void OutputPulseWindowMaskExtSyncHardEdgeMode(bool executeInBgThread, Int32 Axis, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the HARD EDGE EXTSYNC variant.
        /// </summary>
        public void OutputPulseWindowMaskExtSyncHardEdgeMode(bool executeInBgThread, String Axis, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW MASK");

                    sb.Append(" HARD");

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; PULSE WINDOW BIT MASK &lt;StartIndex&gt;,
        /// &lt;NumElements&gt;". Unlike PULSE BIT MASK above, the two numbers are separated by ",
        /// ". StartIndex 0 and NumElements 8 become 0f and 8f.
        /// </summary>
        public void OutputPulseWindowBitMask(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    // Comma plus space, where OutputPulseBitMask uses a single space between the
                    // same two values.
                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulseWindowBitMask.
        /// </summary>
        public void OutputPulseWindowBitMask(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Adds " EDGE &lt;EdgeMode&gt;" after the comma-separated pair: "... BIT MASK
        /// &lt;StartIndex&gt;, &lt;NumElements&gt; EDGE &lt;EdgeMode&gt;".
        /// </summary>
        public void OutputPulseWindowBitMaskEdgeMode(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the EDGE bit-mask variant.
        /// </summary>
        public void OutputPulseWindowBitMaskEdgeMode(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "... BIT MASK &lt;StartIndex&gt;, &lt;NumElements&gt; EXTSYNC", with EXTSYNC directly
        /// after the count.
        /// </summary>
        public void OutputPulseWindowBitMaskExtSync(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the EXTSYNC bit-mask variant.
        /// </summary>
        public void OutputPulseWindowBitMaskExtSync(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// EDGE and its number come before EXTSYNC, matching the non-bit-mask EXTSYNC EDGE variant.
        /// </summary>
        public void OutputPulseWindowBitMaskExtSyncEdgeMode(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements, Int32 EdgeMode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the EDGE EXTSYNC bit-mask variant.
        /// </summary>
        public void OutputPulseWindowBitMaskExtSyncEdgeMode(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements, Int32 EdgeMode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE WINDOW BIT MASK ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString((Single) EdgeMode));

                    sb.Append(" EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; CONTROL &lt;Pin&gt; &lt;Mode&gt;", two Int32 values cast
        /// to Single with one space between them. Mode here is a plain integer, not the PsoMode
        /// enum used by Control.
        /// </summary>
        public void OutputControl(bool executeInBgThread, Int32 Axis, Int32 Pin, Int32 Mode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" CONTROL ");

                    sb.Append(this.ToString((Single) Pin));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis OutputControl; Pin and Mode are formatted the same way.
        /// </summary>
        public void OutputControl(bool executeInBgThread, String Axis, Int32 Pin, Int32 Mode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" CONTROL ");

                    sb.Append(this.ToString((Single) Pin));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; BIT MAP &lt;StartIndex&gt;, &lt;NumElements&gt;", with ",
        /// " between the numbers as in the PULSE WINDOW BIT MASK commands.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" BIT MAP ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputBitMap.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" BIT MAP ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// OutputSelect sits before BIT MAP, and start and count after it, comma-separated.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, Int32 Axis, Int32 OutputSelect, Int32 StartIndex, Int32 NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" BIT MAP ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form with OutputSelect.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, String Axis, Int32 OutputSelect, Int32 StartIndex, Int32 NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) OutputSelect));

                    sb.Append(" BIT MAP ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Three comma-separated numbers after BIT MAP: StartIndex, NumElements, then Mode, which
        /// has no keyword of its own. 0, 16 and 1 are formatted as 0f, 16f and 1f in that order.
        /// </summary>
        public void OutputBitMapMode(bool executeInBgThread, Int32 Axis, Int32 StartIndex, Int32 NumElements, Int32 Mode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" BIT MAP ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    // A second ", " puts Mode in third position; its meaning comes only from that
                    // position.
                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputBitMapMode.
        /// </summary>
        public void OutputBitMapMode(bool executeInBgThread, String Axis, Int32 StartIndex, Int32 NumElements, Int32 Mode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" BIT MAP ");

                    sb.Append(this.ToString((Single) StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) NumElements));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOOUTPUT &lt;axis&gt; COMBINE &lt;Mode&gt;", with Mode cast to Single.
        /// </summary>
        public void OutputCombine(bool executeInBgThread, Int32 Axis, Int32 Mode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" COMBINE ");

                    sb.Append(this.ToString((Single) Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis OutputCombine.
        /// </summary>
        public void OutputCombine(bool executeInBgThread, String Axis, Int32 Mode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" COMBINE ");

                    sb.Append(this.ToString((Single) Mode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOOUTPUT &lt;axis&gt; PULSE EXTSYNC", from fixed words only.
        /// </summary>
        public void OutputPulseExtSync(bool executeInBgThread, Int32 Axis)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of OutputPulseExtSync.
        /// </summary>
        public void OutputPulseExtSync(bool executeInBgThread, String Axis)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOOUTPUT ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" PULSE EXTSYNC");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOPULSE &lt;axis&gt; TIME &lt;TotalTime&gt;, &lt;OnTime&gt;". Both Doubles are
        /// formatted by the Double overload, with no Single rounding. Nothing here checks that
        /// OnTime fits inside TotalTime or that either is positive, so TotalTime 10 with OnTime 20
        /// is sent as given.
        /// </summary>
        public void Pulse(bool executeInBgThread, Int32 Axis, Double TotalTime, Double OnTime)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    // The two times are separated by ", ", which the CYCLES and DELAY variants
                    // below keep.
                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of Pulse.
        /// </summary>
        public void Pulse(bool executeInBgThread, String Axis, Double TotalTime, Double OnTime)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Adds " CYCLES &lt;NumCycles&gt;" after the TIME pair. NumCycles is a Double, so a
        /// fractional value such as 2.5 is formatted as given rather than rounded to a whole count.
        /// </summary>
        public void PulseCyclesOrDelayCyclesOnly(bool executeInBgThread, Int32 Axis, Double TotalTime, Double OnTime, Double NumCycles)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

                    sb.Append(" CYCLES ");

                    sb.Append(this.ToString(NumCycles));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the CYCLES variant.
        /// </summary>
        public void PulseCyclesOrDelayCyclesOnly(bool executeInBgThread, String Axis, Double TotalTime, Double OnTime, Double NumCycles)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

                    sb.Append(" CYCLES ");

                    sb.Append(this.ToString(NumCycles));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Adds " DELAY &lt;DelayTime&gt;" after the TIME pair, with no CYCLES clause. DelayTime is
        /// formatted as a Double.
        /// </summary>
        public void PulseCyclesOrDelayDelayOnly(bool executeInBgThread, Int32 Axis, Double TotalTime, Double OnTime, Double DelayTime)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

                    sb.Append(" DELAY ");

                    sb.Append(this.ToString(DelayTime));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the DELAY variant.
        /// </summary>
        public void PulseCyclesOrDelayDelayOnly(bool executeInBgThread, String Axis, Double TotalTime, Double OnTime, Double DelayTime)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

                    sb.Append(" DELAY ");

                    sb.Append(this.ToString(DelayTime));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Both clauses are present, CYCLES first and then DELAY: "TIME &lt;TotalTime&gt;,
        /// &lt;OnTime&gt; CYCLES &lt;NumCycles&gt; DELAY &lt;DelayTime&gt;".
        /// </summary>
        public void PulseCyclesOrDelayCyclesAndDelay(bool executeInBgThread, Int32 Axis, Double TotalTime, Double OnTime, Double NumCycles, Double DelayTime)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

                    sb.Append(" CYCLES ");

                    sb.Append(this.ToString(NumCycles));

                    sb.Append(" DELAY ");

                    sb.Append(this.ToString(DelayTime));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of the CYCLES and DELAY variant.
        /// </summary>
        public void PulseCyclesOrDelayCyclesAndDelay(bool executeInBgThread, String Axis, Double TotalTime, Double OnTime, Double NumCycles, Double DelayTime)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOPULSE ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" TIME ");

                    sb.Append(this.ToString(TotalTime));

                    sb.Append(", ");

                    sb.Append(this.ToString(OnTime));

                    sb.Append(" CYCLES ");

                    sb.Append(this.ToString(NumCycles));

                    sb.Append(" DELAY ");

                    sb.Append(this.ToString(DelayTime));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOTRACK &lt;axis&gt; INPUT &lt;Source1&gt;". The two- and three-source
        /// overloads add further sources separated by ", ".
        /// </summary>
        public void TrackInput(bool executeInBgThread, Int32 Axis, Int32 Source1)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source1));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis single-source TrackInput.
        /// </summary>
        public void TrackInput(bool executeInBgThread, String Axis, Int32 Source1)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source1));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Two sources: "INPUT &lt;Source1&gt;, &lt;Source2&gt;", each cast to Single.
        /// </summary>
        public void TrackInput(bool executeInBgThread, Int32 Axis, Int32 Source1, Int32 Source2)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Source2));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis two-source form.
        /// </summary>
        public void TrackInput(bool executeInBgThread, String Axis, Int32 Source1, Int32 Source2)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Source2));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Three sources in the order given, comma-separated, for example 0, 1, 2 formatted as 0f,
        /// 1f, 2f.
        /// </summary>
        public void TrackInput(bool executeInBgThread, Int32 Axis, Int32 Source1, Int32 Source2, Int32 Source3)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Source2));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Source3));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis three-source form.
        /// </summary>
        public void TrackInput(bool executeInBgThread, String Axis, Int32 Source1, Int32 Source2, Int32 Source3)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Source2));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) Source3));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOTRACK &lt;axis&gt; RESET &lt;RBitMask&gt;". The mask is cast to Single, so
        /// values up to 16,777,216 are exact, while larger ones keep 24 significant bits. A mask
        /// with bit 31 set is a negative Int32 and is formatted as a negative number.
        /// </summary>
        public void TrackReset(bool executeInBgThread, Int32 Axis, Int32 RBitMask)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" RESET ");

                    sb.Append(this.ToString((Single) RBitMask));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis TrackReset; the mask goes through the same Single cast.
        /// </summary>
        public void TrackReset(bool executeInBgThread, String Axis, Int32 RBitMask)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" RESET ");

                    sb.Append(this.ToString((Single) RBitMask));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOTRACK &lt;axis&gt; SCALE &lt;PreScale1&gt;". The longer overloads append
        /// PreScale2 and PreScale3 after ", ".
        /// </summary>
        public void TrackScale(bool executeInBgThread, Int32 Axis, Int32 PreScale1)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" SCALE ");

                    sb.Append(this.ToString((Single) PreScale1));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis single-value TrackScale.
        /// </summary>
        public void TrackScale(bool executeInBgThread, String Axis, Int32 PreScale1)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" SCALE ");

                    sb.Append(this.ToString((Single) PreScale1));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Two scale values, comma-separated and each cast to Single.
        /// </summary>
        public void TrackScale(bool executeInBgThread, Int32 Axis, Int32 PreScale1, Int32 PreScale2)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" SCALE ");

                    sb.Append(this.ToString((Single) PreScale1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) PreScale2));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis two-value form.
        /// </summary>
        public void TrackScale(bool executeInBgThread, String Axis, Int32 PreScale1, Int32 PreScale2)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" SCALE ");

                    sb.Append(this.ToString((Single) PreScale1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) PreScale2));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Three scale values in argument order.
        /// </summary>
        public void TrackScale(bool executeInBgThread, Int32 Axis, Int32 PreScale1, Int32 PreScale2, Int32 PreScale3)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" SCALE ");

                    sb.Append(this.ToString((Single) PreScale1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) PreScale2));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) PreScale3));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis three-value form.
        /// </summary>
        public void TrackScale(bool executeInBgThread, String Axis, Int32 PreScale1, Int32 PreScale2, Int32 PreScale3)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" SCALE ");

                    sb.Append(this.ToString((Single) PreScale1));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) PreScale2));

                    sb.Append(", ");

                    sb.Append(this.ToString((Single) PreScale3));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOTRACK &lt;axis&gt; DIRECTION &lt;DBitMask&gt;". The mask goes through the
        /// same Int32-to-Single cast as RBitMask, with the same range limits.
        /// </summary>
        public void TrackDirection(bool executeInBgThread, Int32 Axis, Int32 DBitMask)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" DIRECTION ");

                    sb.Append(this.ToString((Single) DBitMask));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis TrackDirection.
        /// </summary>
        public void TrackDirection(bool executeInBgThread, String Axis, Int32 DBitMask)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOTRACK ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" DIRECTION ");

                    sb.Append(this.ToString((Single) DBitMask));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; ON". Every PSOWINDOW method except
        /// WindowControl puts WindowNumber, cast to Single, right after the axis and before its
        /// sub-keyword, and nothing here checks its range.
        /// </summary>
        public void WindowOn(bool executeInBgThread, Int32 Axis, Int32 WindowNumber)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    // WindowNumber 1 is formatted as 1f; the space appended before it keeps it
                    // apart from the axis.
                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" ON");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowOn.
        /// </summary>
        public void WindowOn(bool executeInBgThread, String Axis, Int32 WindowNumber)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" ON");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; ON INVERT". INVERT is a separate append
        /// after ON.
        /// </summary>
        public void WindowOnInvert(bool executeInBgThread, Int32 Axis, Int32 WindowNumber)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" ON");

                    sb.Append(" INVERT");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of WindowOnInvert.
        /// </summary>
        public void WindowOnInvert(bool executeInBgThread, String Axis, Int32 WindowNumber)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" ON");

                    sb.Append(" INVERT");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; OFF".
        /// </summary>
        public void WindowOff(bool executeInBgThread, Int32 Axis, Int32 WindowNumber)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" OFF");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowOff.
        /// </summary>
        public void WindowOff(bool executeInBgThread, String Axis, Int32 WindowNumber)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" OFF");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; INPUT &lt;Source&gt;", two Int32 values
        /// each cast to Single.
        /// </summary>
        public void WindowInput(bool executeInBgThread, Int32 Axis, Int32 WindowNumber, Int32 Source)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowInput.
        /// </summary>
        public void WindowInput(bool executeInBgThread, String Axis, Int32 WindowNumber, Int32 Source)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Same as WindowInput with " INVERT" after the source number.
        /// </summary>
        public void WindowInputInvert(bool executeInBgThread, Int32 Axis, Int32 WindowNumber, Int32 Source)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source));

                    sb.Append(" INVERT");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of WindowInputInvert.
        /// </summary>
        public void WindowInputInvert(bool executeInBgThread, String Axis, Int32 WindowNumber, Int32 Source)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" INPUT ");

                    sb.Append(this.ToString((Single) Source));

                    sb.Append(" INVERT");

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; RESET &lt;BitMask&gt;". BitMask is cast to
        /// Single, so it is exact only up to 16,777,216 in magnitude.
        /// </summary>
        public void WindowReset(bool executeInBgThread, Int32 Axis, Int32 WindowNumber, Int32 BitMask)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RESET ");

                    sb.Append(this.ToString((Single) BitMask));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowReset.
        /// </summary>
        public void WindowReset(bool executeInBgThread, String Axis, Int32 WindowNumber, Int32 BitMask)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RESET ");

                    sb.Append(this.ToString((Single) BitMask));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; LOAD &lt;Value&gt;". Value is an Int32 cast
        /// to Single, so 16,777,217 is loaded as 16,777,216; smaller magnitudes pass through
        /// exactly.
        /// </summary>
        public void WindowLoad(bool executeInBgThread, Int32 Axis, Int32 WindowNumber, Int32 Value)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" LOAD ");

                    sb.Append(this.ToString((Single) Value));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowLoad.
        /// </summary>
        public void WindowLoad(bool executeInBgThread, String Axis, Int32 WindowNumber, Int32 Value)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" LOAD ");

                    sb.Append(this.ToString((Single) Value));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; RANGE ARRAY &lt;StartIndex&gt;,
        /// &lt;NumElements&gt;". Here StartIndex and NumElements are Doubles formatted without a
        /// cast, unlike the Int32 indices elsewhere, so a value such as 1.5 passes through
        /// unchanged.
        /// </summary>
        public void WindowRangeArray(bool executeInBgThread, Int32 Axis, Int32 WindowNumber, Double StartIndex, Double NumElements)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RANGE ARRAY ");

                    // No Single cast: the Double overload formats this value directly.
                    sb.Append(this.ToString(StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString(NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowRangeArray.
        /// </summary>
        public void WindowRangeArray(bool executeInBgThread, String Axis, Int32 WindowNumber, Double StartIndex, Double NumElements)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RANGE ARRAY ");

                    sb.Append(this.ToString(StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString(NumElements));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Adds " EDGE &lt;EdgeCode&gt;" after the range array pair. EdgeCode is a Double here,
        /// where the PSOOUTPUT EDGE methods take an Int32 cast to Single.
        /// </summary>
        public void WindowRangeArrayEdge(bool executeInBgThread, Int32 Axis, Int32 WindowNumber, Double StartIndex, Double NumElements, Double EdgeCode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RANGE ARRAY ");

                    sb.Append(this.ToString(StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString(NumElements));

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString(EdgeCode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis form of WindowRangeArrayEdge.
        /// </summary>
        public void WindowRangeArrayEdge(bool executeInBgThread, String Axis, Int32 WindowNumber, Double StartIndex, Double NumElements, Double EdgeCode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RANGE ARRAY ");

                    sb.Append(this.ToString(StartIndex));

                    sb.Append(", ");

                    sb.Append(this.ToString(NumElements));

                    sb.Append(" EDGE ");

                    sb.Append(this.ToString(EdgeCode));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// "PSOWINDOW &lt;axis&gt; &lt;WindowNumber&gt; RANGE &lt;LowValue&gt;, &lt;HighValue&gt;",
        /// both Doubles. There is no ordering check, so LowValue 5 and HighValue 2 are sent in that
        /// order.
        /// </summary>
        public void WindowRange(bool executeInBgThread, Int32 Axis, Int32 WindowNumber, Double LowValue, Double HighValue)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RANGE ");

                    sb.Append(this.ToString(LowValue));

                    sb.Append(", ");

                    sb.Append(this.ToString(HighValue));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowRange.
        /// </summary>
        public void WindowRange(bool executeInBgThread, String Axis, Int32 WindowNumber, Double LowValue, Double HighValue)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" ");

                    sb.Append(this.ToString((Single) WindowNumber));

                    sb.Append(" RANGE ");

                    sb.Append(this.ToString(LowValue));

                    sb.Append(", ");

                    sb.Append(this.ToString(HighValue));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// Builds "PSOWINDOW &lt;axis&gt; CONTROL &lt;Mode&gt;" with no WindowNumber, the only
        /// PSOWINDOW command here without one. Mode goes through EnumToBase and then the Object
        /// overload of ToString.
        /// </summary>
        public void WindowControl(bool executeInBgThread, Int32 Axis, PsoWindowDependance Mode)
        {
        var axis = this.Controller.Information.Axes[Axis].Name;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" CONTROL ");

                    // EnumToBase runs first and its result is cast to Object so that the Object
                    // overload formats it; Control formats its PsoMode without this step.
                    sb.Append(this.ToString((Object) this.EnumToBase(Mode)));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }

        /// <summary>
        /// String-axis WindowControl; Mode is converted the same way through EnumToBase.
        /// </summary>
        public void WindowControl(bool executeInBgThread, String Axis, PsoWindowDependance Mode)
        {
        var axis = Axis;
        var sb = new StringBuilder();

                    sb.Append("PSOWINDOW ");

                    sb.Append(this.ToString((Object) axis));

                    sb.Append(" CONTROL ");

                    sb.Append(this.ToString((Object) this.EnumToBase(Mode)));

            if (!executeInBgThread)
            {
                this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
                return;
            }

            InternalUtilities.ExecuteAsynch(() => this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString()));
        }
    }
}
