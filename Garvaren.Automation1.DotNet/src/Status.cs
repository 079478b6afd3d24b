/*
 * Status fetches a chosen set of controller values in one request and sorts them back into typed
 * results. GetStatusItems reads the current axis, task and mapped-variable sets. CreateRequest
 * flattens a configuration into one list of item definitions: axis, then task, then system, then
 * Industrial Ethernet mappings. The request is sent, and GetResultsFromResponse pairs each
 * returned value with the definition at the same position, so the request's order and length must
 * be kept intact. The constructor also creates the AutomaticStatus poller, passing itself as the
 * IStatus that the poller calls each period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvaren.Automation1.Communication.Requests.Smc;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Class used for getting status information from an A1 controller.
    /// </summary>
    public sealed class Status : IStatus
    {
        private readonly Requester requester;
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
        private readonly RefreshableLazy<TaskSet> refreshableTaskSet;
        private readonly RefreshableLazy<MappedVariableCollection> refreshableMappedVariableCollection;
        /// <summary>
        /// Kept for ConvertUnits, which needs the supported axis count to look up the controller's
        /// unit parameters.
        /// </summary>
        private readonly int supportedAxisCount;

        internal Status(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, int supportedAxisCount, RefreshableLazy<TaskSet> refreshableTaskSet, int supportedTaskCount, RefreshableLazy<MappedVariableCollection> refreshableMappedVariableCollection, ControllerEventArgsCreator controllerEventArgsCreator)
        {
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));

            this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
            this.refreshableTaskSet = refreshableTaskSet ?? throw new ArgumentNullException(nameof(refreshableTaskSet));
            this.refreshableMappedVariableCollection = refreshableMappedVariableCollection ?? throw new ArgumentNullException(nameof(refreshableMappedVariableCollection));

            this.supportedAxisCount = supportedAxisCount;

            // AutomaticStatus starts its polling thread in its constructor, and that thread calls
            // GetStatusItems on this object, so every field above is assigned before the poller is
            // created.
            Automatic = new AutomaticStatus(requester, controllerEventArgsCreator, this, supportedAxisCount, supportedTaskCount);
        }

        /// <summary>
        /// Contains the ability to get status information automatically at a regular rate, and triggering event handlers.
        /// </summary>
        public AutomaticStatus Automatic { get; }

        /// <inheritdoc/>
        public StatusItemResults GetStatusItems(StatusItemConfiguration statusItemConfiguration)
        {
            // Each set is read once, and the same instance is used both to build the request and
            // to decode the response. An index written into the request therefore resolves to a
            // name from the same set.
            AxisSet axesToCapture = refreshableAxisSet.Value;
            TaskSet tasksToCapture = refreshableTaskSet.Value;
            MappedVariableCollection aeroScriptMappings = refreshableMappedVariableCollection.Value;

            // The out dictionary records which positions hold Industrial Ethernet mappings. Those
            // come back as system-context items and could not otherwise be told apart from plain
            // system items.
            StatusGetItemsRequest getStatusItemsRequest = CreateRequest(axesToCapture, tasksToCapture, aeroScriptMappings, statusItemConfiguration, out var itemDefinitionIndexToMappedVariable);
            StatusGetItemsResponse getStatusItemsResponse = requester.Send.SmcStatusGetItems(getStatusItemsRequest);

            return GetResultsFromResponse(axesToCapture, tasksToCapture, getStatusItemsRequest, getStatusItemsResponse, itemDefinitionIndexToMappedVariable);
        }

        /// <inheritdoc/>
        public StatusItemResults ConvertUnits(ControllerUnits unitsToConvertTo, StatusItemResults resultsToConvert)
        {
            // The unit parameters are fetched through the requester on every call before the
            // conversion. The results passed in are expected to be labelled with the units they
            // are currently in.
            return ControllerUnits.ConvertUnits(RequestHelper.GetControllerUnitsParameters(requester, supportedAxisCount, false), unitsToConvertTo, resultsToConvert);
        }

        internal static StatusGetItemsRequest CreateRequest(AxisSet axisSet, TaskSet taskSet, MappedVariableCollection aeroScriptMappings, StatusItemConfiguration statusItemConfiguration, out Dictionary<int, MappedVariable> itemDefinitionIndexToMappedVariable)
        {
            // Count covers all four groups, including the Industrial Ethernet mappings, so the
            // list needs no regrowth.
            List<StatusGetItemsRequest.StatusItemDefinition> statusItemDefinitions = new List<StatusGetItemsRequest.StatusItemDefinition>(statusItemConfiguration.Count);

            statusItemDefinitions.AddRange(
                statusItemConfiguration.Axis.ConfiguredStatusItems.Select(tuple =>
                {
                    // Item1 is the status item, Item3 the argument and Item2 the axis input,
                    // resolved against the current axis set. A name-based entry therefore depends
                    // on which axes exist at request time. Within each group, order follows the
                    // hash set's enumeration.
                    return new StatusGetItemsRequest.StatusItemDefinition((int)tuple.Item1, tuple.Item3, tuple.Item2.ToAxisIndex(axisSet));
                })
            );

            statusItemDefinitions.AddRange(
                statusItemConfiguration.Task.ConfiguredStatusItems.Select(tuple =>
                {
                    return new StatusGetItemsRequest.StatusItemDefinition((int)tuple.Item1, tuple.Item3, tuple.Item2.ToTaskIndex(taskSet));
                })
            );

            statusItemDefinitions.AddRange(
                statusItemConfiguration.System.ConfiguredStatusItems.Select(tuple =>
                {
                    // System items have no axis or task, so 0 is sent as their context key.
                    return new StatusGetItemsRequest.StatusItemDefinition((int)tuple.Item1, tuple.Item2, 0);
                })
            );

            itemDefinitionIndexToMappedVariable = new Dictionary<int, MappedVariable>();
            foreach (Tuple<string, int> ethernetStatusItemConfigurationValue in statusItemConfiguration.IndustrialEthernet.ConfiguredIndustrialEthernetMappings)
            {
                MappedVariable aeroScriptMapping = aeroScriptMappings.GetMappedVariable(ethernetStatusItemConfigurationValue.Item1, ethernetStatusItemConfigurationValue.Item2);
                if (aeroScriptMapping == null)
                {
                    // One unknown mapping name fails the whole request. Under AutomaticStatus this
                    // lands in its general catch, which pauses polling and raises
                    // ExceptionOccurred.
                    throw new ArgumentException("The Industrial Ethernet mapping '" + ethernetStatusItemConfigurationValue.Item1 + "' does not exist.");
                }

                // Count is read before the Add, so it equals the position this definition takes in
                // the final array. For example, with 3 axis, 2 task and 1 system item, the first
                // mapping gets index 6.
                int index = statusItemDefinitions.Count;
                itemDefinitionIndexToMappedVariable.Add(index, aeroScriptMapping);
                statusItemDefinitions.Add(new StatusGetItemsRequest.StatusItemDefinition(aeroScriptMapping.StatusItem, aeroScriptMapping.Argument, 0));
            }

            return new StatusGetItemsRequest(statusItemDefinitions.ToArray());
        }

        internal static StatusItemResults GetResultsFromResponse(AxisSet axisSet, TaskSet taskSet, StatusGetItemsRequest getItemsRequest, StatusGetItemsResponse getItemsResponse, Dictionary<int, MappedVariable> itemDefinitionIndexToMappedVariable)
        {
            // Values are matched to definitions only by position, so a length mismatch is rejected
            // before any value is decoded.
            if (getItemsRequest.ItemDefinitions.Length != getItemsResponse.ItemValues.Length)
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount(string.Format("expected {0} status items but got {1}", getItemsRequest.ItemDefinitions.Length, getItemsResponse.ItemValues.Length));
            }

            List<AxisStatusItemResult> axisStatusItemResultList = new List<AxisStatusItemResult>();
            List<TaskStatusItemResult> taskStatusItemResultList = new List<TaskStatusItemResult>();
            List<SystemStatusItemResult> systemStatusItemResultList = new List<SystemStatusItemResult>();
            List<IndustrialEthernetStatusItemResult> industrialEthernetStatusItemResultList = new List<IndustrialEthernetStatusItemResult>();

            for (int i = 0; i < getItemsRequest.ItemDefinitions.Length; ++i)
            {
                StatusGetItemsRequest.StatusItemDefinition definition = getItemsRequest.ItemDefinitions[i];
                double value = getItemsResponse.ItemValues[i];
                // The group is decided from the status item code itself, not from where the
                // definition sits in the list. A context other than the three handled below falls
                // through the switch and is dropped.
                ControllerContext context = StatusItemHelper.GetContextForStatusItem(definition.StatusItem);
                switch (context)
                {
                    case ControllerContext.Axis:
                        int axisIndex = definition.ContextKey;
                        string axisName = axisSet.GetAxisNameFromAxisIndex(axisIndex);
                        axisStatusItemResultList.Add(new AxisStatusItemResult((AxisStatusItem)definition.StatusItem, definition.Argument, value, axisName, axisIndex));
                        break;
                    case ControllerContext.Task:
                        int taskIndex = definition.ContextKey;
                        string taskName = taskSet.GetTaskNameFromTaskIndex(taskIndex);
                        taskStatusItemResultList.Add(new TaskStatusItemResult((TaskStatusItem)definition.StatusItem, definition.Argument, value, taskName, taskIndex));
                        break;
                    case ControllerContext.System:
                        // A system-context position found in the dictionary is a mapped variable.
                        // A missing array index on the mapping is reported as -1.
                        if (itemDefinitionIndexToMappedVariable.TryGetValue(i, out MappedVariable aeroScriptMapping))
                        {
                            industrialEthernetStatusItemResultList.Add(new IndustrialEthernetStatusItemResult(aeroScriptMapping.Name, aeroScriptMapping.ArrayIndex ?? -1, definition.Argument, value));
                        }
                        else
                        {
                            systemStatusItemResultList.Add(new SystemStatusItemResult((SystemStatusItem)definition.StatusItem, definition.Argument, value));
                        }
                        break;
                }
            }

            AxisStatusItemResultCollection axisStatusItemResultCollection = new AxisStatusItemResultCollection(axisSet, axisStatusItemResultList);
            TaskStatusItemResultCollection taskStatusItemResultCollection = new TaskStatusItemResultCollection(taskSet, taskStatusItemResultList);
            SystemStatusItemResultCollection systemStatusItemResultCollection = new SystemStatusItemResultCollection(systemStatusItemResultList);
            IndustrialEthernetStatusItemResultCollection industrialEthernetStatusItemResultCollection = new IndustrialEthernetStatusItemResultCollection(industrialEthernetStatusItemResultList);

            // The raw values are labelled as primary distance units and seconds; ConvertUnits can
            // turn them into other units afterwards.
            return new StatusItemResults(axisStatusItemResultCollection, taskStatusItemResultCollection, systemStatusItemResultCollection, industrialEthernetStatusItemResultCollection, new ControllerUnits(ControllerDistanceUnit.Primary, ControllerTimeUnit.Seconds));
        }
    }
}
