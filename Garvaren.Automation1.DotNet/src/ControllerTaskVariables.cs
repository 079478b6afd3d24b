using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;
using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Wrapper over the <see cref="Requester"/> methods for task variables.
	/// </summary>
	public sealed class ControllerTaskVariables
	{
		/// <summary>
		/// Each call is sent through this requester; this class keeps no cached variable values.
		/// </summary>
		private readonly Requester requester;
		/// <summary>
		/// The task set is read through Value on every call, so name lookups and index validation
		/// use the current state of the cached task set.
		/// </summary>
		private readonly RefreshableLazy<TaskSet> refreshableTaskSet;

		internal ControllerTaskVariables(Requester requester, RefreshableLazy<TaskSet> refreshableTaskSet)
		{
			this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
			this.refreshableTaskSet = refreshableTaskSet ?? throw new ArgumentNullException(nameof(refreshableTaskSet));
		}

		/// <summary>
		/// Gets the value of an AeroScript task integer variable.
		/// </summary>
		/// <param name="taskIndex">The task to get the variable from.</param>
		/// <param name="taskIntegerArrayIndex">
		/// The index of the task integer variable to get. The task integer variables are named
		/// TASK_INT[taskIntegerArrayIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public long GetInteger(int taskIndex, int taskIntegerArrayIndex)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			// The index is cast to uint only after validation has passed; the request is for one
			// value, and First throws if the response comes back empty.
			return requester.Send.SmcVariableGetTaskIntegers(new VariableGetTaskIntegersRequest((uint)taskIndex, taskIntegerArrayIndex, 1)).Values.First();
		}

		/// <summary>
		/// Gets the value of an AeroScript task integer variable.
		/// </summary>
		/// <param name="taskName">The task to get the variable from.</param>
		/// <param name="taskIntegerArrayIndex">
		/// The index of the task integer variable to get. The task integer variables are named
		/// TASK_INT[taskIntegerArrayIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public long GetInteger(string taskName, int taskIntegerArrayIndex)
		{
			// The name is turned into an index first and then goes through the index overload, so
			// reserved-task and validity checks still apply. Any failure from
			// GetTaskIndexFromTaskName happens before a request is sent.
			return this.GetInteger(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskIntegerArrayIndex);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task integer variables.
		/// </summary>
		/// <param name="taskIndex">The task to get the variables from.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to get. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public long[] GetIntegers(int taskIndex, int taskIntegerArrayStartingIndex, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			return requester.Send.SmcVariableGetTaskIntegers(new VariableGetTaskIntegersRequest((uint)taskIndex, taskIntegerArrayStartingIndex, numberOfVariables)).Values;
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task integer variables.
		/// </summary>
		/// <param name="taskName">The task to get the variables from.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to get. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public long[] GetIntegers(string taskName, int taskIntegerArrayStartingIndex, int numberOfVariables)
		{
			return this.GetIntegers(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskIntegerArrayStartingIndex, numberOfVariables);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task integer variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskIndex">The task to get the variables from.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to get. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetIntegers(int taskIndex, int taskIntegerArrayStartingIndex, long[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			// Task validation runs before the array checks, so an invalid task is reported even
			// when arrayToPopulate is null.
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (arrayToPopulate is null)
			{
				throw new ArgumentNullException(nameof(arrayToPopulate));
			}

			// Example: an array of length 6 with offset 2 takes at most 4 values.
			if (arrayToPopulateOffset + numberOfVariables > arrayToPopulate.Length)
			{
				throw new ArgumentException(
					$"{nameof(arrayToPopulate)} is too small for the specified offset and number of variables.");
			}

			// The number of values copied is numberOfVariables; a shorter response makes
			// Array.Copy throw after the request has already been sent.
			Array.Copy(requester.Send.SmcVariableGetTaskIntegers(new VariableGetTaskIntegersRequest((uint)taskIndex, taskIntegerArrayStartingIndex, numberOfVariables)).Values, 0, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task integer variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskName">The task to get the variables from.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to get. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetIntegers(string taskName, int taskIntegerArrayStartingIndex, long[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			this.GetIntegers(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskIntegerArrayStartingIndex, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Sets the value of an AeroScript task integer variable.
		/// </summary>
		/// <param name="taskIndex">The task to set the variable on.</param>
		/// <param name="taskIntegerArrayIndex">
		/// The index of the task integer variable to set. The task integer variables are named
		/// TASK_INT[taskIntegerArrayIndex].
		/// </param>
		/// <param name="integerValue">The value to set the variable to.</param>
		public void SetInteger(int taskIndex, int taskIntegerArrayIndex, long integerValue)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			// A single value goes out as a one-element array through the range request.
			requester.Send.SmcVariableSetTaskIntegers(new VariableSetTaskIntegersRequest((uint)taskIndex, taskIntegerArrayIndex, new[] { integerValue }));
		}

		/// <summary>
		/// Sets the value of an AeroScript task integer variable.
		/// </summary>
		/// <param name="taskName">The task to set the variable on.</param>
		/// <param name="taskIntegerArrayIndex">
		/// The index of the task integer variable to set. The task integer variables are named
		/// TASK_INT[taskIntegerArrayIndex].
		/// </param>
		/// <param name="integerValue">The value to set the variable to.</param>
		public void SetInteger(string taskName, int taskIntegerArrayIndex, long integerValue)
		{
			this.SetInteger(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskIntegerArrayIndex, integerValue);
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task integer variables.
		/// </summary>
		/// <param name="taskIndex">The task to set the variables on.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to set. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="integerValues">The values to set the variables to.</param>
		public void SetIntegers(int taskIndex, int taskIntegerArrayStartingIndex, long[] integerValues)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (integerValues is null)
			{
				throw new ArgumentNullException(nameof(integerValues));
			}

			// The caller's array is placed in the request without being copied.
			requester.Send.SmcVariableSetTaskIntegers(new VariableSetTaskIntegersRequest((uint)taskIndex, taskIntegerArrayStartingIndex, integerValues));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task integer variables.
		/// </summary>
		/// <param name="taskName">The task to set the variables on.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to set. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="integerValues">The values to set the variables to.</param>
		public void SetIntegers(string taskName, int taskIntegerArrayStartingIndex, long[] integerValues)
		{
			this.SetIntegers(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskIntegerArrayStartingIndex, integerValues);
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task integer variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskIndex">The task to set the variables on.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to set. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="integerValues">The array to get the values from.</param>
		/// <param name="integerValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetIntegers(int taskIndex, int taskIntegerArrayStartingIndex, long[] integerValues, int integerValuesOffset, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (integerValues is null)
			{
				throw new ArgumentNullException(nameof(integerValues));
			}

			// A range that does not fit is rejected before anything is sent, so the controller
			// stays unchanged.
			if (integerValuesOffset + numberOfVariables > integerValues.Length)
			{
				throw new ArgumentException(
					$"{nameof(integerValues)} is too small for the specified offset and number of variables.");
			}

			// The request receives only the selected slice, copied into a new array, rather than
			// the caller's whole buffer.
			var valuesToSet = new long[numberOfVariables];
			Array.Copy(integerValues, integerValuesOffset, valuesToSet, 0, numberOfVariables);
			requester.Send.SmcVariableSetTaskIntegers(new VariableSetTaskIntegersRequest((uint)taskIndex, taskIntegerArrayStartingIndex, valuesToSet));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task integer variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskName">The task to set the variables on.</param>
		/// <param name="taskIntegerArrayStartingIndex">
		/// The index of the first task integer variable to set. The task integer variables are named
		/// TASK_INT[taskIntegerArrayStartingIndex].
		/// </param>
		/// <param name="integerValues">The array to get the values from.</param>
		/// <param name="integerValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetIntegers(string taskName, int taskIntegerArrayStartingIndex, long[] integerValues, int integerValuesOffset, int numberOfVariables)
		{
			this.SetIntegers(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskIntegerArrayStartingIndex, integerValues, integerValuesOffset, numberOfVariables);
		}

		/// <summary>
		/// Gets the value of an AeroScript task real variable.
		/// </summary>
		/// <param name="taskIndex">The task to get the variable from.</param>
		/// <param name="taskRealArrayIndex">
		/// The index of the task real variable to get. The task real variables are named
		/// TASK_REAL[taskRealArrayIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public double GetReal(int taskIndex, int taskRealArrayIndex)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			// Same one-value rule as GetInteger: First throws if the response is empty.
			return requester.Send.SmcVariableGetTaskReals(new VariableGetTaskRealsRequest((uint)taskIndex, taskRealArrayIndex, 1)).Values.First();
		}

		/// <summary>
		/// Gets the value of an AeroScript task real variable.
		/// </summary>
		/// <param name="taskName">The task to get the variable from.</param>
		/// <param name="taskRealArrayIndex">
		/// The index of the task real variable to get. The task real variables are named
		/// TASK_REAL[taskRealArrayIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public double GetReal(string taskName, int taskRealArrayIndex)
		{
			return this.GetReal(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskRealArrayIndex);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task real variables.
		/// </summary>
		/// <param name="taskIndex">The task to get the variables from.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to get. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public double[] GetReals(int taskIndex, int taskRealArrayStartingIndex, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			return requester.Send.SmcVariableGetTaskReals(new VariableGetTaskRealsRequest((uint)taskIndex, taskRealArrayStartingIndex, numberOfVariables)).Values;
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task real variables.
		/// </summary>
		/// <param name="taskName">The task to get the variables from.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to get. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public double[] GetReals(string taskName, int taskRealArrayStartingIndex, int numberOfVariables)
		{
			return this.GetReals(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskRealArrayStartingIndex, numberOfVariables);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task real variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskIndex">The task to get the variables from.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to get. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetReals(int taskIndex, int taskRealArrayStartingIndex, double[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (arrayToPopulate is null)
			{
				throw new ArgumentNullException(nameof(arrayToPopulate));
			}

			// Example: offset 3 plus count 3 needs a length of at least 6.
			if (arrayToPopulateOffset + numberOfVariables > arrayToPopulate.Length)
			{
				throw new ArgumentException(
					$"{nameof(arrayToPopulate)} is too small for the specified offset and number of variables.");
			}

			// This is a read from the controller; the caller's array is written only from the
			// offset onward and only for count elements.
			Array.Copy(requester.Send.SmcVariableGetTaskReals(new VariableGetTaskRealsRequest((uint)taskIndex, taskRealArrayStartingIndex, numberOfVariables)).Values, 0, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task real variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskName">The task to get the variables from.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to get. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetReals(string taskName, int taskRealArrayStartingIndex, double[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			this.GetReals(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskRealArrayStartingIndex, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Sets the value of an AeroScript task real variable.
		/// </summary>
		/// <param name="taskIndex">The task to set the variable on.</param>
		/// <param name="taskRealArrayIndex">
		/// The index of the task real variable to set. The task real variables are named
		/// TASK_REAL[taskRealArrayIndex].
		/// </param>
		/// <param name="realValue">The value to set the variable to.</param>
		public void SetReal(int taskIndex, int taskRealArrayIndex, double realValue)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			requester.Send.SmcVariableSetTaskReals(new VariableSetTaskRealsRequest((uint)taskIndex, taskRealArrayIndex, new[] { realValue }));
		}

		/// <summary>
		/// Sets the value of an AeroScript task real variable.
		/// </summary>
		/// <param name="taskName">The task to set the variable on.</param>
		/// <param name="taskRealArrayIndex">
		/// The index of the task real variable to set. The task real variables are named
		/// TASK_REAL[taskRealArrayIndex].
		/// </param>
		/// <param name="realValue">The value to set the variable to.</param>
		public void SetReal(string taskName, int taskRealArrayIndex, double realValue)
		{
			this.SetReal(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskRealArrayIndex, realValue);
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task real variables.
		/// </summary>
		/// <param name="taskIndex">The task to set the variables on.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to set. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="realValues">The values to set the variables to.</param>
		public void SetReals(int taskIndex, int taskRealArrayStartingIndex, double[] realValues)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (realValues is null)
			{
				throw new ArgumentNullException(nameof(realValues));
			}

			// The caller's array is passed without a copy.
			requester.Send.SmcVariableSetTaskReals(new VariableSetTaskRealsRequest((uint)taskIndex, taskRealArrayStartingIndex, realValues));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task real variables.
		/// </summary>
		/// <param name="taskName">The task to set the variables on.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to set. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="realValues">The values to set the variables to.</param>
		public void SetReals(string taskName, int taskRealArrayStartingIndex, double[] realValues)
		{
			this.SetReals(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskRealArrayStartingIndex, realValues);
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task real variables.
		/// </summary>
		/// <param name="taskIndex">The task to set the variables on.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to set. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="realValues">The array to get the values from.</param>
		/// <param name="realValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetReals(int taskIndex, int taskRealArrayStartingIndex, double[] realValues, int realValuesOffset, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (realValues is null)
			{
				throw new ArgumentNullException(nameof(realValues));
			}

			if (realValuesOffset + numberOfVariables > realValues.Length)
			{
				throw new ArgumentException(
					$"{nameof(realValues)} is too small for the specified offset and number of variables.");
			}

			// The slice is copied so that only numberOfVariables values go to the controller.
			var valuesToSet = new double[numberOfVariables];
			Array.Copy(realValues, realValuesOffset, valuesToSet, 0, numberOfVariables);
			requester.Send.SmcVariableSetTaskReals(new VariableSetTaskRealsRequest((uint)taskIndex, taskRealArrayStartingIndex, valuesToSet));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task real variables.
		/// </summary>
		/// <param name="taskName">The task to set the variables on.</param>
		/// <param name="taskRealArrayStartingIndex">
		/// The index of the first task real variable to set. The task real variables are named
		/// TASK_REAL[taskRealArrayStartingIndex].
		/// </param>
		/// <param name="realValues">The array to get the values from.</param>
		/// <param name="realValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetReals(string taskName, int taskRealArrayStartingIndex, double[] realValues, int realValuesOffset, int numberOfVariables)
		{
			this.SetReals(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskRealArrayStartingIndex, realValues, realValuesOffset, numberOfVariables);
		}

		/// <summary>
		/// Gets the value of an AeroScript task string variable.
		/// </summary>
		/// <param name="taskIndex">The task to get the variable from.</param>
		/// <param name="taskStringArrayIndex">
		/// The index of the task string variable to get. The task string variables are named
		/// TASK_STRING[taskStringArrayIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public string GetString(int taskIndex, int taskStringArrayIndex)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			// The values are converted to strings and then the single requested one is taken; an
			// empty response makes First throw.
			return requester.Send.SmcVariableGetTaskStrings(new VariableGetTaskStringsRequest((uint)taskIndex, taskStringArrayIndex, 1)).Values.ToStringArray().First();
		}

		/// <summary>
		/// Gets the value of an AeroScript task string variable.
		/// </summary>
		/// <param name="taskName">The task to get the variable from.</param>
		/// <param name="taskStringArrayIndex">
		/// The index of the task string variable to get. The task string variables are named
		/// TASK_STRING[taskStringArrayIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public string GetString(string taskName, int taskStringArrayIndex)
		{
			return this.GetString(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskStringArrayIndex);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task string variables.
		/// </summary>
		/// <param name="taskIndex">The task to get the variables from.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to get. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public string[] GetStrings(int taskIndex, int taskStringArrayStartingIndex, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			return requester.Send.SmcVariableGetTaskStrings(new VariableGetTaskStringsRequest((uint)taskIndex, taskStringArrayStartingIndex, numberOfVariables)).Values.ToStringArray();
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task string variables.
		/// </summary>
		/// <param name="taskName">The task to get the variables from.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to get. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public string[] GetStrings(string taskName, int taskStringArrayStartingIndex, int numberOfVariables)
		{
			return this.GetStrings(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskStringArrayStartingIndex, numberOfVariables);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task string variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskIndex">The task to get the variables from.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to get. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetStrings(int taskIndex, int taskStringArrayStartingIndex, string[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (arrayToPopulate is null)
			{
				throw new ArgumentNullException(nameof(arrayToPopulate));
			}

			if (arrayToPopulateOffset + numberOfVariables > arrayToPopulate.Length)
			{
				throw new ArgumentException(
					$"{nameof(arrayToPopulate)} is too small for the specified offset and number of variables.");
			}

			// The converted response is copied into the caller's array at the offset, for count
			// elements.
			Array.Copy(requester.Send.SmcVariableGetTaskStrings(new VariableGetTaskStringsRequest((uint)taskIndex, taskStringArrayStartingIndex, numberOfVariables)).Values.ToStringArray(), 0, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Gets the values of a range of AeroScript task string variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskName">The task to get the variables from.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to get. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetStrings(string taskName, int taskStringArrayStartingIndex, string[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			this.GetStrings(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskStringArrayStartingIndex, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Sets the value of an AeroScript task string variable.
		/// </summary>
		/// <param name="taskIndex">The task to set the variable on.</param>
		/// <param name="taskStringArrayIndex">
		/// The index of the task string variable to set. The task string variables are named
		/// TASK_STRING[taskStringArrayIndex].
		/// </param>
		/// <param name="stringValue">The value to set the variable to.</param>
		public void SetString(int taskIndex, int taskStringArrayIndex, string stringValue)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			// The task is validated first, then null is refused, because AeroScript strings cannot
			// hold null.
			if (stringValue is null)
			{
				throw new ArgumentNullException(nameof(stringValue), "AeroScript strings cannot be null. Use an empty string instead.");
			}

			requester.Send.SmcVariableSetTaskStrings(new VariableSetTaskStringsRequest((uint)taskIndex, taskStringArrayIndex, new[] { new StringValue(stringValue) }));
		}

		/// <summary>
		/// Sets the value of an AeroScript task string variable.
		/// </summary>
		/// <param name="taskName">The task to set the variable on.</param>
		/// <param name="taskStringArrayIndex">
		/// The index of the task string variable to set. The task string variables are named
		/// TASK_STRING[taskStringArrayIndex].
		/// </param>
		/// <param name="stringValue">The value to set the variable to.</param>
		public void SetString(string taskName, int taskStringArrayIndex, string stringValue)
		{
			this.SetString(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskStringArrayIndex, stringValue);
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task string variables.
		/// </summary>
		/// <param name="taskIndex">The task to set the variables on.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to set. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="stringValues">The values to set the variables to.</param>
		public void SetStrings(int taskIndex, int taskStringArrayStartingIndex, string[] stringValues)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (stringValues is null)
			{
				throw new ArgumentNullException(nameof(stringValues));
			}

			// Any null element rejects the whole range before a request is sent, so no partial
			// write happens.
			if (stringValues.Any(str => str is null))
			{
				throw new ArgumentNullException(nameof(stringValues), "AeroScript strings cannot be null. Use an empty string instead.");
			}

			requester.Send.SmcVariableSetTaskStrings(new VariableSetTaskStringsRequest((uint)taskIndex, taskStringArrayStartingIndex, stringValues.ToStringValueArray()));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task string variables.
		/// </summary>
		/// <param name="taskName">The task to set the variables on.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to set. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="stringValues">The values to set the variables to.</param>
		public void SetStrings(string taskName, int taskStringArrayStartingIndex, string[] stringValues)
		{
			this.SetStrings(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskStringArrayStartingIndex, stringValues);
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task string variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskIndex">The task to set the variables on.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to set. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="stringValues">The array to get the values from.</param>
		/// <param name="stringValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetStrings(int taskIndex, int taskStringArrayStartingIndex, string[] stringValues, int stringValuesOffset, int numberOfVariables)
		{
			assertIsNotReservedOrInvalidTask(taskIndex);
			if (stringValues is null)
			{
				throw new ArgumentNullException(nameof(stringValues));
			}

			if (stringValuesOffset + numberOfVariables > stringValues.Length)
			{
				throw new ArgumentException(
					$"{nameof(stringValues)} is too small for the specified offset and number of variables.");
			}

			// The null check runs on the copied slice, so nulls in the caller's array outside the
			// range are ignored.
			var valuesToSet = new string[numberOfVariables];
			Array.Copy(stringValues, stringValuesOffset, valuesToSet, 0, numberOfVariables);
			if (valuesToSet.Any(str => str is null))
			{
				throw new ArgumentNullException(nameof(stringValues), "AeroScript strings cannot be null. Use an empty string instead.");
			}

			requester.Send.SmcVariableSetTaskStrings(new VariableSetTaskStringsRequest((uint)taskIndex, taskStringArrayStartingIndex, valuesToSet.ToStringValueArray()));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript task string variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="taskName">The task to set the variables on.</param>
		/// <param name="taskStringArrayStartingIndex">
		/// The index of the first task string variable to set. The task string variables are named
		/// TASK_STRING[taskStringArrayStartingIndex].
		/// </param>
		/// <param name="stringValues">The array to get the values from.</param>
		/// <param name="stringValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetStrings(string taskName, int taskStringArrayStartingIndex, string[] stringValues, int stringValuesOffset, int numberOfVariables)
		{
			this.SetStrings(refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), taskStringArrayStartingIndex, stringValues, stringValuesOffset, numberOfVariables);
		}

		/// <summary>
		/// Every index-based public method calls this first, and the name-based ones reach it
		/// through those methods, so no request is sent for an invalid or reserved task.
		/// </summary>
		private void assertIsNotReservedOrInvalidTask(int taskIndex)
		{
			// Validation against the task set runs before the reserved check, so an index that is
			// out of range is reported as invalid rather than as reserved.
			refreshableTaskSet.Value.ValidateTaskIndex(taskIndex);
			// An index that is valid but reserved is still refused, with its own exception.
			if (taskIndex == Constants.ReservedTaskIndex)
			{
				throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
			}
		}
	}
}
