/*
 * Groups a controller's runtime features behind one object and builds each one in the constructor
 * from one shared requester and the same refreshable axis, task and mapped-variable values, so
 * every feature reads the same cached lookups. Only two refreshable values are created here; all
 * others arrive already built. Construction order matters where one feature is handed to another.
 */
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Reference to controller runtime functionality.
    /// </summary>
    public sealed class ControllerRuntime : IAxisCollectionProvider
    {
        /// <summary>
        /// supportedAxisCount and supportedTaskCount travel with the refreshable sets into the
        /// features that work with axes or tasks.
        /// </summary>
        internal ControllerRuntime(Requester requester, ControllerFiles controllerFiles, RefreshableLazyManager refreshManager, ICompiler compiler, RefreshableLazy<AxisSet> refreshableAxisSet, int supportedAxisCount, RefreshableLazy<TaskSet> refreshableTaskSet, int supportedTaskCount, RefreshableLazy<CompilerIncludeAndImportCache> refreshableCompilerIncludeAndImportCache, RefreshableLazy<InternalAeroScriptCompiler> refreshableInternalAeroScriptCompiler, RefreshableLazy<MappedVariableCollection> refreshableMappedVariableCollection, ControllerEventArgsCreator controllerEventArgsCreator)
        {
            // Both values here come from refreshManager and each wraps a request made through the
            // same requester the other features use.
            var anyAxisAggregateFaulted = refreshManager.CreateRefreshableLazy(() => RequestHelper.GetActiveHyperWireCard(requester));
            var allHyperWireDevices = refreshManager.CreateRefreshableLazy(() => RequestHelper.GetAllHyperWireDevices(requester, this));
            // allHyperWireDevices is a single instance shared by DevicesInformation and
            // AxisCollection, so both read the same device list.
            this.Devices = new DevicesInformation(anyAxisAggregateFaulted, allHyperWireDevices);
            // Status must be built before Commands, because Commands receives this.Status;
            // swapping the two lines would pass null.
            this.Status = new Status(requester, refreshableAxisSet, supportedAxisCount, refreshableTaskSet, supportedTaskCount, refreshableMappedVariableCollection, controllerEventArgsCreator);
            this.Axes = new AxisCollection(refreshableAxisSet, supportedAxisCount, allHyperWireDevices);
            this.Tasks = new ControllerTaskCollection(requester, compiler, refreshableTaskSet, supportedTaskCount);
            this.Parameters = new ActiveParameters(requester, refreshableAxisSet, supportedAxisCount, refreshableTaskSet, supportedTaskCount);
            this.DataCollection = new DataCollection(requester, refreshableAxisSet, supportedAxisCount, refreshableTaskSet, refreshableMappedVariableCollection);
            // Only Commands takes controllerFiles and the include/import cache and compiler
            // values.
            this.Commands = new Commands(requester, controllerFiles, this.Status, refreshableAxisSet, refreshableTaskSet, refreshableCompilerIncludeAndImportCache, refreshableInternalAeroScriptCompiler);
            this.Variables = new ControllerVariables(requester, refreshableTaskSet);
        }

        #region Properties

        /// <summary>
        /// Gets the axis collection.
        /// </summary>
        public AxisCollection Axes { get; }

        /// <summary>
        /// Gets the controller commands.
        /// </summary>
        public Commands Commands { get; }

        /// <summary>
        /// Gets the data collection feature.
        /// </summary>
        public DataCollection DataCollection { get; }

        /// <summary>
        /// Gets the device information.
        /// </summary>
        public DevicesInformation Devices { get; }

        /// <summary>
        /// Gets the parameters of the controller.
        /// </summary>
        public ActiveParameters Parameters { get; }

        /// <summary>
        /// Gets the status of the controller.
        /// </summary>
        public Status Status { get; }

        /// <summary>
        /// Gets the task collection.
        /// </summary>
        public ControllerTaskCollection Tasks { get; }

        /// <summary>
        /// Gets the variable collection.
        /// </summary>
        public ControllerVariables Variables { get; }
        #endregion Properties
    }
}
