using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;
using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Wrapper over the <see cref="Requester"/> methods for variables.
	/// </summary>
	public sealed class ControllerGlobalVariables
	{
		/// <summary>
		/// Every call goes through this one requester, and the class holds no state of its own, so
		/// each get or set is a separate round trip to the controller.
		/// </summary>
		private readonly Requester requester;

		internal ControllerGlobalVariables(Requester requester)
		{
			this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
		}

		/// <summary>
		/// Gets the value of an AeroScript global integer variable.
		/// </summary>
		/// <param name="globalIntegerIndex">
		/// The index of the global integer variable to get. The global integer variables are named
		/// GLOBAL_INT[globalIntegerIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public long GetInteger(int globalIntegerIndex)
		{
			// A count of one is requested, so First reads the only element; if the controller
			// returns no values, First throws InvalidOperationException rather than returning a
			// default.
			return requester.Send.SmcVariableGetGlobalIntegers(new VariableGetGlobalIntegersRequest(globalIntegerIndex, 1)).Values.First();
		}

		/// <summary>
		/// Gets the values of a range of AeroScript global integer variables.
		/// </summary>
		/// <param name="startingGlobalIntegerIndex">
		/// The index of the first global integer variable to get. The global integer variables are named
		/// GLOBAL_INT[startingGlobalIntegerIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public long[] GetIntegers(int startingGlobalIntegerIndex, int numberOfVariables)
		{
			// The response array is returned as is, so its length is whatever the controller sent
			// back and the caller receives that array itself.
			return requester.Send.SmcVariableGetGlobalIntegers(new VariableGetGlobalIntegersRequest(startingGlobalIntegerIndex, numberOfVariables)).Values;
		}

		/// <summary>
		/// Gets the values of a range of AeroScript global integer variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="startingGlobalIntegerIndex">
		/// The index of the first global integer variable to get. The global integer variables are named
		/// GLOBAL_INT[startingGlobalIntegerIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetIntegers(int startingGlobalIntegerIndex, long[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			if (arrayToPopulate is null)
			{
				throw new ArgumentNullException(nameof(arrayToPopulate));
			}

			// The bounds check is done before the request is sent, so an undersized array fails
			// without contacting the controller. Example: offset 8 and count 5 need a length of at
			// least 13. Negative offsets or counts are not checked here and fall through to the
			// request or to Array.Copy.
			if (arrayToPopulateOffset + numberOfVariables > arrayToPopulate.Length)
			{
				throw new ArgumentException(
					$"{nameof(arrayToPopulate)} is too small for the specified offset and number of variables.");
			}

			// Only numberOfVariables elements are copied from the response; if the controller
			// returns fewer, Array.Copy throws ArgumentException and the target array may already
			// be partly written.
			Array.Copy(requester.Send.SmcVariableGetGlobalIntegers(new VariableGetGlobalIntegersRequest(startingGlobalIntegerIndex, numberOfVariables)).Values, 0, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Sets the value of an AeroScript global integer variable.
		/// </summary>
		/// <param name="globalIntegerIndex">
		/// The index of the global integer variable to set. The global integer variables are named
		/// GLOBAL_INT[globalIntegerIndex].
		/// </param>
		/// <param name="integerValue">The value to set the variable to.</param>
		public void SetInteger(int globalIntegerIndex, long integerValue)
		{
			// A single value goes out as a one-element array, using the same range request as
			// SetIntegers.
			requester.Send.SmcVariableSetGlobalIntegers(new VariableSetGlobalIntegersRequest(globalIntegerIndex, new[] { integerValue }));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript global integer variables.
		/// </summary>
		/// <param name="startingGlobalIntegerIndex">
		/// The index of the first global integer variable to set. The global integer variables are named
		/// GLOBAL_INT[startingGlobalIntegerIndex].
		/// </param>
		/// <param name="integerValues">The values to set the variables to.</param>
		public void SetIntegers(int startingGlobalIntegerIndex, long[] integerValues)
		{
			if (integerValues is null)
			{
				throw new ArgumentNullException(nameof(integerValues));
			}

			// The caller's array is passed straight into the request without a copy, so it should
			// not be changed while the call is running.
			requester.Send.SmcVariableSetGlobalIntegers(new VariableSetGlobalIntegersRequest(startingGlobalIntegerIndex, integerValues));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript global integer variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="startingGlobalIntegerIndex">
		/// The index of the first global integer variable to set. The global integer variables are named
		/// GLOBAL_INT[startingGlobalIntegerIndex].
		/// </param>
		/// <param name="integerValues">The array to get the values from.</param>
		/// <param name="integerValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetIntegers(int startingGlobalIntegerIndex, long[] integerValues, int integerValuesOffset, int numberOfVariables)
		{
			if (integerValues is null)
			{
				throw new ArgumentNullException(nameof(integerValues));
			}

			// Example: a 10-element array with offset 7 allows at most 3 variables; asking for 4
			// throws here, before anything is written to the controller.
			if (integerValuesOffset + numberOfVariables > integerValues.Length)
			{
				throw new ArgumentException(
					$"{nameof(integerValues)} is too small for the specified offset and number of variables.");
			}

			// The slice is copied into an array of exactly numberOfVariables, because the request
			// takes a whole array and would otherwise send every element of the caller's buffer.
			var valuesToSet = new long[numberOfVariables];
			Array.Copy(integerValues, integerValuesOffset, valuesToSet, 0, numberOfVariables);
			requester.Send.SmcVariableSetGlobalIntegers(new VariableSetGlobalIntegersRequest(startingGlobalIntegerIndex, valuesToSet));
		}

		/// <summary>
		/// Gets the value of an AeroScript global real variable.
		/// </summary>
		/// <param name="globalRealIndex">
		/// The index of the global real variable to get. The global real variables are named
		/// GLOBAL_REAL[globalRealIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public double GetReal(int globalRealIndex)
		{
			// Same rule as GetInteger: a count of one is requested, and an empty response makes
			// First throw.
			return requester.Send.SmcVariableGetGlobalReals(new VariableGetGlobalRealsRequest(globalRealIndex, 1)).Values.First();
		}

		/// <summary>
		/// Gets the values of a range of AeroScript global real variables.
		/// </summary>
		/// <param name="startingGlobalRealIndex">
		/// The index of the first global real variable to get. The global real variables are named
		/// GLOBAL_REAL[startingGlobalRealIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public double[] GetReals(int startingGlobalRealIndex, int numberOfVariables)
		{
			return requester.Send.SmcVariableGetGlobalReals(new VariableGetGlobalRealsRequest(startingGlobalRealIndex, numberOfVariables)).Values;
		}

		/// <summary>
		/// Gets the values of a range of AeroScript global real variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="startingGlobalRealIndex">
		/// The index of the first global real variable to get. The global real variables are named
		/// GLOBAL_REAL[startingGlobalRealIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetReals(int startingGlobalRealIndex, double[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			if (arrayToPopulate is null)
			{
				throw new ArgumentNullException(nameof(arrayToPopulate));
			}

			// Same bounds rule as the integer overload: offset plus count must not go past the end
			// of the target array.
			if (arrayToPopulateOffset + numberOfVariables > arrayToPopulate.Length)
			{
				throw new ArgumentException(
					$"{nameof(arrayToPopulate)} is too small for the specified offset and number of variables.");
			}

			// Values are copied into the caller's array at the offset, and the response array
			// itself is then dropped.
			Array.Copy(requester.Send.SmcVariableGetGlobalReals(new VariableGetGlobalRealsRequest(startingGlobalRealIndex, numberOfVariables)).Values, 0, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Sets the value of an AeroScript global real variable.
		/// </summary>
		/// <param name="globalRealIndex">
		/// The index of the global real variable to set. The global real variables are named
		/// GLOBAL_REAL[globalRealIndex].
		/// </param>
		/// <param name="realValue">The value to set the variable to.</param>
		public void SetReal(int globalRealIndex, double realValue)
		{
			requester.Send.SmcVariableSetGlobalReals(new VariableSetGlobalRealsRequest(globalRealIndex, new[] { realValue }));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript global real variables.
		/// </summary>
		/// <param name="startingGlobalRealIndex">
		/// The index of the first global real variable to set. The global real variables are named
		/// GLOBAL_REAL[startingGlobalRealIndex].
		/// </param>
		/// <param name="realValues">The values to set the variables to.</param>
		public void SetReals(int startingGlobalRealIndex, double[] realValues)
		{
			if (realValues is null)
			{
				throw new ArgumentNullException(nameof(realValues));
			}

			requester.Send.SmcVariableSetGlobalReals(new VariableSetGlobalRealsRequest(startingGlobalRealIndex, realValues));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript global real variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="startingGlobalRealIndex">
		/// The index of the first global real variable to set. The global real variables are named
		/// GLOBAL_REAL[startingGlobalRealIndex].
		/// </param>
		/// <param name="realValues">The array to get the values from.</param>
		/// <param name="realValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetReals(int startingGlobalRealIndex, double[] realValues, int realValuesOffset, int numberOfVariables)
		{
			if (realValues is null)
			{
				throw new ArgumentNullException(nameof(realValues));
			}

			if (realValuesOffset + numberOfVariables > realValues.Length)
			{
				throw new ArgumentException(
					$"{nameof(realValues)} is too small for the specified offset and number of variables.");
			}

			// A copy is needed so that the request holds only the selected range and not the rest
			// of the caller's array.
			var valuesToSet = new double[numberOfVariables];
			Array.Copy(realValues, realValuesOffset, valuesToSet, 0, numberOfVariables);
			requester.Send.SmcVariableSetGlobalReals(new VariableSetGlobalRealsRequest(startingGlobalRealIndex, valuesToSet));
		}

		/// <summary>
		/// Gets the value of an AeroScript global string variable.
		/// </summary>
		/// <param name="globalStringIndex">
		/// The index of the global string variable to get. The global string variables are named
		/// GLOBAL_STRING[globalStringIndex].
		/// </param>
		/// <returns>The value of the variable.</returns>
		public string GetString(int globalStringIndex)
		{
			// The raw string values are first converted with ToStringArray, and then only the
			// first one is taken, because only a single variable was requested.
			return requester.Send.SmcVariableGetGlobalStrings(new VariableGetGlobalStringsRequest(globalStringIndex, 1)).Values.ToStringArray().First();
		}

		/// <summary>
		/// Gets the values of a range of AeroScript global string variables.
		/// </summary>
		/// <param name="startingGlobalStringIndex">
		/// The index of the first global string variable to get. The global string variables are named
		/// GLOBAL_STRING[startingGlobalStringIndex].
		/// </param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		/// <returns>The values of the range of variables.</returns>
		public string[] GetStrings(int startingGlobalStringIndex, int numberOfVariables)
		{
			return requester.Send.SmcVariableGetGlobalStrings(new VariableGetGlobalStringsRequest(startingGlobalStringIndex, numberOfVariables)).Values.ToStringArray();
		}

		/// <summary>
		/// Gets the values of a range of AeroScript global string variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="startingGlobalStringIndex">
		/// The index of the first global string variable to get. The global string variables are named
		/// GLOBAL_STRING[startingGlobalStringIndex].
		/// </param>
		/// <param name="arrayToPopulate">The array to write the values to.</param>
		/// <param name="arrayToPopulateOffset">The starting index in the array to write to.</param>
		/// <param name="numberOfVariables">The number of variables to get.</param>
		public void GetStrings(int startingGlobalStringIndex, string[] arrayToPopulate, int arrayToPopulateOffset, int numberOfVariables)
		{
			if (arrayToPopulate is null)
			{
				throw new ArgumentNullException(nameof(arrayToPopulate));
			}

			if (arrayToPopulateOffset + numberOfVariables > arrayToPopulate.Length)
			{
				throw new ArgumentException(
					$"{nameof(arrayToPopulate)} is too small for the specified offset and number of variables.");
			}

			// The whole response is converted to strings before the copy, so a count larger than
			// the response still causes Array.Copy to throw.
			Array.Copy(requester.Send.SmcVariableGetGlobalStrings(new VariableGetGlobalStringsRequest(startingGlobalStringIndex, numberOfVariables)).Values.ToStringArray(), 0, arrayToPopulate, arrayToPopulateOffset, numberOfVariables);
		}

		/// <summary>
		/// Sets the value of an AeroScript global string variable.
		/// </summary>
		/// <param name="globalStringIndex">
		/// The index of the global string variable to set. The global string variables are named
		/// GLOBAL_STRING[globalStringIndex].
		/// </param>
		/// <param name="stringValue">The value to set the variable to.</param>
		public void SetString(int globalStringIndex, string stringValue)
		{
			// Null is refused before the value is wrapped in StringValue; an empty string is the
			// value to use for clearing a variable.
			if (stringValue is null)
			{
				throw new ArgumentNullException(nameof(stringValue), "AeroScript strings cannot be null. Use an empty string instead.");
			}

			requester.Send.SmcVariableSetGlobalStrings(new VariableSetGlobalStringsRequest(globalStringIndex, new[] { new StringValue(stringValue) }));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript global string variables.
		/// </summary>
		/// <param name="startingGlobalStringIndex">
		/// The index of the first global string variable to set. The global string variables are named
		/// GLOBAL_STRING[startingGlobalStringIndex].
		/// </param>
		/// <param name="stringValues">The values to set the variables to.</param>
		public void SetStrings(int startingGlobalStringIndex, string[] stringValues)
		{
			if (stringValues is null)
			{
				throw new ArgumentNullException(nameof(stringValues));
			}

			// Each element is checked before anything is sent, so one null entry fails the whole
			// call and no variables are written.
			if (stringValues.Any(str => str is null))
			{
				throw new ArgumentNullException(nameof(stringValues), "AeroScript strings cannot be null. Use an empty string instead.");
			}

			requester.Send.SmcVariableSetGlobalStrings(new VariableSetGlobalStringsRequest(startingGlobalStringIndex, stringValues.ToStringValueArray()));
		}

		/// <summary>
		/// Sets the values of a range of AeroScript global string variables.
		/// This overload allows for pre-allocation of arrays if necessary to avoid GC issues.
		/// </summary>
		/// <param name="startingGlobalStringIndex">
		/// The index of the first global string variable to set. The global string variables are named
		/// GLOBAL_STRING[startingGlobalStringIndex].
		/// </param>
		/// <param name="stringValues">The array to get the values from.</param>
		/// <param name="stringValuesOffset">The starting index in the array to get values from.</param>
		/// <param name="numberOfVariables">The number of variables to set.</param>
		public void SetStrings(int startingGlobalStringIndex, string[] stringValues, int stringValuesOffset, int numberOfVariables)
		{
			if (stringValues is null)
			{
				throw new ArgumentNullException(nameof(stringValues));
			}

			if (stringValuesOffset + numberOfVariables > stringValues.Length)
			{
				throw new ArgumentException(
					$"{nameof(stringValues)} is too small for the specified offset and number of variables.");
			}

			// The range is copied first, so that the null check below looks only at the elements
			// that will actually be sent; a null outside the selected range is allowed.
			var valuesToSet = new string[numberOfVariables];
			Array.Copy(stringValues, stringValuesOffset, valuesToSet, 0, numberOfVariables);
			if (valuesToSet.Any(str => str is null))
			{
				throw new ArgumentNullException(nameof(stringValues), "AeroScript strings cannot be null. Use an empty string instead.");
			}

			requester.Send.SmcVariableSetGlobalStrings(new VariableSetGlobalStringsRequest(startingGlobalStringIndex, valuesToSet.ToStringValueArray()));
		}
	}
}
