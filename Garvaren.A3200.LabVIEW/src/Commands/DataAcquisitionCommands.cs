using System;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Information;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.Status;
using System.Text;
namespace Garvaren.A3200.LabVIEW.Commands {
/// <summary>
/// Contains all LabVIEW Dataacq commands in the DataAcquisition category.
/// </summary>
public class DataAcquisitionCommands : CommandCategory {

	internal DataAcquisitionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) {
	}

	/// <summary>
	/// Setup the DAT value collection. [ DataAcquisitionCommands::ArraySetup ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="ArrayStart">ControllerVariable array start index.</param>
	/// <param name="NumberOfElements">Number of ControllerVariables to collect.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>The ARRAY var, func, start, and n arguments indicate that the DataAcquisitionCommands::DATAACQ (AcquisitionChannel, 1 ARRAY) should use an immediate buffer for the array of data. This is allowed only for the 1 and 2 AcquisitionChannel types. Provide the array data to be captured, along with the value of N via this parameter, or use the DataAcquisitionCommands::TIMEARRAY command.</para>
	/// <para>Value Description</para>
	/// <para>var First ControllerVariable (i.e. $global[0], $fPosition)</para>
	/// <para>func Function for var index mapping: LINEAR, POLY, SINUSOID, USER. LINEAR means that the ith-ControllerVariable seen in the buffer is mapped to (start + i)th-ControllerVariable of var. For example: $global[start+0], $global[start+1] ...</para>
	/// <para>start First index for mapping function</para>
	/// <para>n Number of ControllerVariables </para>
	/// </remarks>
	public void ArraySetup(bool executeInBgThread, int Axis, int ArrayStart, int NumberOfElements) {
		// The integer overload resolves the axis to its configured name first, so the text sent
		// always carries a name; an index outside Controller.Information.Axes fails here, before
		// anything is sent.
		System.String axisValue = Controller.Information.Axes[Axis].Name;
		StringBuilder sb = new StringBuilder();
		// The command text is "DATAACQ <axis> 1 ARRAY <start>, <count>"; for axis X, start 0 and
		// count 100 it reads "DATAACQ X 1 ARRAY 0, 100". The "1" selects the acquisition channel
		// and is fixed in this wrapper.
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		sb.Append(" 1 ARRAY ");
		sb.Append(ToString(ArrayStart));
		// The comma after the start index is part of the syntax; the other commands in this class
		// separate their numbers with spaces instead.
		sb.Append(", ");
		sb.Append(ToString(NumberOfElements));
		// When executeInBgThread is false the call blocks until the controller returns, and any
		// exception from ExecuteInternal reaches the caller.
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			// In the background path the method returns at once, so the caller gets no completion
			// signal, and an exception raised on the worker thread does not reach the caller.
			InternalUtilities.ExecuteAsynch(delegate {
				// The delegate captures the StringBuilder and calls ToString only when it runs;
				// nothing touches sb after this point, so the text sent is the one built above.
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Setup the DAT value collection. [ DataAcquisitionCommands::ArraySetup ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="ArrayStart">ControllerVariable array start index.</param>
	/// <param name="NumberOfElements">Number of ControllerVariables to collect.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>The ARRAY var, func, start, and n arguments indicate that the DataAcquisitionCommands::DATAACQ (AcquisitionChannel, 1 ARRAY) should use an immediate buffer for the array of data. This is allowed only for the 1 and 2 AcquisitionChannel types. Provide the array data to be captured, along with the value of N via this parameter, or use the DataAcquisitionCommands::TIMEARRAY command.</para>
	/// <para>Value Description</para>
	/// <para>var First ControllerVariable (i.e. $global[0], $fPosition)</para>
	/// <para>func Function for var index mapping: LINEAR, POLY, SINUSOID, USER. LINEAR means that the ith-ControllerVariable seen in the buffer is mapped to (start + i)th-ControllerVariable of var. For example: $global[start+0], $global[start+1] ...</para>
	/// <para>start First index for mapping function</para>
	/// <para>n Number of ControllerVariables </para>
	/// </remarks>
	public void ArraySetup(bool executeInBgThread, string Axis, int ArrayStart, int NumberOfElements) {
		// The string overload passes the caller's axis name through unchecked, so a misspelt name
		// is rejected only by the controller.
		System.String axisValue = Axis;
		StringBuilder sb = new StringBuilder();
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		sb.Append(" 1 ARRAY ");
		sb.Append(ToString(ArrayStart));
		sb.Append(", ");
		sb.Append(ToString(NumberOfElements));
		// Same dispatch rule as the integer overload: synchronous calls surface errors to the
		// caller, background calls do not.
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Query data collected by the DAT. This is the same as the Fast argument. [ DataAcquisitionCommands::ArrayRead ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="ControllerVariable">Controller Variable name to collect DAT samples from.</param>
	/// <param name="StartIndex">Zero based index of Run Time Controller Variable to start DAT sample collection.</param>
	/// <param name="NumberOfElements">Zero based index of Run Time Controller Variable to stop DAT sample collection.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>One may read the captured data via the DataAcquisitionCommands::ARRAYREAD command. This command lets the user read in chunks of sizes up to 75 samples. That is, SampleStart and NumSamples need to be less than or equal to 75. The A3200 will return the result elements in the order in which they were added to the DAT.</para>
	/// <para>Lets say that we want to plot position error versus time. The relevant variables are $axisPosition and $axisPositionCommand. We then setup the 1 ARRAY BINARY data acquisition buffer as shown below. This can be set up using either a task or the Command Console dialog.</para>
	/// <para>Value Description</para>
	/// <para>var First ControllerVariable (i.e. $global[0], $fPosition)</para>
	/// <para>func Function for var index mapping: LINEAR, POLY, SINUSOID, USER. LINEAR means that the ith-ControllerVariable seen in the buffer is mapped to (start + i)th-ControllerVariable of var. For example: $global[start+0], $global[start+1] ...</para>
	/// <para>start First index for mapping function</para>
	/// <para>n Number of ControllerVariables </para>
	/// </remarks>
	public void ArrayRead(bool executeInBgThread, int Axis, string ControllerVariable, int StartIndex, int NumberOfElements) {
		// Reading uses the ARRAY command, not DATAACQ, and it always resolves the axis name before
		// sending.
		System.String axisValue = Controller.Information.Axes[Axis].Name;
		StringBuilder sb = new StringBuilder();
		// The text is "ARRAY <axis> READ <variable> <start> <count>" with single spaces; for axis
		// X, variable $global, start 0 and count 75 it reads "ARRAY X READ $global 0 75".
		sb.Append("ARRAY ");
		sb.Append(ToString(axisValue));
		sb.Append(" READ ");
		// ControllerVariable goes into the command text as given, so it must already be written in
		// controller syntax.
		sb.Append(ToString(ControllerVariable));
		sb.Append(" ");
		sb.Append(ToString(StartIndex));
		sb.Append(" ");
		// The remarks cap a single read at 75 samples, but no limit is enforced here, so larger
		// counts are left for the controller to reject.
		sb.Append(ToString(NumberOfElements));
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Query data collected by the DAT. This is the same as the Fast argument. [ DataAcquisitionCommands::ArrayRead ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="ControllerVariable">Controller Variable name to collect DAT samples from.</param>
	/// <param name="StartIndex">Zero based index of Run Time Controller Variable to start DAT sample collection.</param>
	/// <param name="NumberOfElements">Zero based index of Run Time Controller Variable to stop DAT sample collection.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>One may read the captured data via the DataAcquisitionCommands::ARRAYREAD command. This command lets the user read in chunks of sizes up to 75 samples. That is, SampleStart and NumSamples need to be less than or equal to 75. The A3200 will return the result elements in the order in which they were added to the DAT.</para>
	/// <para>Lets say that we want to plot position error versus time. The relevant variables are $axisPosition and $axisPositionCommand. We then setup the 1 ARRAY BINARY data acquisition buffer as shown below. This can be set up using either a task or the Command Console dialog.</para>
	/// <para>Value Description</para>
	/// <para>var First ControllerVariable (i.e. $global[0], $fPosition)</para>
	/// <para>func Function for var index mapping: LINEAR, POLY, SINUSOID, USER. LINEAR means that the ith-ControllerVariable seen in the buffer is mapped to (start + i)th-ControllerVariable of var. For example: $global[start+0], $global[start+1] ...</para>
	/// <para>start First index for mapping function</para>
	/// <para>n Number of ControllerVariables </para>
	/// </remarks>
	public void ArrayRead(bool executeInBgThread, string Axis, string ControllerVariable, int StartIndex, int NumberOfElements) {
		// The axis name is placed in the text unchanged, the same as the other string overloads.
		System.String axisValue = Axis;
		StringBuilder sb = new StringBuilder();
		sb.Append("ARRAY ");
		sb.Append(ToString(axisValue));
		sb.Append(" READ ");
		sb.Append(ToString(ControllerVariable));
		sb.Append(" ");
		sb.Append(ToString(StartIndex));
		sb.Append(" ");
		sb.Append(ToString(NumberOfElements));
		// A read started in the background returns nothing to the caller; the results are left on
		// the controller side.
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Query data collected by the DAT. This is the same as the Fast argument. [ DataAcquisitionCommands::ArrayReadFast ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="ControllerVariable">Controller Variable name to collect DAT samples from.</param>
	/// <param name="StartIndex">Zero based index of Run Time Controller Variable to start DAT sample collection.</param>
	/// <param name="NumberOfElements">Zero based index of Run Time Controller Variable to stop DAT sample collection.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>One may read the captured data via the DataAcquisitionCommands::ARRAYREAD command. This command lets the user read in chunks of sizes up to 75 samples. That is, SampleStart and NumSamples need to be less than or equal to 75. The A3200 will return the result elements in the order in which they were added to the DAT.</para>
	/// <para>Lets say that we want to plot position error versus time. The relevant variables are $axisPosition and $axisPositionCommand. We then setup the 1 ARRAY BINARY data acquisition buffer as shown below. This can be set up using either a task or the Command Console dialog.</para>
	/// <para>Value Description</para>
	/// <para>var First ControllerVariable (i.e. $global[0], $fPosition)</para>
	/// <para>func Function for var index mapping: LINEAR, POLY, SINUSOID, USER. LINEAR means that the ith-ControllerVariable seen in the buffer is mapped to (start + i)th-ControllerVariable of var. For example: $global[start+0], $global[start+1] ...</para>
	/// <para>start First index for mapping function</para>
	/// <para>n Number of ControllerVariables </para>
	/// </remarks>
	public void ArrayReadFast(bool executeInBgThread, int Axis, string ControllerVariable, int StartIndex, int NumberOfElements) {
		// This overload is identical to ArrayRead except for the FAST keyword added at the end.
		System.String axisValue = Controller.Information.Axes[Axis].Name;
		StringBuilder sb = new StringBuilder();
		sb.Append("ARRAY ");
		sb.Append(ToString(axisValue));
		sb.Append(" READ ");
		sb.Append(ToString(ControllerVariable));
		sb.Append(" ");
		sb.Append(ToString(StartIndex));
		sb.Append(" ");
		sb.Append(ToString(NumberOfElements));
		// The leading space is required because NumberOfElements comes right before it; without it
		// the keyword would merge with the count, as in "75FAST".
		sb.Append(" FAST");
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Query data collected by the DAT. This is the same as the Fast argument. [ DataAcquisitionCommands::ArrayReadFast ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="ControllerVariable">Controller Variable name to collect DAT samples from.</param>
	/// <param name="StartIndex">Zero based index of Run Time Controller Variable to start DAT sample collection.</param>
	/// <param name="NumberOfElements">Zero based index of Run Time Controller Variable to stop DAT sample collection.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>One may read the captured data via the DataAcquisitionCommands::ARRAYREAD command. This command lets the user read in chunks of sizes up to 75 samples. That is, SampleStart and NumSamples need to be less than or equal to 75. The A3200 will return the result elements in the order in which they were added to the DAT.</para>
	/// <para>Lets say that we want to plot position error versus time. The relevant variables are $axisPosition and $axisPositionCommand. We then setup the 1 ARRAY BINARY data acquisition buffer as shown below. This can be set up using either a task or the Command Console dialog.</para>
	/// <para>Value Description</para>
	/// <para>var First ControllerVariable (i.e. $global[0], $fPosition)</para>
	/// <para>func Function for var index mapping: LINEAR, POLY, SINUSOID, USER. LINEAR means that the ith-ControllerVariable seen in the buffer is mapped to (start + i)th-ControllerVariable of var. For example: $global[start+0], $global[start+1] ...</para>
	/// <para>start First index for mapping function</para>
	/// <para>n Number of ControllerVariables </para>
	/// </remarks>
	public void ArrayReadFast(bool executeInBgThread, string Axis
		, string ControllerVariable, int StartIndex, int NumberOfElements) {
		// This matches the string overload of ArrayRead except for the FAST suffix added below.
		System.String axisValue = Axis;
		StringBuilder sb = new StringBuilder();
		sb.Append("ARRAY ");
		sb.Append(ToString(axisValue));
		sb.Append(" READ ");
		sb.Append(ToString(ControllerVariable));
		sb.Append(" ");
		sb.Append(ToString(StartIndex));
		sb.Append(" ");
		sb.Append(ToString(NumberOfElements));
		// The leading space keeps FAST apart from the count that comes before it.
		sb.Append(" FAST");
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Set the DAT input command based on expected trigger source. [ DataAcquisitionCommands::Input ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="SourceSignal">Source Signal.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Value Description</para>
	/// <para>axis Axis doing the triggering.</para>
	/// <para>src Source Signal: 0: Immediate/Software trigger 1: Planner Position Marker (every servo cycle) 2:Planner Position Feedback Marker (update rate set by user as marker position > 0361 deg). 3: Drive Feedback Position Marker (every servo cycle) 4: Drive Feedback Unwrapped Position Marker (every servo cycle)</para>
	/// </remarks>
	public void Input(bool executeInBgThread, int Axis, int SourceSignal) {
		// The text is "DATAACQ <axis> 1 INPUT <src>"; for axis X and source 0 it reads "DATAACQ X
		// 1 INPUT 0".
		System.String axisValue = Controller.Information.Axes[Axis].Name;
		StringBuilder sb = new StringBuilder();
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		sb.Append(" 1 INPUT ");
		// SourceSignal is sent as a raw integer and is not checked here; the remarks list 0 to 4
		// as valid codes.
		sb.Append(ToString(SourceSignal));
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Set the DAT input command based on expected trigger source. [ DataAcquisitionCommands::Input ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="SourceSignal">Source Signal.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Value Description</para>
	/// <para>axis Axis doing the triggering.</para>
	/// <para>src Source Signal: 0: Immediate/Software trigger 1: Planner Position Marker (every servo cycle) 2:Planner Position Feedback Marker (update rate set by user as marker position > 0361 deg). 3: Drive Feedback Position Marker (every servo cycle) 4: Drive Feedback Unwrapped Position Marker (every servo cycle)</para>
	/// </remarks>
	public void Input(bool executeInBgThread, string Axis, int SourceSignal) 
	{
		// The axis name is used as given.
		System.String axisValue = Axis;
		StringBuilder sb = new StringBuilder();
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		sb.Append(" 1 INPUT ");
		sb.Append(ToString(SourceSignal));
		// This dispatch follows the same synchronous and background rules as the other commands.
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}	
	}
	
	/// <summary>
	/// Trigger mode sets the source of the start of the DAT capture. [ DataAcquisitionCommands::Trigger ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="TriggerSignal">Trigger Signal.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Value Description</para>
	/// <para>axis Axis doing the triggering.</para>
	/// <para>src Trigger Signal: 0: Turn DAT off entirely; 1: Trigger immediately 2: Requires the output of the same axis to start capturing DAT data. The userapplication is required to write a 1 to the axis' DriveOutput. 3: Requires an input from the sampled axis to start capturing DAT data. The sampled axis' DriveInput must be written to.</para>
	/// </remarks>
	public void Trigger(bool executeInBgThread, int Axis, int TriggerSignal) {
		// The text is "DATAACQ <axis> 1 TRIGGER <signal>"; a signal of 0 sends the same request
		// that Off expresses with the keyword OFF.
		System.String axisValue = Controller.Information.Axes[Axis].Name;
		StringBuilder sb = new StringBuilder();
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		sb.Append(" 1 TRIGGER ");
		// TriggerSignal is passed through unchecked; the remarks list 0 to 3 as valid codes. Codes
		// 2 and 3 wait for a drive output or input that the caller must set separately.
		sb.Append(ToString(TriggerSignal));
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}
	
	/// <summary>
	/// Trigger mode sets the source of the start of the DAT capture. [ DataAcquisitionCommands::Trigger ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <param name="TriggerSignal">Trigger Signal.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Value Description</para>
	/// <para>axis Axis doing the triggering.</para>
	/// <para>src Trigger Signal: 0: Turn DAT off entirely; 1: Trigger immediately 2: Requires the output of the same axis to start capturing DAT data. The userapplication is required to write a 1 to the axis' DriveOutput. 3: Requires an input from the sampled axis to start capturing DAT data. The sampled axis' DriveInput must be written to.</para>
	/// </remarks>
	public void Trigger(bool executeInBgThread, string Axis, int TriggerSignal) 
	{
		// The axis name is used as given.
		System.String axisValue = Axis;
		StringBuilder sb = new StringBuilder();
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		sb.Append(" 1 TRIGGER ");
		sb.Append(ToString(TriggerSignal));
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
		
	}

	/// <summary>
	/// Trigger mode sets the source of the start of the DAT capture. This is the same as Trigger argument with a value of 0. [ DataAcquisitionCommands::Off ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Value Description</para>
	/// <para>axis Axis doing the triggering.</para>
	/// <para>src Trigger Signal: 0: Turn DAT off entirely; 1: Trigger immediately 2: Requires the output of the same axis to start capturing DAT data. The userapplication is required to write a 1 to the axis' DriveOutput. 3: Requires an input from the sampled axis to start capturing DAT data. The sampled axis' DriveInput must be written to.</para>
	/// </remarks>
	public void Off(bool executeInBgThread, int Axis) {
		// This sends "DATAACQ <axis> 1 OFF", using the keyword form rather than a trigger code of
		// 0.
		System.String axisValue = Controller.Information.Axes[Axis].Name;
		StringBuilder sb = new StringBuilder();
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		// OFF is the final token and takes no argument, so nothing is appended after it.
		sb.Append(" 1 OFF");
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
	}

	/// <summary>
	/// Trigger mode sets the source of the start of the DAT capture. This is the same as Trigger argument with a value of 0. [ DataAcquisitionCommands::Off ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="Axis">Axis to DAT.</param>
	/// <remarks>
	/// <para>DAT Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Value Description</para>
	/// <para>axis Axis doing the triggering.</para>
	/// <para>src Trigger Signal: 0: Turn DAT off entirely; 1: Trigger immediately 2: Requires the output of the same axis to start capturing DAT data. The userapplication is required to write a 1 to the axis' DriveOutput. 3: Requires an input from the sampled axis to start capturing DAT data. The sampled axis' DriveInput must be written to.</para>
	/// </remarks>
	public void Off(bool executeInBgThread, string Axis) 
	{
		// The axis name is used as given.
		System.String axisValue = Axis;
		StringBuilder sb = new StringBuilder();
		sb.Append("DATAACQ ");
		sb.Append(ToString(axisValue));
		sb.Append(" 1 OFF");
		// When Off runs in the background, acquisition may still be active after the method
		// returns.
		if (!executeInBgThread) {
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
		else {
			InternalUtilities.ExecuteAsynch(delegate {
				Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
			});
		}
		
	}
}

}
