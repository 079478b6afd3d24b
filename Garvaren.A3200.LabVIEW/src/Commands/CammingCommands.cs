using System;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Information;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.Status;
using System.Text;
namespace Garvaren.A3200.LabVIEW.Commands {
/// <summary>
/// Contains all LabVIEW Camming commands in the Camming category.
/// </summary>
public class CammingCommands : CommandCategory {

	internal CammingCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) {
	}

	/// <summary>
	/// Starts synchronization of the specified slave axis to the SLAVE axis name in the specified camming table number. [ CammingCommands::CamSync ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to synchronize with the table master axis.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SyncMode">Specifies what synchronization method to use: CMODE_POSITIVE (positive dir sync move), CMODE_NEGATIVE (negative dir sync move), CMODE_BEST (best distance sync move).</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>To nano and later controllers, CAMSYNC behaves as an overloaded Realtime action. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void CamSync(bool executeInBgThread, int SlaveAxis, int TableNumber, CammingSyncMode SyncMode) {
		// The integer overload turns the slave index into its configured axis name, so an index
		// outside the table fails before anything is sent.
		System.String axisValue = Controller.Information.Axes[SlaveAxis].Name;
		StringBuilder sb = new StringBuilder();
		// The text is "CAMSYNC <slave>, <table>, <mode>", with comma-separated arguments; for
		// slave Y, table 1 and a mode whose base value is 2 it reads "CAMSYNC Y, 1, 2".
		sb.Append("CAMSYNC ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		// EnumToBase sends the numeric value of SyncMode rather than its name, so the
		// CammingSyncMode values must match the controller's codes.
		sb.Append(ToString(EnumToBase(SyncMode)));
		// Synchronous calls block and pass errors to the caller; background calls do neither.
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
	/// Starts synchronization of the specified slave axis to the SLAVE axis name in the specified camming table number. [ CammingCommands::CamSync ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to synchronize with the table master axis.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SyncMode">Specifies what synchronization method to use: CMODE_POSITIVE (positive dir sync move), CMODE_NEGATIVE (negative dir sync move), CMODE_BEST (best distance sync move).</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>To nano and later controllers, CAMSYNC behaves as an overloaded Realtime action. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void CamSync(bool executeInBgThread, string SlaveAxis, int TableNumber, CammingSyncMode SyncMode) {
		// The slave name is placed in the text unchecked.
		System.String axisValue = SlaveAxis;
		StringBuilder sb = new StringBuilder();
		sb.Append("CAMSYNC ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(SyncMode)));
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
	/// Loads TABLE data from TABLE_NAME and assigns to the specified MASTER and SLAVE axis names using specified SPLINE versus LINEAR interpolation. [ CammingCommands::LoadCamTable ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="MasterAxis">Specifies the camming master axis. Data will be continuously acquired for the camming master axis from the associated CommandPositionInUnits (CommandPositionInCounts) variable specified.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to sychronize.</param>
	/// <param name="InterpolationType">Specifies the camming interpolation type: LINEAR_INTERPOLATION, SPLINE_INTERPOLATION, NOTRIGCIRCULAR_INTERPOLATION.</param>
	/// <param name="TrackingMode">Specifies the camming tracking mode: NORMAL_TRACKING: slave axis tracks the camming master axis as a cam table. PERFECT_TRACKING: slave axis tracking is equal to master axis tracking.</param>
	/// <param name="FileName">Specifies the file name of the camming table.</param>
	/// <param name="Wrap">Specifies the end of table camming action: Wrap cam data back to start or reduce range of data for remaining subsequent camming moves.</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Camming table data file format is a plain text file listing 1 data point per line. Note that the data points are spaced uniformly from start to end of available data. Following is a simple example of a table. Note that column 1 is mapped to the master axis, while column 2 is mapped to the slave axis.</para>
	/// <para>0,0</para>
	/// <para>1,10</para> 
	/// <para>2,15</para> 
	/// <para>3.2, 8</para>
	/// <para>4, 12</para>   
	/// <para>Camming tables must have LOADCAMTABLE issued for both the master axis and the slave axis.</para>
	/// <para>To nano and later controllers, LOADCAMTABLE behaves as an overloaded Realtime action. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void LoadCamTable(bool executeInBgThread, int MasterAxis, int TableNumber, int SlaveAxis
		, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode
		, string FileName, bool Wrap) {
		// Both axis indices are resolved before the text is built, so a bad index for either axis
		// throws and nothing is sent.
		System.String axisValue = Controller.Information.Axes[MasterAxis].Name;
		System.String axisValue1 = Controller.Information.Axes[SlaveAxis].Name;
		StringBuilder sb = new StringBuilder();
		// The argument order is master, table, slave, interpolation, tracking, file, wrap.
		// Swapping the two axis lines would swap the master and slave roles on the controller.
		sb.Append("LOADCAMTABLE ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		sb.Append(ToString(axisValue1));
		sb.Append(", ");
		// Interpolation and tracking are sent as their numeric enum values, not their names.
		sb.Append(ToString(EnumToBase(InterpolationType)));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(TrackingMode)));
		sb.Append(", ");
		// The file name is wrapped in double quotes so that paths with spaces or commas stay one
		// argument. A name that itself contains a double quote would end the argument early,
		// because nothing is escaped here.
		sb.Append("\""); 
		sb.Append(ToString(FileName));
		sb.Append("\"");
		// The wrap token follows the closing quote after a space, with no comma; the LOADCAMVAR
		// commands likewise put only a space before it.
		sb.Append(" ");
		// LoadCamWrap turns the bool into the token the controller expects; its output is not
		// shown here and is added to the text as returned.
		sb.Append(ToString(LoadCamWrap(Wrap)));
		// The remarks say the table must be loaded for both master and slave. This sends a single
		// command, so any second call is left to the caller.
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
	/// Loads TABLE data from TABLE_NAME and assigns to the specified MASTER and SLAVE axis names using specified SPLINE versus LINEAR interpolation. [ CammingCommands::LoadCamTable ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="MasterAxis">Specifies the camming master axis. Data will be continuously acquired for the camming master axis from the associated CommandPositionInUnits (CommandPositionInCounts) variable specified.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to sychronize.</param>
	/// <param name="InterpolationType">Specifies the camming interpolation type: LINEAR_INTERPOLATION, SPLINE_INTERPOLATION, NOTRIGCIRCULAR_INTERPOLATION.</param>
	/// <param name="TrackingMode">Specifies the camming tracking mode: NORMAL_TRACKING: slave axis tracks the camming master axis as a cam table. PERFECT_TRACKING: slave axis tracking is equal to master axis tracking.</param>
	/// <param name="FileName">Specifies the file name of the camming table.</param>
	/// <param name="Wrap">Specifies the end of table camming action: Wrap cam data back to start or reduce range of data for remaining subsequent camming moves.</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Camming table data file format is a plain text file listing 1 data point per line. Note that the data points are spaced uniformly from start to end of available data. Following is a simple example of a table. Note that column 1 is mapped to the master axis, while column 2 is mapped to the slave axis.</para>
	/// <para>0,0</para>
	/// <para>1,10</para> 
	/// <para>2,15</para> 
	/// <para>3.2, 8</para>
	/// <para>4, 12</para>   
	/// <para>Camming tables must have LOADCAMTABLE issued for both the master axis and the slave axis.</para>
	/// <para>To nano and later controllers, LOADCAMTABLE behaves as an overloaded Realtime action. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void LoadCamTable(bool executeInBgThread, string MasterAxis, int TableNumber, string SlaveAxis
		, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode
		, string FileName, bool Wrap) {
		// The string overload uses both names as given and does not check that they differ.
		System.String axisValue = MasterAxis;
		System.String axisValue1 = SlaveAxis;
		StringBuilder sb = new StringBuilder();
		sb.Append("LOADCAMTABLE ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		sb.Append(ToString(axisValue1));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(InterpolationType)));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(TrackingMode)));
		sb.Append(", ");
		// The quoting rule is the same as in the integer overload: quotes inside the name are not
		// escaped.
		sb.Append("\""); 
		sb.Append(ToString(FileName));
		sb.Append("\"");
		sb.Append(" ");
		sb.Append(ToString(LoadCamWrap(Wrap)));
		// The same dispatch rules apply; a background load gives the caller no sign of whether the
		// file was found.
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
	/// Loads camming variables from USER_DATA_VAR_PTR associated with the specified MASTER and SLAVE axes for the specified MASTER positions. [ CammingCommands::LoadCamVariablesUnits ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="MasterAxis">Specifies the camming master axis. Data will be continuously acquired for the camming master axis from the associated CommandPositionInUnits (CommandPositionInCounts) variable specified.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to sychronize.</param>
	/// <param name="InterpolationType">Specifies the camming interpolation type: LINEAR_INTERPOLATION, SPLINE_INTERPOLATION, NOTRIGCIRCULAR_INTERPOLATION.</param>
	/// <param name="TrackingMode">Specifies the camming tracking mode: NORMAL_TRACKING: slave axis tracks the camming master axis as a cam table. PERFECT_TRACKING: slave axis tracking is equal to master axis tracking.</param>
	/// <param name="MasterStart">Specifies the user units start of range value.</param>
	/// <param name="MasterDelta">Specifies the user units delta of range value.</param>
	/// <param name="VariableStart">
	/// <para>Float controller variable to start camming operation.</para>
	/// <para>Example: VariableStart refers to the starting zero based $global[] position.</para>
	/// </param>
	/// <param name="VariableNumber">Specifies the number of variables to read.</param>
	/// <param name="Wrap">Specifies the end of table camming action: Wrap cam data back to start or reduce range of data for remaining subsequent camming moves.</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Camming tables using camming variables must have LOADCAMVAR issued for both the master axis and the slave axis.</para>
	/// <para>To nano and later controllers, LOADCAMVAR behaves as an overloaded Realtime command. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void LoadCamVariablesUnits(bool executeInBgThread, int MasterAxis, int TableNumber, int SlaveAxis
		, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode
		, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap){
		// Both axis names are resolved up front, the same as in LoadCamTable.
		System.String axisValue = Controller.Information.Axes[MasterAxis].Name;
		System.String axisValue1 = Controller.Information.Axes[SlaveAxis].Name;
		StringBuilder sb = new StringBuilder();
		// The text is "LOADCAMVAR <master>, <table>, <slave>, <interp>, <track> RANGE <start>,
		// <delta>, $global[<var>], <n> UNITS <wrap>". Only RANGE separates the tracking mode from
		// the range, with no comma.
		sb.Append("LOADCAMVAR ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		sb.Append(ToString(axisValue1));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(InterpolationType)));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(TrackingMode)));
		sb.Append(" RANGE ");

		// The doubles go through the class's ToString, so the decimal separator depends on how
		// that helper formats them. The controller needs '.' between the whole and fractional
		// parts.
		sb.Append(ToString(MasterStart));
		sb.Append(", ");
		sb.Append(ToString(MasterDelta));
		// Table values are always read from $global, starting at VariableStart; VariableStart 10
		// with VariableNumber 5 gives "$global[10], 5", which covers $global[10] to $global[14].
		sb.Append(", $global[");
		sb.Append(ToString(VariableStart));
		sb.Append("], ");
		sb.Append(ToString(VariableNumber));
		// UNITS marks MasterStart and MasterDelta as user units; LoadCamVariablesCounts differs
		// only in sending COUNTS here.
		sb.Append(" UNITS");
		sb.Append(" ");
		sb.Append(ToString(LoadCamWrap(Wrap)));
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
	/// Loads camming variables from USER_DATA_VAR_PTR associated with the specified MASTER and SLAVE axes for the specified MASTER positions. [ CammingCommands::LoadCamVariablesUnits ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="MasterAxis">Specifies the camming master axis. Data will be continuously acquired for the camming master axis from the associated CommandPositionInUnits (CommandPositionInCounts) variable specified.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to sychronize.</param>
	/// <param name="InterpolationType">Specifies the camming interpolation type: LINEAR_INTERPOLATION, SPLINE_INTERPOLATION, NOTRIGCIRCULAR_INTERPOLATION.</param>
	/// <param name="TrackingMode">Specifies the camming tracking mode: NORMAL_TRACKING: slave axis tracks the camming master axis as a cam table. PERFECT_TRACKING: slave axis tracking is equal to master axis tracking.</param>
	/// <param name="MasterStart">Specifies the user units start of range value.</param>
	/// <param name="MasterDelta">Specifies the user units delta of range value.</param>
	/// <param name="VariableStart">
	/// <para>Float controller variable to start camming operation.</para>
	/// <para>Example: VariableStart refers to the starting zero based $global[] position.</para>
	/// </param>
	/// <param name="VariableNumber">Specifies the number of variables to read.</param>
	/// <param name="Wrap">Specifies the end of table camming action: Wrap cam data back to start or reduce range of data for remaining subsequent camming moves.</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Camming tables using camming variables must have LOADCAMVAR issued for both the master axis and the slave axis.</para>
	/// <para>To nano and later controllers, LOADCAMVAR behaves as an overloaded Realtime command. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void LoadCamVariablesUnits(bool executeInBgThread, string MasterAxis, int TableNumber, string SlaveAxis
		, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode
		, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap){
		// The names are used as given.
		System.String axisValue = MasterAxis;
		System.String axisValue1 = SlaveAxis;
		StringBuilder sb = new StringBuilder();
		sb.Append("LOADCAMVAR ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		sb.Append(ToString(axisValue1));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(InterpolationType)));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(TrackingMode)));
		sb.Append(" RANGE ");

		sb.Append(ToString(MasterStart));
		sb.Append(", ");
		sb.Append(ToString(MasterDelta));
		// The global variable array is fixed here; no other variable family can be chosen.
		sb.Append(", $global[");
		sb.Append(ToString(VariableStart));
		sb.Append("], ");
		sb.Append(ToString(VariableNumber));
		// The UNITS keyword is what sets these overloads apart from the COUNTS ones.
		sb.Append(" UNITS");
		sb.Append(" ");
		sb.Append(ToString(LoadCamWrap(Wrap)));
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
	/// Loads camming variables from USER_DATA_VAR_PTR associated with the specified MASTER and SLAVE axes for the specified MASTER positions. [ CammingCommands::LoadCamVariablesCounts ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="MasterAxis">Specifies the camming master axis. Data will be continuously acquired for the camming master axis from the associated CommandPositionInUnits (CommandPositionInCounts) variable specified.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to sychronize.</param>
	/// <param name="InterpolationType">Specifies the camming interpolation type: LINEAR_INTERPOLATION, SPLINE_INTERPOLATION, NOTRIGCIRCULAR_INTERPOLATION.</param>
	/// <param name="TrackingMode">Specifies the camming tracking mode: NORMAL_TRACKING: slave axis tracks the camming master axis as a cam table. PERFECT_TRACKING: slave axis tracking is equal to master axis tracking.</param>
	/// <param name="MasterStart">Specifies the user units start of range value.</param>
	/// <param name="MasterDelta">Specifies the user units delta of range value.</param>
	/// <param name="VariableStart">
	/// <para>Float controller variable to start camming operation.</para>
	/// <para>Example: VariableStart refers to the starting zero based $global[] position.</para>
	/// </param>
	/// <param name="VariableNumber">Specifies the number of variables to read.</param>
	/// <param name="Wrap">Specifies the end of table camming action: Wrap cam data back to start or reduce range of data for remaining subsequent camming moves.</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Camming tables using camming variables must have LOADCAMVAR issued for both the master axis and the slave axis.</para>
	/// <para>To nano and later controllers, LOADCAMVAR behaves as an overloaded Realtime command. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void LoadCamVariablesCounts(bool executeInBgThread, int MasterAxis, int TableNumber, int SlaveAxis
		, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode
		, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap){
		// This is the same as LoadCamVariablesUnits except for the COUNTS keyword below.
		System.String axisValue = Controller.Information.Axes[MasterAxis].Name;
		System.String axisValue1 = Controller.Information.Axes[SlaveAxis].Name;
		StringBuilder sb = new StringBuilder();
		sb.Append("LOADCAMVAR ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		sb.Append(ToString(axisValue1));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(InterpolationType)));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(TrackingMode)));
		sb.Append(" RANGE ");

		sb.Append(ToString(MasterStart));
		sb.Append(", ");
		sb.Append(ToString(MasterDelta));
		sb.Append(", $global[");
		sb.Append(ToString(VariableStart));
		sb.Append("], ");
		sb.Append(ToString(VariableNumber));
		// COUNTS makes the controller read MasterStart and MasterDelta as encoder counts. The
		// values are still sent as doubles.
		sb.Append(" COUNTS");
		sb.Append(" ");
		sb.Append(ToString(LoadCamWrap(Wrap)));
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
	/// Loads camming variables from USER_DATA_VAR_PTR associated with the specified MASTER and SLAVE axes for the specified MASTER positions. [ CammingCommands::LoadCamVariablesCounts ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="MasterAxis">Specifies the camming master axis. Data will be continuously acquired for the camming master axis from the associated CommandPositionInUnits (CommandPositionInCounts) variable specified.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <param name="SlaveAxis">Specifies the slave axis to sychronize.</param>
	/// <param name="InterpolationType">Specifies the camming interpolation type: LINEAR_INTERPOLATION, SPLINE_INTERPOLATION, NOTRIGCIRCULAR_INTERPOLATION.</param>
	/// <param name="TrackingMode">Specifies the camming tracking mode: NORMAL_TRACKING: slave axis tracks the camming master axis as a cam table. PERFECT_TRACKING: slave axis tracking is equal to master axis tracking.</param>
	/// <param name="MasterStart">Specifies the user units start of range value.</param>
	/// <param name="MasterDelta">Specifies the user units delta of range value.</param>
	/// <param name="VariableStart">
	/// <para>Float controller variable to start camming operation.</para>
	/// <para>Example: VariableStart refers to the starting zero based $global[] position.</para>
	/// </param>
	/// <param name="VariableNumber">Specifies the number of variables to read.</param>
	/// <param name="Wrap">Specifies the end of table camming action: Wrap cam data back to start or reduce range of data for remaining subsequent camming moves.</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>Camming tables using camming variables must have LOADCAMVAR issued for both the master axis and the slave axis.</para>
	/// <para>To nano and later controllers, LOADCAMVAR behaves as an overloaded Realtime command. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void LoadCamVariablesCounts(bool executeInBgThread, string MasterAxis, int TableNumber, string SlaveAxis
		, CammingInterpolationType InterpolationType, CammingTrackingMode TrackingMode
		, double MasterStart, double MasterDelta, int VariableStart, int VariableNumber, bool Wrap){
		// The names are used as given.
		System.String axisValue = MasterAxis;
		System.String axisValue1 = SlaveAxis;
		StringBuilder sb = new StringBuilder();
		sb.Append("LOADCAMVAR ");
		sb.Append(ToString(axisValue));
		sb.Append(", ");
		sb.Append(ToString(TableNumber));
		sb.Append(", ");
		sb.Append(ToString(axisValue1));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(InterpolationType)));
		sb.Append(", ");
		sb.Append(ToString(EnumToBase(TrackingMode)));
		sb.Append(" RANGE ");

		sb.Append(ToString(MasterStart));
		sb.Append(", ");
		sb.Append(ToString(MasterDelta));
		sb.Append(", $global[");
		sb.Append(ToString(VariableStart));
		sb.Append("], ");
		sb.Append(ToString(VariableNumber));
		// COUNTS is the only difference from the matching Units overload.
		sb.Append(" COUNTS");
		sb.Append(" ");
		sb.Append(ToString(LoadCamWrap(Wrap)));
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
	/// Frees the camming table associated with specified TABLE. This command stops the camming joined axes that were previously synchronized with the specified camming table. [ CammingCommands::FreeCamTable ]
	/// </summary>
	/// <param name="executeInBgThread">True to execute command in a background thread.</param>
	/// <param name="TableNumber">Specifies the camming table number to use.</param>
	/// <remarks>
	/// <para>Camming Documentation from the A3200 help file and the BitFX User Manual</para>
	/// <para>To nano and later controllers, FREECAMTABLE behaves as an overloaded Realtime action. Use the REALTIME toggle to specify the calls to process as Realtime or Move.</para>
	/// </remarks>
	public void FreeCamTable(bool executeInBgThread, int TableNumber) {
		// The enumerator is read but does not go into the command, so the command depends only on
		// the table number.
		AxisSelectionEnumerator axes = AxisEnumerator;
		StringBuilder sb = new StringBuilder();
		// The text is "FREECAMTABLE <table>"; for table 1 it reads "FREECAMTABLE 1". Per the
		// summary it also stops the axes that were synced to that table.
		sb.Append("FREECAMTABLE ");
		sb.Append(ToString(TableNumber));
		// A free sent in the background may run after a later command the caller issues, so any
		// reload that depends on it should use the synchronous path.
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
