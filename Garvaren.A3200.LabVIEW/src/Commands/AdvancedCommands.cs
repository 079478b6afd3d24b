/*
 * Exposes the Advanced command category. It builds a CHECKPASSWORD command line and sends it to
 * the controller on the task chosen at construction. It also hands out an AdvancedAnalogCommands
 * object built with the same controller, task and axis enumerator.
 */
using System;
using System.Linq;
using System.Text;

namespace Garvaren.A3200.LabVIEW.Commands
{
	/// <summary>
	/// Provides access to A3200 commands in the Advanced category via LabVIEW.
	/// </summary>
	public class AdvancedCommands : CommandCategory
	{
		private AdvancedAnalogCommands Analog_;

		internal AdvancedCommands(Controller controller, int taskNumber, Garvaren.A3200.Commands.AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
			Analog_ = new AdvancedAnalogCommands(controller, taskNumber, axisEnumerator);
		}

		/// <summary>
		/// Issues a command in the Analog command group.
		/// </summary>
		public AdvancedAnalogCommands Analog { get { return Analog_; } }

		public void CheckPassword(bool executeInBgThread, String Password)
		{
			Garvaren.A3200.Commands.AxisSelectionEnumerator axisSelecteFunctionsAdded = AxisEnumerator;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("CHECKPASSWORD ");
			// The password goes between double quotes in the command text, so if
			// ToString(Password) gives abc, the text sent is CHECKPASSWORD "abc".
			commandText.Append("\"");
			commandText.Append(ToString(Password));
			commandText.Append("\"");
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}
	}
}
