using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Sequence;
using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Allows interaction with Industrial Ethernet mappings.
	/// </summary>
	public sealed class IndustrialEthernetVariables
	{
		/// <summary>
		/// Every read and write goes through this requester. Values travel as doubles in both
		/// directions.
		/// </summary>
		private readonly Requester requester;

		/// <summary>
		/// Only created inside the library, so callers reach these mappings through an existing
		/// requester.
		/// </summary>
		internal IndustrialEthernetVariables(Requester requester)
		{
			this.requester = requester;
		}

		/// <summary>
		/// Gets an 32-bit integer Industrial Ethernet mapping <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <returns>
		/// The variable's <c>value</c>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The specified Industrial Ethernet mapping name is invalid.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public long GetInteger(string industrialEthernetMappingName)
		{
			// Rejects null, empty and all-whitespace names before any request is built.
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			// A single leading "$" is removed, so "$Foo" and "Foo" address the same mapping. Only
			// the first "$" is removed, so "$$Foo" is sent as "$Foo".
			industrialEthernetMappingName = industrialEthernetMappingName.StartsWith("$") ? industrialEthernetMappingName.Substring(1) : industrialEthernetMappingName;
			// A scalar mapping is read as index 0 with a count of 1. The reply's double is cast to
			// long, which drops any fractional part (2.9 becomes 2). First() throws if the reply
			// holds no values.
			return (long)requester.Send.SequenceIndustrialEthernetMappingReadFromSmc(new IndustrialEthernetMappingReadFromSmcRequest(industrialEthernetMappingName, 0, 1)).Values.First();
		}

		/// <summary>
		/// Gets an 32-bit integer Industrial Ethernet mapping array <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="industrialEthernetMappingArrayIndex">
		/// The index into the Industrial Ethernet mapping array.
		/// </param>
		/// <returns>
		/// The variable's <c>value</c>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The specified Industrial Ethernet mapping name is invalid.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The specified Industrial Ethernet mapping array index is invalid.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public long GetInteger(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			// Only negative indexes are rejected here. An index past the end of the mapping is
			// left for the controller to report.
			if (industrialEthernetMappingArrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(industrialEthernetMappingArrayIndex));
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			// Reads exactly one element at the given index. The double-to-long cast truncates
			// toward zero.
			return (long)requester.Send.SequenceIndustrialEthernetMappingReadFromSmc(new IndustrialEthernetMappingReadFromSmcRequest(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex, 1)).Values.First();
		}

		/// <summary>
		/// Gets an array of 32-bit integer Industrial Ethernet mapping <c>value</c>s.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="startingIndex">
		/// The index of the first Industrial Ethernet mapping <c>value</c> to retrieve.
		/// </param>
		/// <param name="numberOfVariables">
		/// The number of Industrial Ethernet variables to retrieve.
		/// </param>
		/// <returns>
		/// The requested variable <c>value</c>s.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingArrayName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The value of <paramref name="startingIndex"/> is out of range.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public long[] GetIntegers(string industrialEthernetMappingArrayName, int startingIndex, int numberOfVariables)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			// numberOfVariables is not checked here, so zero or negative counts go to the
			// controller unchanged.
			if (startingIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(startingIndex));
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			// Each returned double is truncated to long. The result has as many elements as the
			// reply, in order from startingIndex.
			return requester.Send.SequenceIndustrialEthernetMappingReadFromSmc(new IndustrialEthernetMappingReadFromSmcRequest(industrialEthernetMappingArrayName, startingIndex, numberOfVariables)).Values.Select(v => (long)v).ToArray();
		}

		/// <summary>
		/// Gets a floating point Industrial Ethernet mapping <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <returns>
		/// The variable's <c>value</c>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The specified Industrial Ethernet mapping name is invalid.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public double GetReal(string industrialEthernetMappingName)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			industrialEthernetMappingName = industrialEthernetMappingName.StartsWith("$") ? industrialEthernetMappingName.Substring(1) : industrialEthernetMappingName;
			// Returned as received, with no conversion.
			return requester.Send.SequenceIndustrialEthernetMappingReadFromSmc(new IndustrialEthernetMappingReadFromSmcRequest(industrialEthernetMappingName, 0, 1)).Values.First();
		}

		/// <summary>
		/// Gets a floating point Industrial Ethernet mapping array <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="industrialEthernetMappingArrayIndex">
		/// The index into the Industrial Ethernet mapping array.
		/// </param>
		/// <returns>
		/// The variable's <c>value</c>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The specified Industrial Ethernet mapping name is invalid.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The specified Industrial Ethernet mapping array index is invalid.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public double GetReal(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			if (industrialEthernetMappingArrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(industrialEthernetMappingArrayIndex));
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			return requester.Send.SequenceIndustrialEthernetMappingReadFromSmc(new IndustrialEthernetMappingReadFromSmcRequest(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex, 1)).Values.First();
		}

		/// <summary>
		/// Gets an array of floating point Industrial Ethernet mapping <c>value</c>s.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="startingIndex">
		/// The index of the first Industrial Ethernet mapping <c>value</c> to retrieve.
		/// </param>
		/// <param name="numberOfVariables">
		/// The number of Industrial Ethernet variables to retrieve.
		/// </param>
		/// <returns>
		/// The requested variable <c>value</c>s.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingArrayName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The value of <paramref name="startingIndex"/> is out of range.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public double[] GetReals(string industrialEthernetMappingArrayName, int startingIndex, int numberOfVariables)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			if (startingIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(startingIndex));
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			// The reply's array is returned directly rather than copied.
			return requester.Send.SequenceIndustrialEthernetMappingReadFromSmc(new IndustrialEthernetMappingReadFromSmcRequest(industrialEthernetMappingArrayName, startingIndex, numberOfVariables)).Values;
		}

		/// <summary>
		/// Sets an 32-bit integer Industrial Ethernet mapping <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="value">
		/// The new variable setting.
		/// </param>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The value of <paramref name="value"/> is out of range.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public void SetInteger(string industrialEthernetMappingName, long value)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			// The accepted range covers both signed and unsigned 32-bit values, int.MinValue
			// through uint.MaxValue, so -1 and 4294967295 are both allowed. Every value in that
			// range is exact as a double.
			if (value < int.MinValue || value > uint.MaxValue)
			{
				throw ExceptionResolver.ArgumentException_ArgumentChecking_ArgumentOutOfRange();
			}
			industrialEthernetMappingName = industrialEthernetMappingName.StartsWith("$") ? industrialEthernetMappingName.Substring(1) : industrialEthernetMappingName;
			// The long is widened to double for transport. This is exact because of the range
			// check above.
			requester.Send.SequenceIndustrialEthernetMappingWriteToSmc(new IndustrialEthernetMappingWriteToSmcRequest(industrialEthernetMappingName, 0, new double[] { value }));
		}

		/// <summary>
		/// Sets an 32-bit integer Industrial Ethernet mapping array <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="industrialEthernetMappingArrayIndex">
		/// The index into the Industrial Ethernet mapping array.
		/// </param>
		/// <param name="value">
		/// The new variable setting.
		/// </param>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingArrayName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The value of <paramref name="value"/> is out of range.
		/// -or-
		/// The value of <paramref name="industrialEthernetMappingArrayIndex"/> is out of range.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public void SetInteger(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex, long value)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			if (industrialEthernetMappingArrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(industrialEthernetMappingArrayIndex));
			}
			// The index is checked before the value, so a bad index is reported first when both
			// are wrong.
			if (value < int.MinValue || value > uint.MaxValue)
			{
				throw ExceptionResolver.ArgumentException_ArgumentChecking_ArgumentOutOfRange();
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			requester.Send.SequenceIndustrialEthernetMappingWriteToSmc(new IndustrialEthernetMappingWriteToSmcRequest(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex, new double[] { value }));
		}

		/// <summary>
		/// Sets an array of 32-bit integer Industrial Ethernet mapping <c>values</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="startingIndex">
		/// The index of the first Industrial Ethernet mapping <c>value</c> to retrieve.
		/// </param>
		/// <param name="values">
		/// The new variable settings.
		/// </param>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingArrayName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// A value of <paramref name="values"/> is out of range.
		/// -or-
		/// The value of <paramref name="startingIndex"/> is out of range.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public void SetIntegers(string industrialEthernetMappingArrayName, int startingIndex, long[] values)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			if (startingIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(startingIndex));
			}
			// Every element must be in range before anything is sent, so one bad element means
			// nothing is written. A null array throws from Any() before any request is made.
			if (values.Any(value => value < int.MinValue || value > uint.MaxValue))
			{
				throw ExceptionResolver.ArgumentException_ArgumentChecking_ArgumentOutOfRange();
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			// Each long is converted to double. These conversions are exact within the checked
			// range.
			requester.Send.SequenceIndustrialEthernetMappingWriteToSmc(new IndustrialEthernetMappingWriteToSmcRequest(industrialEthernetMappingArrayName, startingIndex, values.Select(v => (double)v).ToArray()));
		}

		/// <summary>
		/// Sets a floating point Industrial Ethernet mapping <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="value">
		/// The new variable setting.
		/// </param>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public void SetReal(string industrialEthernetMappingName, double value)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			industrialEthernetMappingName = industrialEthernetMappingName.StartsWith("$") ? industrialEthernetMappingName.Substring(1) : industrialEthernetMappingName;
			// Doubles need no range check because the transport type is already double.
			requester.Send.SequenceIndustrialEthernetMappingWriteToSmc(new IndustrialEthernetMappingWriteToSmcRequest(industrialEthernetMappingName, 0, new double[] { value }));
		}

		/// <summary>
		/// Sets a floating point Industrial Ethernet mapping array <c>value</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="industrialEthernetMappingArrayIndex">
		/// The index into the Industrial Ethernet mapping array.
		/// </param>
		/// <param name="value">
		/// The new variable setting.
		/// </param>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingArrayName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The value of <paramref name="industrialEthernetMappingArrayIndex"/> is out of range.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public void SetReal(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex, double value)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			if (industrialEthernetMappingArrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(industrialEthernetMappingArrayIndex));
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			requester.Send.SequenceIndustrialEthernetMappingWriteToSmc(new IndustrialEthernetMappingWriteToSmcRequest(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex, new double[] { value }));
		}

		/// <summary>
		/// Sets an array of floating point Industrial Ethernet mapping <c>values</c>.
		/// </summary>
		/// <param name="industrialEthernetMappingArrayName">
		/// The Industrial Ethernet mapping name.
		/// </param>
		/// <param name="startingIndex">
		/// The index of the first Industrial Ethernet mapping <c>value</c> to retrieve.
		/// </param>
		/// <param name="values">
		/// The new variable settings.
		/// </param>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="industrialEthernetMappingArrayName"/> is <c>null</c>, empty, or all whitespace.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The value of <paramref name="startingIndex"/> is out of range.
		/// </exception>
		/// <exception cref="GarvaRenException">
		/// An error occurred in the <c>Request</c> and the custom error handlers returned an exception.
		/// </exception>
		public void SetReals(string industrialEthernetMappingArrayName, int startingIndex, double[] values)
		{
			if (string.IsNullOrWhiteSpace(industrialEthernetMappingArrayName))
			{
				throw new ArgumentException("The specified Industrial Ethernet mapping name cannot be null or empty.");
			}
			if (startingIndex < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(startingIndex));
			}
			industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.StartsWith("$") ? industrialEthernetMappingArrayName.Substring(1) : industrialEthernetMappingArrayName;
			// The caller's array is passed into the request as is. A null array is not checked
			// here.
			requester.Send.SequenceIndustrialEthernetMappingWriteToSmc(new IndustrialEthernetMappingWriteToSmcRequest(industrialEthernetMappingArrayName, startingIndex, values));
		}
	}
}
