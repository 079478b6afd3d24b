/*
 * Builds up the connected controller's data-collection setup from plain integer, string and double
 * arguments. The Add methods append signals to the axis, extended-axis, system, task and variable
 * lists, the Set methods choose what triggers each sample, and ClearDataConfig empties the
 * configuration. Every call reaches the static Controller.ConnectedController at the moment it
 * runs, so a controller must be connected first, and the controller passed to the constructor is
 * not kept.
 */
using Garvaren.A3200.DataCollection;

namespace Garvaren.A3200.LabVIEW
{
    public class ControllerDataConfiguration
    {
        public ControllerDataConfiguration(Controller controller)
        {
        }

        public void AddAxisDataConfig(int signal, int axisIndex, int optionalData)
        {
            // The int signal is cast straight to AxisDataSignal; C# enum casts do no range check,
            // so any integer reaches the library call unchanged.
            Controller.ConnectedController.DataCollection.Configuration.Axis.Add((AxisDataSignal)signal, axisIndex, optionalData);
        }

        public void AddAxisExtendedDataConfig(int signal, int axisIndex, int optionalData)
        {
            Controller.ConnectedController.DataCollection.Configuration.AxisExtended.Add((AxisExtendedDataSignal)signal, axisIndex, optionalData);
        }

        public void AddSystemDataConfig(int signal, int optionalData)
        {
            Controller.ConnectedController.DataCollection.Configuration.System.Add((SystemDataSignal)signal, optionalData);
        }

        public void AddTaskDataConfig(int signal, int taskID, int optionalData)
        {
            // taskID is cast to TaskId with no validation, the same way AddVariableDataConfig does
            // it.
            Controller.ConnectedController.DataCollection.Configuration.Task.Add((TaskDataSignal)signal, (TaskId)taskID, optionalData);
        }

        public void AddVariableDataConfig(string signal, int taskID)
        {
            Controller.ConnectedController.DataCollection.Configuration.Variable.Add(signal, (TaskId)taskID);
        }

        public void SetTimeSampleTrigger(double collectionPeriod, Units.TimeUnit units)
        {
            Controller.ConnectedController.DataCollection.Configuration.SampleTrigger.Time = new SampleTriggerTimeConfiguration(collectionPeriod, units);
        }

        public void SetAxisSampleTrigger(Status.AxisStatusSignal signal, string axis, int optional, DataCollectionSampleTrigger trigger)
        {
            // All four status-based setters assign the same SampleTrigger.Change property, each
            // through a different constructor overload, so the most recent of them is the one left
            // assigned.
            Controller.ConnectedController.DataCollection.Configuration.SampleTrigger.Change = new SampleTriggerChangeConfiguration(signal, axis, optional, trigger);
        }

        public void SetSystemSampleTrigger(Status.SystemStatusSignal signal, int optional, DataCollectionSampleTrigger trigger)
        {
            Controller.ConnectedController.DataCollection.Configuration.SampleTrigger.Change = new SampleTriggerChangeConfiguration(signal, optional, trigger);
        }

        public void SetTaskSampleTrigger(Status.TaskStatusSignal signal, int task, int optional, DataCollectionSampleTrigger trigger)
        {
            Controller.ConnectedController.DataCollection.Configuration.SampleTrigger.Change = new SampleTriggerChangeConfiguration(signal, task, optional, trigger);
        }

        public void SetVariableSampleTrigger(string variable, int task, DataCollectionSampleTrigger trigger)
        {
            Controller.ConnectedController.DataCollection.Configuration.SampleTrigger.Change = new SampleTriggerChangeConfiguration(variable, task, trigger);
        }

        public void ClearDataConfig()
        {
            Controller.ConnectedController.DataCollection.Configuration.Clear();
        }
    }
}
