/*
 * Turns the brake on or off for the selected axes by building one text command and sending it to
 * the controller on this category's task, either on the calling thread or through
 * InternalUtilities.ExecuteAsynch.
 */
using System;
using System.Threading;
using System.Text;
using Garvaren.Ensemble;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.LabVIEW;
using Garvaren.Ensemble.Exceptions;

namespace Garvaren.Ensemble.LabVIEW.Commands {
	public class AxesIOCommands : CommandCategory{
		internal AxesIOCommands(Garvaren.Ensemble.LabVIEW.Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base (controller, taskNumber, axisEnumerator) {
		}
		public void Brake(bool executeInBgThread, Garvaren.Ensemble.Commands.OnOff OnOff) {
			AxisSelectionEnumerator axisEnum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("BRAKE ");
			// An empty axis selection is rejected before anything is sent, so this throws on the
			// caller's thread in both threading modes.
			if (axisEnum.Count <= 0) {
				throw new ArgumentOutOfRangeException(axisEnum.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnum.Count; i++) {
				sb.Append("@"); sb.Append(axisEnum[i]); sb.Append(" ");
			}
			sb.Append(" ");
			// For selected axes X and Y, the text so far is "BRAKE @X @Y  ", and the converted
			// OnOff value is added after it.
			sb.Append(ToString(OnOff));
			ThreadStart th = null;
			if (!executeInBgThread) { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); return; }
			if (th == null) { th = () =>{ Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); }; }
			InternalUtilities.ExecuteAsynch(th);
		}
	}
}
