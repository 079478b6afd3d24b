using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Wrapper over the <see cref="Requester"/> methods for variables.
	/// </summary>
	public sealed class ControllerVariables
	{
		/// <summary>
		/// All three views share the same requester; only the task view receives the task set,
		/// because only task access takes task indices or names.
		/// </summary>
		internal ControllerVariables(Requester requester, RefreshableLazy<TaskSet> refreshableTaskSet)
		{
			this.Global = new ControllerGlobalVariables(requester);
			this.IndustrialEthernet = new IndustrialEthernetVariables(requester);
			this.Task = new ControllerTaskVariables(requester, refreshableTaskSet);
		}

		/// <summary>
		/// Gets the global variables.
		/// </summary>
		public ControllerGlobalVariables Global { get; }

		/// <summary>
		/// Gets the IndustrialEthernet variables.
		/// </summary>
		public IndustrialEthernetVariables IndustrialEthernet { get; }

		/// <summary>
		/// Gets the task variables.
		/// </summary>
		public ControllerTaskVariables Task { get; }
	}
}
