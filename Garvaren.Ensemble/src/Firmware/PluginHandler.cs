using System;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Firmware
{
	/// <summary>
	/// Manages the plugin commands.
	/// </summary>
	public class PluginHandler
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PluginHandler"/> class.
		/// </summary>
		/// <param name="controller"> The controller instance that the plugin handler is attached to. </param>
		public PluginHandler(Controller controller)
		{
			this.controller = controller;
		}

		/// <summary>
		/// Returns whether or not a specific plugin is running on the controller.
		/// </summary>
		/// <param name="pluginType"> Plugin programs overriding the code in the controller </param>
		/// <returns>
		/// 	<c>true</c> if the specified plugin is running; otherwise, <c>false</c>.
		/// </returns>
		public bool IsRunning(PluginType pluginType)
		{
			int isRunning = 0;
			// Safety is the only plugin type this method handles; any other value, including a
			// combination of flags, throws instead of returning false.
			switch (pluginType)
			{
				case PluginType.Safety:
					Wrapper.dllPluginCheckStarted(controller, out isRunning);
					// The native call reports state as an int; any nonzero value counts as
					// running.
					return isRunning != 0;
				default:
					throw new ArgumentException(Resources.OnePluginTypeCanBeSpecified, "pluginType");
			}
		}

		#region Definitions

		private Controller controller;

		#endregion
	}
}
