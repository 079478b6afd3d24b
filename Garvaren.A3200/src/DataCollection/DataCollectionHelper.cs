/*
 * Translates a DataCollectionConfiguration into the native DATACOLLECTION_RECORD entries that
 * Data.setCollectionConfiguration sends to the controller. It also asks the native wrapper to
 * convert a sample period into a collection rate. Records are appended in a fixed order: axis,
 * extended axis, system, task, then variable entries. Data.getResults depends on that array order,
 * because it splits the interleaved samples by record position and picks each result type from the
 * record's context. Variable entries are resolved through CoreVariableHelper and keep their name
 * and metadata for later use when results are read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Variables;

namespace Garvaren.A3200.DataCollection
{
    /// <summary>
    /// Built-In features for the Garvaren control architecture.
    /// </summary>
    internal static class DataCollectionHelper
    {
        #region Public Methods

        /// <summary>
        /// Converts <see cref="DataCollectionConfiguration"/> into the necessary records for data collection.
        /// </summary>
        /// <param name="c"><see cref="Controller"/> performing the data collection.</param>
        /// <param name="configuration">Configuration to convert into array of records.</param>
        /// <returns>Records necessary for the passed in <see cref="DataCollectionConfiguration"/>.</returns>
        public static ConfiguredRecord[] ConvertConfigurationToRecords(Controller c, DataCollectionConfiguration configuration)
        {
            if (c == null)
            {
                throw new ArgumentNullException(nameof(c));
            }
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            List<ConfiguredRecord> records = new List<ConfiguredRecord>();

            // Axis entries identify the axis either by name, resolved through the controller's
            // axis information, or by a plain number.
            foreach (AxisDataSignalEntry record in configuration.Axis)
            {
                int index = 0;
                if (record.UsedIndexName)
                {
                    index = c.Information.Axes[record.IndexName].Number;
                }
                else
                {
                    index = record.Index;
                }

                ConfiguredRecord newRecord = new ConfiguredRecord();
                newRecord.context = DataSignalContext.Axis;
                // Argument goes to additionalInfo, axis number to index, and signal to dataID.
                newRecord.coreRecord = createRecord(record.Argument, index, (short)record.Signal);

                records.Add(newRecord);
            }

            foreach (AxisExtendedDataSignalEntry record in configuration.AxisExtended)
            {
                int index = 0;
                if (record.UsedIndexName)
                {
                    index = c.Information.Axes[record.IndexName].Number;
                }
                else
                {
                    index = record.Index;
                }

                ConfiguredRecord newRecord = new ConfiguredRecord();
                newRecord.context = DataSignalContext.AxisExtended;
                newRecord.coreRecord = createRecord(record.Argument, index, (short)record.Signal);

                records.Add(newRecord);
            }

            // System entries have no name form, so their index is used as given.
            foreach (SystemDataSignalEntry record in configuration.System)
            {
                ConfiguredRecord newRecord = new ConfiguredRecord();
                newRecord.context = DataSignalContext.System;
                newRecord.coreRecord = createRecord(record.Argument, record.Index, (short)record.Signal);

                records.Add(newRecord);
            }

            foreach (TaskDataSignalEntry record in configuration.Task)
            {
                int index = 0;
                if (record.UsedIndexName)
                {
                    // A named task is stored as the integer value of its TaskId.
                    index = (int)record.IndexName.Value;
                }
                else
                {
                    index = record.Index;
                }

                ConfiguredRecord newRecord = new ConfiguredRecord();
                newRecord.context = DataSignalContext.Task;
                newRecord.coreRecord = createRecord(record.Argument, index, (short)record.Signal);

                records.Add(newRecord);
            }

            // Variable records come last, after all fixed-signal records.
            records.AddRange(createVariableRecords(c, configuration.Variable));

            return records.ToArray();
        }

        /// <summary>
        /// Converts the collection period into the number of samples and number of milliseconds
        /// between collected data points.
        /// </summary>
        /// <param name="period">Sample rate.</param>
        /// <returns>Computed rate for the given sample period.</returns>
        public static DataCollectionRate GetCollectionRate(double period)
        {
            DataCollectionRate rate = new DataCollectionRate();
            // The native call fills both rate fields by reference; a failing status is raised as
            // an exception by ResolveThrow.
            ExceptionResolver.ResolveThrow(Wrapper.getCollectionRate(period, ref rate.samplesPerMsec, ref rate.msecBetweenSamples));
            return rate;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shared builder for the axis, extended axis, system and task records.
        /// </summary>
        private static DATACOLLECTION_RECORD createRecord(int argument, int index, short signal)
        {
            DATACOLLECTION_RECORD record = new DATACOLLECTION_RECORD();
            record.additionalInfo = argument;
            // The native index field is 16 bits wide, so axis and task numbers must fit in a
            // short.
            record.index = (short)index;
            record.dataID = signal;

            return record;
        }

        private static ConfiguredRecord[] createVariableRecords(Controller c, VariableDataSignalEntryCollection variables)
        {
            if (c == null)
            {
                throw new ArgumentNullException(nameof(c));
            }
            if (variables == null)
            {
                throw new ArgumentNullException(nameof(variables));
            }

            // CopyTo gives positional access, so descriptor i is built from entry i.
            VariableDataSignalEntry[] variableArray = new VariableDataSignalEntry[variables.Count];
            variables.CopyTo(variableArray, 0);

            VariableDescriptor[] variableDescriptors = new VariableDescriptor[variables.Count];
            for (int i = 0; i < variables.Count; i++)
            {
                // The entry's Signal holds the variable name to resolve.
                variableDescriptors[i].name = variableArray[i].Signal;

                if (variableArray[i].UsedIndexName)
                {
                    // A named task is used directly; a numeric index is cast to TaskId.
                    variableDescriptors[i].taskId = variableArray[i].IndexName.Value;
                }
                else
                {
                    variableDescriptors[i].taskId = (TaskId)variableArray[i].Index;
                }
            }

            var records = CoreVariableHelper.CreateVariableSignalRecords(c, variableDescriptors);
            var result = new ConfiguredRecord[variables.Count];

            // Copies each returned signal record into a Variable-context ConfiguredRecord, keeping
            // the name and metadata that Data.getResults later casts to _PTR_DATA to read the task
            // index.
            for (int i = 0; i < records.Length; i++)
            {
                ConfiguredRecord set = new ConfiguredRecord();

                set.context = DataSignalContext.Variable;
                set.recordName = records[i].name;
                set.metadata = records[i].metadata;
                // itemCode, contextKey and optionalArgument fill the same three slots that
                // createRecord fills for the other contexts.
                set.coreRecord.dataID = records[i].itemCode;
                set.coreRecord.index = records[i].contextKey;
                set.coreRecord.additionalInfo = records[i].optionalArgument;

                result[i] = set;
            }

            return result;
        }

        /// <summary>
        /// Maps each listed pointer type to a fixed signal code; 51 and 52 are the codes that
        /// Data.getResults turns into 0 or 1 bit values.
        /// </summary>
        private static short mapPtrAndTypeToSignalNumber(PtrType ptrType, TypeCast typeCast)
        {
            switch (ptrType)
            {
                case PtrType.DBL_GLOBAL_VAR:
                    return 74;
                case PtrType.DBL_PROGRAM_VAR:
                    return 75;
                case PtrType.DBL_TASK_INFO_VAR:
                    return 249;
                case PtrType.DBL_TASK_VAR:
                    return 248;
                case PtrType.DBL_TASK_RETURN_VAR:
                    return 271;
                case PtrType.BYTE_BI_VIO:
                    return 51;
                case PtrType.BYTE_BO_VIO:
                    return 52;
                case PtrType.WORD_RI_VIO:
                    return 53;
                case PtrType.WORD_RO_VIO:
                    return 54;
            }

            // Any pointer type not listed above returns -1.
            return -1;
        }

        #endregion
    }
}
