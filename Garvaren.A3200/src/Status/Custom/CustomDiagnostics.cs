/*
 * Reads a user-chosen mix of axis, task, system and variable status signals from the controller in
 * one native call and returns them grouped by category in the requested units. Retrieve flattens
 * the four collections of the shared configuration into one list of records: axes first, then
 * tasks, then system signals, then variables. It sends their keys, codes and arguments to the
 * wrapper as parallel arrays, and the wrapper fills a parallel array of doubles. A second pass
 * walks the records in the same order, pairs each with its value by position and routes it by
 * category into one of four result lists.
 */
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Information;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Units;
using Garvaren.A3200.Variables;
using Garvaren.Common.Collections;
using System;
using System.Collections.Generic;

namespace Garvaren.A3200.Status.Custom
{
    /// <summary>
    /// Provides mechanism to retrieve a custom set of diagnostics.
    /// </summary>
    public class CustomDiagnostics
    {
        /// <summary>
        /// Represents the category of the status signal.
        /// </summary>
        private enum Category
        {
            /// <summary>
            /// Used only inside this class to route each record back to its result list. The
            /// category is never sent to the wrapper, so these values never leave the class.
            /// </summary>
            Axis = 0,
            Task,
            System,
            Variable,
        }

        /// <summary>
        /// Structure encapsulating status signal record.
        /// </summary>
        private struct StatusSignalRecord
        {
            /// <summary>
            /// Decides which branch of the fill loop in Retrieve handles this record and which
            /// result list receives its value.
            /// </summary>
            public Category category;
            /// <summary>
            /// Axis number, task number or system index for ordinary records; for variables it is
            /// whatever the core variable helper produced.
            /// </summary>
            public short contextKey;
            public short itemCode;
            /// <summary>
            /// Passed through to the wrapper unchanged and copied into the returned entry.
            /// </summary>
            public int optionalArgument;
            /// <summary>
            /// Set only for variable records, where it becomes the name in the returned entry.
            /// </summary>
            public string name;
            /// <summary>
            /// Set only for variable records; Retrieve casts it back to _PTR_DATA to read the task
            /// index and, for bit signals, the bit position.
            /// </summary>
            public object metadata;
        }

        /// <summary>
        /// Controller object.
        /// </summary>
        private readonly Controller controller;

        /// <summary>
        /// Configuration for this request.
        /// </summary>
        private readonly CustomDiagnosticsConfiguration configuration = new CustomDiagnosticsConfiguration();

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDiagnostics"/> class.
        /// </summary>
        /// <param name="controller">Controller.</param>
        public CustomDiagnostics(Controller controller)
        {
            // Rejecting null here lets Retrieve use the controller's handle and axis information
            // without further checks.
            if (controller == null)
            {
                throw new ArgumentNullException(nameof(controller));
            }

            this.controller = controller;
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <value>
        /// The configuration.
        /// </value>
        public CustomDiagnosticsConfiguration Configuration
        {
            // Returns the same instance on every call, so callers fill it in place before calling
            // Retrieve, and each Retrieve reads whatever it holds at that moment.
            get { return this.configuration; }
        }

        /// <summary>
        /// Gets the controller.
        /// </summary>
        /// <value>
        /// The controller.
        /// </value>
        public Controller Controller
        {
            get { return this.controller; }
        }

        /// <summary>
        /// Performs the request.
        /// </summary>
        /// <returns>Results.</returns>
        public CustomDiagnosticsResults Retrieve()
        {
            // Requests primary distance units and seconds, the same units the results are first
            // built in, so the conversion at the end of the other overload starts from matching
            // units.
            return this.Retrieve(new UnitInformation(DistanceUnit.Primary, TimeUnit.Seconds));
        }

        /// <summary>
        /// Performs the request.
        /// </summary>
        /// <param name="units">The units in which to retrieve this status.</param>
        /// <returns>Results.</returns>
        public CustomDiagnosticsResults Retrieve(UnitInformation units)
        {
            if (units == null)
            {
                throw new ArgumentNullException(nameof(units));
            }

            StatusSignalRecord[] items = null;
            double[] results = null;

            // The order in which records are added here fixes each record's position in the
            // results array that the native call fills.
            List<StatusSignalRecord> itemsList = new List<StatusSignalRecord>();

            // Process each axis
            foreach (AxisSignalEntry axisSignalEntry in this.configuration.Axis)
            {
                int axisIndex = 0;
                // An axis chosen by name is resolved to its number through the controller's axis
                // information; otherwise the stored index is used as is.
                if (axisSignalEntry.UsedIndexName)
                {
                    axisIndex = this.controller.Information.Axes[axisSignalEntry.IndexName].Number;
                }
                else
                {
                    axisIndex = axisSignalEntry.Index;
                }

                var axisItem = new StatusSignalRecord
                    {
                        category = Category.Axis,
                        contextKey = (short)axisIndex, // Signal based upon the axis index.
                        itemCode = (short)axisSignalEntry.Signal,
                        optionalArgument = axisSignalEntry.Argument
                    };

                itemsList.Add(axisItem);
            }

            // Process each task
            foreach (TaskSignalEntry taskSignalEntry in this.configuration.Task)
            {
                int taskIndex = 0;
                // A task chosen by name is converted to its number by an integer cast of
                // IndexName, with no lookup.
                if (taskSignalEntry.UsedIndexName)
                {
                    taskIndex = (int)taskSignalEntry.IndexName;
                }
                else
                {
                    taskIndex = taskSignalEntry.Index;
                }

                var taskItem = new StatusSignalRecord
                {
                    category = Category.Task,
                    contextKey = (short)taskIndex, // Signal based upon the task index.
                    itemCode = (short)taskSignalEntry.Signal,
                    optionalArgument = taskSignalEntry.Argument
                };

                itemsList.Add(taskItem);
            }

            // Process the system signals
            foreach (SystemSignalEntry systemSignalEntry in this.configuration.System)
            {
                // System entries have no name option, so the stored index becomes the context key
                // directly.
                var systemItem = new StatusSignalRecord
                {
                    category = Category.System,
                    contextKey = (short)systemSignalEntry.Index, // Signal based upon the system index.
                    itemCode = (short)systemSignalEntry.Signal,
                    optionalArgument = systemSignalEntry.Argument
                };

                itemsList.Add(systemItem);
            }

            // Process the variables
            itemsList.AddRange(CustomDiagnostics.createVariableRecords(this.controller, this.configuration.Variable));

            // Copy back over the items in the list.
            items = itemsList.ToArray();

            // Allocate the result space.
            results = new double[items.Length];

            // Retrieve the signals
            ExceptionResolver.ResolveThrow(
                Wrapper.AerStatusGetItems(
                    this.controller.Handle.Value,
                    items.Length,
                    Array.ConvertAll(items, (record) => record.contextKey),
                    Array.ConvertAll(items, (record) => record.itemCode),
                    Array.ConvertAll(items, (record) => record.optionalArgument),
                    results));

            // Create a results collection
            List<RetrievedAxisSignalEntry> outputAxes = new List<RetrievedAxisSignalEntry>();
            List<RetrievedTaskSignalEntry> outputTasks = new List<RetrievedTaskSignalEntry>();
            List<RetrievedSystemSignalEntry> outputSystem = new List<RetrievedSystemSignalEntry>();
            List<RetrievedVariableSignalEntry> outputTvariables = new List<RetrievedVariableSignalEntry>();

            // Fill in the values.
            int index = 0;
            // The counter index advances once per record in the same order the arrays were built,
            // so results[index] is always this record's value. Skipping the increment on any path
            // would shift every later value onto the wrong record.
            foreach (StatusSignalRecord record in items)
            {
                // Determine category.
                switch (record.category)
                {
                    // The axis name is looked up again from the number, so an axis requested by
                    // name comes back under the name held by the controller's axis information.
                    case Category.Axis:
                        outputAxes.Add(
                            new RetrievedAxisSignalEntry(
                                (AxisStatusSignal)record.itemCode,
                                this.Controller.Information.Axes[record.contextKey].Name,
                                record.contextKey,
                                record.optionalArgument,
                                results[index],
                                string.Empty));
                        break;
                    // The context key is cast back to TaskId, and the same number is also passed
                    // as the plain index.
                    case Category.Task:
                        outputTasks.Add(
                            new RetrievedTaskSignalEntry(
                                (TaskStatusSignal)record.itemCode,
                                (TaskId)record.contextKey,
                                record.contextKey,
                                record.optionalArgument,
                                results[index],
                                string.Empty));
                        break;
                    // The system index is not passed into the entry; only the signal, argument and
                    // value are.
                    case Category.System:
                        outputSystem.Add(
                            new RetrievedSystemSignalEntry(
                                (SystemStatusSignal)record.itemCode,
                                record.optionalArgument,
                                results[index],
                                string.Empty));
                        break;
                    case Category.Variable:
                        // Retrieve variable data.
                        var mData = (_PTR_DATA)record.metadata;

                        // Format bits.
                        if (record.itemCode == (int)SystemStatusSignal.VirtualBinaryInput || record.itemCode == (int)SystemStatusSignal.VirtualBinaryOutput)
                        {
                            // Keeps one bit of the returned word. For example, with dwValue 21 the
                            // shift is 21 % 16 = 5 and the mask is 32, so a raw value of 40
                            // (binary 101000) gives 32 and then 1, while 8 gives 0.
                            Int32 value = (int)results[index];
                            value &= (1 << (mData.arrayDimension[0].dwValue % 16));
                            int outvalue = (value == 0) ? 0 : 1;
                            // The reduced 0 or 1 overwrites the raw value, so the entry below
                            // reports the single bit.
                            results[index] = outvalue;
                        }

                        // Return the variable name; this is what the user will need to display the values returned from this call.
                        outputTvariables.Add(
                            new RetrievedVariableSignalEntry(
                                record.name,
                                (TaskId?)mData.taskIndex,
                                mData.taskIndex,
                                results[index],
                                string.Empty));                        
                        break;
                }

                // Next iteration.
                index++;
            }

            // All lists are first wrapped as primary distance units and seconds; ConvertUnits then
            // produces the units the caller asked for.
            var baseResults = new CustomDiagnosticsResults(
                controller,
                new UnitInformation(DistanceUnit.Primary, TimeUnit.Seconds),
                new RetrievedSystemResults(outputSystem),
                new RetrievedAxisResults(outputAxes),
                new RetrievedTaskResults(outputTasks),
                new RetrievedVariableResults(outputTvariables));

            return baseResults.ConvertUnits(units);
        }

        /// <summary>
        /// Creates the variable records.
        /// </summary>
        /// <param name="c">The controller.</param>
        /// <param name="variables">Variables.</param>
        /// <returns>Variable records.</returns>
        private static StatusSignalRecord[] createVariableRecords(Controller c, VariableSignalEntryCollection variables)
        {
            // Both checks run before any array is sized from variables.Count.
            if (c == null)
            {
                throw new ArgumentNullException(nameof(c));
            }

            if (variables == null)
            {
                throw new ArgumentNullException(nameof(variables));
            }

            // Convert the items to an array, so we can manipulate quickly.
            var items = new VariableSignalEntry[variables.Count];
            ((ICollection<VariableSignalEntry>)variables).CopyTo(items, 0);

            // Convert the variables to the core variable helper input.
            var variableDescriptions = new VariableDescriptor[variables.Count];
            // Builds one descriptor per entry in collection order. The task comes from
            // IndexName.Value when a name was used and from the integer index cast to TaskId
            // otherwise.
            for (int index = 0; index < variables.Count; index++)
            {
                // The entry's Signal is the variable name; it is carried through to the record so
                // Retrieve can report it.
                variableDescriptions[index].name = items[index].Signal;
                if (items[index].UsedIndexName)
                {
                    variableDescriptions[index].taskId = items[index].IndexName.Value;
                }
                else
                {
                    variableDescriptions[index].taskId = (TaskId)items[index].Index;
                }
            }

            // Get the core structure
            var records = CoreVariableHelper.CreateVariableSignalRecords(c, variableDescriptions);

            // Records are paired with descriptors by position, so CoreVariableHelper must return
            // them in descriptor order and with at least variables.Count elements.
            var ret = new StatusSignalRecord[variables.Count];
            for (int index = 0; index < variables.Count; index++)
            {
                // Only the category and name come from this class. The key, code, argument and
                // metadata are copied from the helper's record so the wrapper call and the bit
                // handling in Retrieve see the helper's values.
                var ssr = new StatusSignalRecord()
                {
                    category = Category.Variable,
                    name = variableDescriptions[index].name,
                    contextKey = records[index].contextKey,
                    itemCode = records[index].itemCode,
                    metadata = records[index].metadata,
                    optionalArgument = records[index].optionalArgument
                };

                ret[index] = ssr;
            }

            // The caller appends these after the system records, so variables always take the last
            // positions in the results array.
            return ret;
        }
    }
}
