using System;
using System.Collections.Generic;

using Garvaren.A3200;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.Status;
using Garvaren.A3200.Tasks;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Information;
using Garvaren.A3200.Exceptions;


namespace Garvaren.A3200.LabVIEW
{	/// <summary>
	/// <para>Represents an Garvaren A3200 controller and provides access to all features.
	/// </para>
	/// </summary>
	public class ControllerProperties
	{
		#region fields
		/// <summary>
		/// Base package controller information.
		/// </summary>
		private Controller controller;

		/// <summary>
		/// List of the axes in this controller.
		/// </summary>
		private List<AxisInfo> axes;
		#endregion

		#region constructors
		/// <summary>
		/// Creates a new controller object. 
		/// </summary>
		public ControllerProperties(Controller controller)
		{	this.controller = controller;
			// The axis list is copied once here, so AxisNames, GetAxisIndex and GetAxisName
			// reflect the axes present at construction and do not follow later changes.
			init();
		}
		#endregion

		#region controller properties

		/// <summary>
		/// Retrieves the base package controller information.
		/// </summary>
		/// <returns>Controller information.</returns>
		public Garvaren.A3200.Controller Controller
		{	get
			{	return controller;
			}
		}
		/// <summary>
		/// Retrieves a specified task.
		/// </summary>
		/// <returns>An instance of the Task class.</returns>
		public Garvaren.A3200.Tasks.Task GetTask(TaskId taskId)
		{	return controller.Tasks[taskId];
		}
		#endregion

		#region controller commands

		/// <summary>
		/// Sends a specified parameter file to the connected controller.
		/// </summary>
		public void SendParameterFile(string filepath)
		{	Garvaren.A3200.Controller.Configuration.ParameterFile = filepath;
		}
		/// <summary>
		/// Resets the controller.
		/// </summary>
		public void Reset()
		{	controller.Reset();
		}
		/// <summary>
		/// Saves parameter file.
		/// </summary>
	    /// <param name="filepath">Filepath.</param>
		public void SaveParameterFile(string filepath)
		{	controller.Parameters.SaveToFile(filepath);
		}
		#endregion

		#region global variables
		/// <summary>
		/// Gets the value of a global double variable.
		/// </summary>
		/// <param name="varNumber">Variable number.</param>
		/// <returns>Value.</returns>
		public double GetGlobalDoubleVariable(int varNumber)
		{	return this.Controller.Variables.Global.Doubles[varNumber].Value;
		}
		/// <summary>
		/// Gets the values of multiple global double variables.
		/// </summary>
		/// <param name="varNumber">First variable number.</param>
		/// <param name="varCount">Count of variables to retrieve.</param>
		/// <returns>Values.</returns>
		public double[] GetGlobalDoubleVariables(int varNumber, int varCount)
		{	return controller.Variables.Global.Doubles.GetMultiple(varNumber, varCount);
		}
		/// <summary>
		/// Assigns a value to a global double variable.
		/// </summary>
		/// <param name="varNumber">Variable number.</param>
		/// <param name="value">Value.</param>
		public void SetGlobalDoubleVariable(int varNumber, double value)
		{	this.Controller.Variables.Global.Doubles[varNumber].Value = value;
		}
		/// <summary>
		/// Assigns values to multiple global double variables.
		/// </summary>
		/// <param name="varNumber">First variable number.</param>
		/// <param name="values">Values to assign.</param>
		public void SetGlobalDoubleVariables(int varNumber, double[] values)
		{	this.Controller.Variables.Global.Doubles.SetMultiple(varNumber, values);
		}
		/// <summary>
		/// Gets the value of a global string variable.
		/// </summary>
		/// <param name="varNumber">Variable number.</param>
		/// <returns>Value.</returns>
		public string GetGlobalStringVariable(int varNumber)
		{	return this.Controller.Variables.Global.Strings[varNumber].Value;
		}
		/// <summary>
		/// Gets the values of multiple global string variables.
		/// </summary>
		/// <param name="varNumber">First variable number.</param>
		/// <param name="varCount">Count of variables to retrieve.</param>
		/// <returns>Values.</returns>
		public string[] GetGlobalStringVariables(int varNumber, int varCount)
		{	return controller.Variables.Global.Strings.GetMultiple(varNumber, varCount);
		}
		/// <summary>
		/// Assigns a value to a global string variable.
		/// </summary>
		/// <param name="varNumber">Variable number.</param>
		/// <param name="value">Value.</param>
		public void SetGlobalStringVariable(int varNumber, string value)
		{	this.Controller.Variables.Global.Strings[varNumber].Value = value;
		}
		/// <summary>
		/// Assigns values to multiple global string variables.
		/// </summary>
		/// <param name="varNumber">First variable number.</param>
		/// <param name="values">Values to assign.</param>
		public void SetGlobalStringVariables(int varNumber, string[] values)
		{	this.Controller.Variables.Global.Strings.SetMultiple(varNumber, values);
		}
		#endregion

		#region task variables
		/// <summary>
		/// Gets the value of a double task variable.
		/// </summary>
		/// <param name="taskId">Id of the task.</param>
		/// <param name="varNumber">Variable number.</param>
		/// <returns>Value.</returns>
		public double GetDoubleTaskVariable(int taskId, int varNumber)
		{	return controller.Variables.Tasks[taskId].Doubles[varNumber].Value;
		}
	    /// <summary>
		/// Gets the values of multiple double task variables.
		/// </summary>
		/// <param name="taskIds">Id of the task.</param>
		/// <param name="varNumber">Variable number.</param>
		/// <param name="varCount">Count of variables to retrieve.</param>
		/// <returns>Values.</returns>		
		public double[] GetDoubleTaskVariables(int taskIds, int varNumber, int varCount)
		{	return controller.Variables.Tasks[taskIds].Doubles.GetMultiple(varNumber, varCount);
		}
		/// <summary>
		/// Assigns a value to a double task variable.
		/// </summary>
		/// <param name="taskId">Id of the task.</param>
		/// <param name="varNumber">Variable number.</param>
		/// <param name="value">Value to assign.</param>		
		public void SetDoubleTaskVariable(int taskId, int varNumber, double value)
		{	controller.Variables.Tasks[taskId].Doubles[varNumber].Value = value;
		}
		/// <summary>
		/// Assigns values to multiple double task variables.
		/// </summary>
		/// <param name="taskIds">Id of the task.</param>
		/// <param name="varNumber">First variable number.</param>
		/// <param name="values">Values to assign.</param>		
		public void SetDoubleTaskVariables(int taskIds, int varNumber, double[] values)
		{	controller.Variables.Tasks[taskIds].Doubles.SetMultiple(varNumber, values);
		}
		#endregion

		#region nonindexed parameters

		/// <summary>
		/// Gets the primitive type of a nonindexed parameter.
		/// </summary>
		public PrimitiveType GetParameterType(string name)
		{	return getNonIndexedParameter(name).ValueType;
		}
		/// <summary>
		/// Gets the string value of a nonindexed parameter.
		/// </summary>
		public string GetParameterString(string name)
		{	Parameter p = getNonIndexedParameter(name);
			// A type mismatch never throws here; a parameter of another type reads as an empty
			// string, which callers cannot tell apart from a real empty value.
			if (p.ValueType == PrimitiveType.String)
			    return (string)p.Value;
		    else
		    	return string.Empty;
		}
		/// <summary>
		/// Sets the string value of a nonindexed parameter.
		/// </summary>
		public void SetParameterString(string name, string value)
		{	Parameter p = getNonIndexedParameter(name);
			// A value for a parameter of another type is dropped without any error, so callers
			// must check GetParameterType first if they need to know the write took effect.
			if (p.ValueType == PrimitiveType.String)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the integer value of a nonindexed parameter.
		/// </summary>
		public int GetParameterInteger(string name)
		{	Parameter p = getNonIndexedParameter(name);
			// A parameter of another type reads as 0, so a returned 0 does not prove the parameter
			// holds zero.
			if (p.ValueType == PrimitiveType.Integer)
			    return (int)p.Value;
		    else
		    	return 0;
		}
		/// <summary>
		/// Sets the integer value of a nonindexed parameter.
		/// </summary>
		public void SetParameterInteger(string name, int value)
		{	Parameter p = getNonIndexedParameter(name);
			// Writes to a parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Integer)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the long integer value of a nonindexed parameter.
		/// </summary>
		public long GetParameterLong(string name)
		{	Parameter p = getNonIndexedParameter(name);
			// A parameter of another type reads as 0; the cast only runs once the type matches, so
			// it cannot fail on a mismatched boxed value.
			if (p.ValueType == PrimitiveType.Long)
			    return (long)p.Value;
		    else
		    	return 0;
		}
		/// <summary>
		/// Sets the long integer value of a nonindexed parameter.
		/// </summary>
		public void SetParameterLong(string name, long value)
		{	Parameter p = getNonIndexedParameter(name);
			// Writes to a parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Long)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the float value of a nonindexed parameter.
		/// </summary>
		public float GetParameterFloat(string name)
		{	Parameter p = getNonIndexedParameter(name);
			// A parameter of another type reads as 0, which is indistinguishable from a stored
			// zero.
			if (p.ValueType == PrimitiveType.Single)
			    return (float)p.Value;
		    else
		    	return 0.0f;
		}
		/// <summary>
		/// Sets the float value of a nonindexed parameter.
		/// </summary>
		public void SetParameterFloat(string name, float value)
		{	Parameter p = getNonIndexedParameter(name);
			// Writes to a parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Single)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the double value of a nonindexed parameter.
		/// </summary>
		public double GetParameterDouble(string name)
		{	Parameter p = getNonIndexedParameter(name);
			// A parameter of another type reads as 0; the float literal widens to 0.0 as a double.
			if (p.ValueType == PrimitiveType.Double)
			    return (double)p.Value;
		    else
		    	return 0.0f;
		}
		/// <summary>
		/// Sets the double value of a nonindexed parameter.
		/// </summary>
		public void SetParameterDouble(string name, double value)
		{	Parameter p = getNonIndexedParameter(name);
			// Writes to a parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Double)
			    p.Value = value;
		}
		#endregion

		#region indexed task parameters

		/// <summary>
		/// Gets the primitive type of a nonindexed task parameter.
		/// </summary>
		public PrimitiveType GetParameterType(int taskNumber, string name)
		{	return controller.Parameters.Tasks[taskNumber].All[name].ValueType;
		}
		/// <summary>
		/// Gets the string value of a nonindexed task parameter
		/// </summary>
		public string GetParameterString(int taskNumber, string name)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// Same rule as the system parameters: a type mismatch reads as an empty string rather
			// than throwing.
			if (p.ValueType == PrimitiveType.String)
			    return (string)p.Value;
		    else
		    	return string.Empty;
		}
		/// <summary>
		/// Sets the string value of a nonindexed task parameter.
		/// </summary>
		public void SetParameterString(int taskNumber, string name, string value)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// A value for a task parameter of another type is dropped without any error.
			if (p.ValueType == PrimitiveType.String)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the integer value of a nonindexed task parameter.
		/// </summary>
		public int GetParameterInteger(int taskNumber, string name)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// A task parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Integer)
			    return (int)p.Value;
		    else
		    	return 0;
		}
		/// <summary>
		/// Sets the integer value of a nonindexed task parameter.
		/// </summary>
		public void SetParameterInteger(int taskNumber, string name, int value)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// Writes to a task parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Integer)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the long integer value of a nonindexed task parameter.
		/// </summary>
		public long GetParameterLong(int taskNumber, string name)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// A task parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Long)
			    return (long)p.Value;
		    else
		    	return 0;
		}
		/// <summary>
		/// Sets the long integer value of a nonindexed task parameter.
		/// </summary>
		public void SetParameterLong(int taskNumber, string name, long value)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// Writes to a task parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Long)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the float value of a nonindexed task parameter.
		/// </summary>
		public float GetParameterFloat(int taskNumber, string name)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// A task parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Single)
			    return (float)p.Value;
		    else
		    	return 0.0f;
		}
		/// <summary>
		/// Sets the float value of a nonindexed task parameter.
		/// </summary>
		public void SetParameterFloat(int taskNumber, string name, float value)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// Writes to a task parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Single)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the double value of a nonindexed task parameter.
		/// </summary>
		public double GetParameterDouble(int taskNumber, string name)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// A task parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Double)
			    return (double)p.Value;
		    else
		    	return 0.0f;
		}
		/// <summary>
		/// Sets the double value of a nonindexed task parameter.
		/// </summary>
		public void SetParameterDouble(int taskNumber, string name, double value)
		{	Parameter p = controller.Parameters.Tasks[taskNumber].All[name];
			// Writes to a task parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Double)
			    p.Value = value;
		}
		#endregion
		/// <summary>
		/// Reads several status items in one native call; entry i of each input array describes
		/// item i of the result.
		/// </summary>
		public double[] GetStatus(short[] axisOrTaskNumber, short[] itemCode, int[] extraArgument)
		{
			// Only entries present in all three arrays are requested, so a longer array has its tail
			// ignored; for example, 3 axis numbers and 5 item codes yield 3 results.
			int count = Math.Min(Math.Min(axisOrTaskNumber.Length, itemCode.Length), extraArgument.Length);
			// The native call fills this array in place, so its length must equal the count passed
			// alongside it.
			double[] retItems = new double[count];

			// A nonzero native error code is turned into an exception here, so a returned array
			// always comes from a successful call.
			ExceptionResolver.ResolveThrow(Wrapper.AerStatusGetItems(controller.Handle.Value, count, axisOrTaskNumber,
				itemCode, extraArgument, retItems));
			
			return retItems;
		}
        /// <summary>
        /// Unpacks three status words into their raw mask, one flag per named bit and display text,
        /// so each group of outputs lines up with the names in its BitValues table.
        /// </summary>
        public void ConvertStatusEnums(AxisStatus axisStatus, out int axisStatusMaskValue, out bool[] axisStatusBits, out string axisStatusString, DriveStatus driveStatus, out int driveStatusMaskValue, out bool[] driveStatusBits, out string driveStatusString, AxisFault axisFault, out int axisFaultMaskValue, out bool[] axisFaultBits, out string axisFaultString)
		{
			axisStatusMaskValue = axisStatus.MaskValue;
			// Flag order follows StatusConverter's sorted names, not bit position.
			axisStatusBits = StatusConverter(axisStatusMaskValue, AxisStatus.BitValues);
			axisStatusString = axisStatus.ToString();

			driveStatusMaskValue = driveStatus.MaskValue;
			driveStatusBits = StatusConverter(driveStatusMaskValue, DriveStatus.BitValues);
			driveStatusString = driveStatus.ToString();

			axisFaultMaskValue = axisFault.MaskValue;
			axisFaultBits = StatusConverter(axisFaultMaskValue, AxisFault.BitValues);
			axisFaultString = axisFault.ToString();
		}

		/// <summary>
		/// Returns one flag per name in bitNamesValues, ordered by sorted name, so the caller's
		/// name list must be sorted the same way to match flags to names.
		/// </summary>
		private static bool[] StatusConverter(int maskValue, IDictionary<string, int> bitNamesValues)
		{
			List<bool> boolBits = new List<bool>();
			// Adds a "None" entry to the passed dictionary itself, so it also appears in later
			// reads of that table and a second call throws because the key already exists.
			bitNamesValues.Add("None", 0);
			List<string> names = new List<string>(bitNamesValues.Keys);
			// Sorting fixes the flag order independently of the dictionary's enumeration order.
			names.Sort();
			foreach( string name in names )
			{
				int bitValue = bitNamesValues[name];
				// A zero-valued name is true only when no bit is set; any other name is true only
				// when all of its bits are set, so mask 0x6 sets a 0x2 entry and a 0x4 entry but
				// not 0x1.
				boolBits.Add((bitValue == 0) ? (maskValue == bitValue) : ((maskValue & bitValue) == bitValue));
			}
			return boolBits.ToArray();
		}

		#region SystemDiagPacket Process Method

		/// <summary>
		/// Splits the per-axis diagnostic packets into parallel arrays so that index i in every
		/// output refers to the same axis.
		/// </summary>
		public void ExtractAxisDiagPacketElements(ControllerDiagPacket diagPacket, out int axisCount, out double[] analogInput0, out double[] analogInput1, out AxisFault[] axisFault, out string[] axisName, out AxisStatus[] axisStatus, out float[] currentCommand, out float[] currentError, out float[] currentFeedback, out int[] digitalInputs, out int[] digitalOutputs, out DriveStatus[] driveStatus, out double[] positionFeedbackAuxiliary, out double[] positionCommand, out double[] positionError, out double[] positionFeedback, out double[] programPositionCommand, out double[] programPositionError, out double[] programPositionFeedback, out double[] velocityCommand, out double[] velocityError, out double[] velocityFeedback)
		{
			// Every output array is sized from this count, so an empty packet gives zero-length
			// arrays rather than nulls.
			axisCount = diagPacket.Count;
			analogInput0 = new double[axisCount];
			analogInput1 = new double[axisCount];
			axisFault = new AxisFault[axisCount];
			axisName = new string[axisCount];
			axisStatus = new AxisStatus[axisCount];
			currentCommand = new float[axisCount];
			currentError = new float[axisCount];
			currentFeedback = new float[axisCount];
			digitalInputs = new int[axisCount];
			digitalOutputs = new int[axisCount];
			driveStatus = new DriveStatus[axisCount];
			positionFeedbackAuxiliary = new double[axisCount];
			positionCommand = new double[axisCount];
			positionError = new double[axisCount];
			positionFeedback = new double[axisCount];
			programPositionCommand = new double[axisCount];
			programPositionError = new double[axisCount];
			programPositionFeedback = new double[axisCount];
			velocityCommand = new double[axisCount];
			velocityError = new double[axisCount];
			velocityFeedback = new double[axisCount];
			
			for (int i = 0; i < axisCount; i++)
			{
				AxisDiagPacket e = diagPacket[i];
				analogInput0[i] = e.AnalogInput0;
				analogInput1[i] = e.AnalogInput1;
				axisFault[i] = e.AxisFault;
				axisName[i] = e.AxisName;
				axisStatus[i] = e.AxisStatus;
				currentCommand[i] = e.CurrentCommand;
				currentError[i] = e.CurrentError;
				currentFeedback[i] = e.CurrentFeedback;
				digitalInputs[i] = e.DigitalInputs;
				digitalOutputs[i] = e.DigitalOutputs;
				driveStatus[i] = e.DriveStatus;
				positionFeedbackAuxiliary[i] = e.PositionFeedbackAuxiliary;
				positionCommand[i] = e.PositionCommand;
				positionError[i] = e.PositionError;
				positionFeedback[i] = e.PositionFeedback;
				programPositionCommand[i] = e.ProgramPositionCommand;
				programPositionError[i] = e.ProgramPositionError;
				programPositionFeedback[i] = e.ProgramPositionFeedback;
				velocityCommand[i] = e.VelocityCommand;
				velocityError[i] = e.VelocityError;
				velocityFeedback[i] = e.VelocityFeedback;
			}
		}

		#endregion // SystemDiagPacket Process Method
		#region TaskDiagPacket Process Methods

		/// <summary>
		/// Unpacks the task mode, three task status words and the queue status the same way
		/// ConvertStatusEnums does for axes; taskState is returned as its raw integer only.
		/// </summary>
		public void ExtractTaskStatusElements(TaskStatus taskStatus, out int taskStatus0MaskValue, out bool[] taskStatus0Bits, out string taskStatus0String, out int taskStatus1MaskValue, out bool[] taskStatus1Bits, out string taskStatus1String, out int taskStatus2MaskValue, out bool[] taskStatus2Bits, out string taskStatus2String, out int taskModeMaskValue, out bool[] taskModeBits, out string taskModeString, out int queueStatusMaskValue, out bool[] queueStatusBits, out string queueStatusString, out int taskState)
		{
			TaskMode taskMode = taskStatus.Mode;
			taskState = (int)taskStatus.State;
			TaskStatus0 taskSts0 = taskStatus.Status0;
			TaskStatus1 taskSts1 = taskStatus.Status1;
			TaskStatus2 taskSts2 = taskStatus.Status2;
			QueueStatus qs = taskStatus.QueueStatus;

			taskStatus0MaskValue = taskSts0.MaskValue;
			taskStatus0Bits = StatusConverter(taskStatus0MaskValue, TaskStatus0.BitValues);
			taskStatus0String = taskSts0.ToString();

			taskStatus1MaskValue = taskSts1.MaskValue;
			taskStatus1Bits = StatusConverter(taskStatus1MaskValue, TaskStatus1.BitValues);
			taskStatus1String = taskSts1.ToString();

			taskStatus2MaskValue = taskSts2.MaskValue;
			taskStatus2Bits = StatusConverter(taskStatus2MaskValue, TaskStatus2.BitValues);
			taskStatus2String = taskSts2.ToString();

			taskModeMaskValue = taskMode.MaskValue;
			taskModeBits = StatusConverter(taskModeMaskValue, TaskMode.BitValues);
			taskModeString = taskMode.ToString();

			queueStatusMaskValue = qs.MaskValue;
			queueStatusBits = StatusConverter(queueStatusMaskValue, QueueStatus.BitValues);
			queueStatusString = qs.ToString();
		}

		
		#endregion // TaskDiagPacket Process Methods

		#region axis information
		/// <summary>
		/// Gets the number of axes in the controller.
		/// </summary>
		public int NumAxes
		{	get
			{	return controller.Information.Axes.Count;
			}
		}
		/// <summary>
		/// Gets the names of all axes.
		/// </summary>
		public string[] AxisNames()
		{	List<string> names = new List<string>(axes.Count);
			// Reads the snapshot taken at construction, not the live controller axis list.
			foreach (AxisInfo axis in axes)
				names.Add(axis.Name);
			return names.ToArray();
		}
		/// <summary>
		/// Gets the number of a named axis.
		/// </summary>
		public int GetAxisNumber(string axisName)
		{	return controller.Information.Axes[axisName].Number;
		}
		/// <summary>
		/// Gets the position of a named axis in the axis list, or -1 if not found.
		/// </summary>
		public int GetAxisIndex(string axisName)
		{	for (int i = 0; i < axes.Count; i++)
			{	if (axes[i].Name == axisName)
					return i;
			}
			// -1 marks an unknown name; the comparison is ordinal and case-sensitive.
			return -1;
		}
		/// <summary>
		/// Gets the name of the axis at a position in the axis list.
		/// </summary>
		public string GetAxisName(int axisIndex)
		{	return axes[axisIndex].Name;
		}
		/// <summary>
		/// Builds an axis mask from axis names. Returns the mask of all axes if no names are given.
		/// </summary>
		public AxisMask GetAxisMask(string[] axisNames)
		{	if (axisNames == null || axisNames.Length == 0)
				return controller.Information.Axes.Mask;
			// Names that match no axis add nothing, so a list of only unknown names yields an
			// empty mask instead of an error.
			AxisMask mask = 0;
			// Each name is checked against every single-axis flag; the 0 and -1 values are skipped
			// because they stand for no axis and all axes.
			foreach (string axisName in axisNames)
			{	foreach (AxisMask axis in Enum.GetValues(typeof(AxisMask)))
				{	if (axis != 0 && (int)axis != -1 && controller.Information.Axes[axis] != null && controller.Information.Axes[axis].Name == axisName)
						mask |= axis;
				}
			}
			// Duplicate names only set the same flag again, so repeats do not change the result.
			return mask;
		}
		#endregion

		#region private helper methods
		/// <summary>
		/// Takes a copy, so the list index used by GetAxisIndex and GetAxisName stays stable for
		/// the life of this object.
		/// </summary>
		private void init()
		{	axes = new List<AxisInfo>(controller.Information.Axes);
		}
		private Parameter getNonIndexedParameter (string name)
		{	return controller.Parameters.System.All[name];
		}

		#endregion

		#region axis parameters

		/// <summary>
		/// Gets the primitive type of an axis parameter.
		/// </summary>
		public PrimitiveType GetParameterType(string axisName, string name)
		{	return controller.Parameters.Axes[axisName].All[name].ValueType;
		}
		/// <summary>
		/// Gets the string value of an axis parameter.
		/// </summary>
		public string GetParameterString(string axisName, string name)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// A type mismatch reads as an empty string rather than throwing.
			if (p.ValueType == PrimitiveType.String)
			    return (string)p.Value;
		    else
		    	return string.Empty;
		}
		/// <summary>
		/// Sets the string value of an axis parameter.
		/// </summary>
		public void SetParameterString(string axisName, string name, string value)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// A value for an axis parameter of another type is dropped without any error.
			if (p.ValueType == PrimitiveType.String)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the integer value of an axis parameter.
		/// </summary>
		public int GetParameterInteger(string axisName, string name)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// An axis parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Integer)
			    return (int)p.Value;
		    else
		    	return 0;
		}
		/// <summary>
		/// Sets the integer value of an axis parameter.
		/// </summary>
		public void SetParameterInteger(string axisName, string name, int value)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// Writes to an axis parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Integer)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the long integer value of an axis parameter.
		/// </summary>
		public long GetParameterLong(string axisName, string name)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// An axis parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Long)
			    return (long)p.Value;
		    else
		    	return 0;
		}
		/// <summary>
		/// Sets the long integer value of an axis parameter.
		/// </summary>
		public void SetParameterLong(string axisName, string name, long value)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// Writes to an axis parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Long)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the float value of an axis parameter.
		/// </summary>
		public float GetParameterFloat(string axisName, string name)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// An axis parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Single)
			    return (float)p.Value;
		    else
		    	return 0.0f;
		}
		/// <summary>
		/// Sets the float value of an axis parameter.
		/// </summary>
		public void SetParameterFloat(string axisName, string name, float value)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// Writes to an axis parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Single)
			    p.Value = value;
		}
		/// <summary>
		/// Gets the double value of an axis parameter.
		/// </summary>
		public double GetParameterDouble(string axisName, string name)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// An axis parameter of another type reads as 0.
			if (p.ValueType == PrimitiveType.Double)
			    return (double)p.Value;
		    else
		    	return 0.0;
		}
		/// <summary>
		/// Sets the double value of an axis parameter.
		/// </summary>
		public void SetParameterDouble(string axisName, string name, double value)
		{	Parameter p = controller.Parameters.Axes[axisName].All[name];
			// Writes to an axis parameter of another type are ignored without notice.
			if (p.ValueType == PrimitiveType.Double)
			    p.Value = value;
		}
		#endregion
	}
}
