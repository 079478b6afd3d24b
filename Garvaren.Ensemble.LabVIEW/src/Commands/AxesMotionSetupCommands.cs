/*
 * Sends ramp and reconcile commands for the selected axes to the controller on this category's
 * task. Each method builds one command string: a keyword, then an "@" token for every selected
 * axis, then either one shared setting or one number per axis taken from an array that parallels
 * the selection. All checks run before anything is sent, so a bad selection or array size throws
 * on the caller's thread in either threading mode. The finished string is then executed directly
 * or passed to InternalUtilities.ExecuteAsynch.
 */
using System;
using System.Threading;
using System.Text;
using Garvaren.Ensemble;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.LabVIEW;
using Garvaren.Ensemble.Exceptions;

namespace Garvaren.Ensemble.LabVIEW.Commands {
	public class AxesMotionSetupCommands : CommandCategory{
		internal AxesMotionSetupCommands(Garvaren.Ensemble.LabVIEW.Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base (controller, taskNumber, axisEnumerator) {
		}
		public void RampMode(bool executeInBgThread, Garvaren.Ensemble.Commands.RampMode Mode) {
			AxisSelectionEnumerator axisEnum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP MODE ");
			if (axisEnum.Count <= 0) {
				throw new ArgumentOutOfRangeException(axisEnum.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnum.Count; i++) {
				sb.Append("@"); sb.Append(axisEnum[i]); sb.Append(" ");
			}
			sb.Append(ToString(Mode));
			ThreadStart th = null;
			// When executeInBgThread is false, the command runs on the caller's thread and any
			// exception from ExecuteInternal reaches the caller.
			if (!executeInBgThread) { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); return; }
			// The lambda captures sb, which is not changed after this point, so the background
			// call sends the finished string.
			if (th == null) { th = () =>{ Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); }; }
			InternalUtilities.ExecuteAsynch(th);
		}
		public void RampDist(bool executeInBgThread, double[] Value) {
			AxisSelectionEnumerator axisEnum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP DIST ");
			if (axisEnum.Count <= 0) {
				throw new ArgumentOutOfRangeException(axisEnum.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			// Value is indexed in step with the selection, so Value[i] belongs to axisEnum[i]; a
			// null array throws NullReferenceException here before the size check can report.
			if (Value.Length != axisEnum.Count) {
				throw new ArgumentOutOfRangeException("Value", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnum.Count; i++) {
				// Each axis token is followed directly by its own value, which gives "RAMP DIST @X
				// v0 @Y v1 " for two axes, where v0 and v1 are Value[0] and Value[1] as converted
				// by ToString.
				sb.Append("@"); sb.Append(axisEnum[i]); sb.Append(" "); sb.Append(ToString(Value[i])); sb.Append(" ");
			}
			ThreadStart th = null;
			if (!executeInBgThread) { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); return; }
			if (th == null) { th = () =>{ Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); }; }
			InternalUtilities.ExecuteAsynch(th);
		}
		public void RampRate(bool executeInBgThread, double[] Value) {
			AxisSelectionEnumerator axisEnum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			if (axisEnum.Count <= 0) {
				throw new ArgumentOutOfRangeException(axisEnum.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Value.Length != axisEnum.Count) {
				throw new ArgumentOutOfRangeException("Value", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnum.Count; i++) {
				sb.Append("@"); sb.Append(axisEnum[i]); sb.Append(" "); sb.Append(ToString(Value[i])); sb.Append(" ");
			}
			ThreadStart th = null;
			if (!executeInBgThread) { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); return; }
			if (th == null) { th = () =>{ Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); }; }
			InternalUtilities.ExecuteAsynch(th);
		}
		/// <summary>
		/// Uses the same per-axis layout and size rule as RampDist, with the RAMP TIME keyword, so
		/// a Value array shorter or longer than the selection is rejected.
		/// </summary>
		public void RampTime(bool executeInBgThread, double[] Value) {
			AxisSelectionEnumerator axisEnum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			if (axisEnum.Count <= 0) {
				throw new ArgumentOutOfRangeException(axisEnum.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Value.Length != axisEnum.Count) {
				throw new ArgumentOutOfRangeException("Value", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (int i = 0; i < axisEnum.Count; i++) {
				sb.Append("@"); sb.Append(axisEnum[i]); sb.Append(" "); sb.Append(ToString(Value[i])); sb.Append(" ");
			}
			ThreadStart th = null;
			if (!executeInBgThread) { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); return; }
			if (th == null) { th = () =>{ Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); }; }
			InternalUtilities.ExecuteAsynch(th);
		}
		/// <summary>
		/// Takes no setting, so the command is only the keyword followed by the selected axis
		/// tokens.
		/// </summary>
		public void Reconcile(bool executeInBgThread) {
			AxisSelectionEnumerator axisEnum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RECONCILE ");
			if (axisEnum.Count <= 0) {
				throw new ArgumentOutOfRangeException(axisEnum.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (int i = 0; i < axisEnum.Count; i++) {
				sb.Append("@"); sb.Append(axisEnum[i]); sb.Append(" ");
			}
			ThreadStart th = null;
			if (!executeInBgThread) { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); return; }
			if (th == null) { th = () =>{ Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); }; }
			InternalUtilities.ExecuteAsynch(th);
		}
	}
}
