using System;
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.File;
using Garvaren.Automation1.DotNet;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// *Preview Feature* An enumeration that represents an AeroScript variable memory section type.
	/// </summary>
	/// <remarks>
	/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
	/// </remarks>
	public enum AeroScriptVariableMemorySection
	{
		/// <summary>
		/// The variable is in the floating memory section.
		/// </summary>
		Floating,
		/// <summary>
		/// The variable is in the non-volatile memory section.
		/// </summary>
		NonVolatile
	}
	/// <summary>
	/// *Preview Feature* An enumeration that represents an AeroScript programming variable type.
	/// </summary>
	/// <remarks>
	/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
	/// </remarks>
	public enum AeroScriptVariableType
	{
		/// <summary>
		/// The variable is an AeroScript axis type which contains an AeroScript axis index.
		/// </summary>
		Axis,
		/// <summary>
		/// The variable is an AeroScript enumeration type.
		/// </summary>
		Enum,
		/// <summary>
		/// The variable is an AeroScript handle type which contains a valid file descriptor.
		/// </summary>
		Handle,
		/// <summary>
		/// The variable is an AeroScript integer type.
		/// </summary>
		Integer,
		/// <summary>
		/// The variable is an AeroScript real type.
		/// </summary>
		Real,
		/// <summary>
		/// The variable is an AeroScript string type.
		/// </summary>
		String,
		/// <summary>
		/// The variable is an AeroScript struct type.
		/// </summary>
		Struct
	}

	/// <summary>
	/// *Preview Feature* A <see cref="AeroScriptProgramVariable"/> maintains information about an initialized AeroScript variable within a program.
	/// </summary>
	/// <remarks>
	/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
	/// </remarks>
	public sealed class AeroScriptProgramVariable
	{
		#region Non Public Fields

		private readonly byte[] variableValue;
		#endregion

		#region Constructors

		/// <summary>
		/// Both the name and the raw bytes must be non-null. The byte length is not checked here,
		/// so a buffer that is too short only fails when it is read.
		/// </summary>
		internal AeroScriptProgramVariable(string name, AeroScriptVariableType variableType, AeroScriptVariableMemorySection scope, byte[] rawVariableValue)
		{
			this.Name = name ?? throw new ArgumentNullException(nameof(name));
			this.Type = variableType;
			this.MemorySection = scope;
			this.variableValue = rawVariableValue ?? throw new ArgumentNullException(nameof(rawVariableValue));
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// *Preview Feature* Gets the fully qualified AeroScript variable name.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public string Name { get; }
		/// <summary>
		/// *Preview Feature* Gets the <see cref="AeroScriptVariableMemorySection"/> that this variable is in.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public AeroScriptVariableMemorySection MemorySection { get; }
		/// <summary>
		/// *Preview Feature* Gets the <see cref="AeroScriptVariableType"/> of this variable.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public AeroScriptVariableType Type { get; }
		#endregion

		#region Public Methods

		/// <summary>
		/// *Preview Feature* Interprets the initialized value as an AeroScript axis.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <exception cref="InvalidDataException">This exception will occur when the <see cref="Type"/> doesn't match with the variable's initialized value.</exception>
		public long GetValueAsAxis()
		{
			if (Type != AeroScriptVariableType.Axis)
			{
				throw new InvalidDataException($"The AeroScript programming variable type {Type} cannot be interpreted as an AeroScript axis.");
			}
			// Reads the first 8 bytes in machine byte order. Fewer than 8 bytes makes BitConverter
			// throw ArgumentException, not InvalidDataException. Any extra bytes are ignored.
			return BitConverter.ToInt64(this.variableValue, 0);
		}
		/// <summary>
		/// *Preview Feature* Interprets the initialized value as an AeroScript enumeration.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <exception cref="InvalidDataException">This exception will occur when the <see cref="Type"/> doesn't match with the variable's initialized value.</exception>
		public long GetValueAsEnum()
		{
			if (Type != AeroScriptVariableType.Enum)
			{
				throw new InvalidDataException($"The AeroScript programming variable type {Type} cannot be interpreted as an AeroScript enumeration.");
			}
			// The same 8-byte little-endian layout as the axis value, on the usual x86 and x64
			// machine order.
			return BitConverter.ToInt64(this.variableValue, 0);
		}
		/// <summary>
		/// *Preview Feature* Interprets the initialized value as an AeroScript handle.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <exception cref="InvalidDataException">This exception will occur when the <see cref="Type"/> doesn't match with the variable's initialized value.</exception>
		public long GetValueAsHandle()
		{
			if (Type != AeroScriptVariableType.Handle)
			{
				throw new InvalidDataException($"The AeroScript programming variable type {Type} cannot be interpreted as an AeroScript handle.");
			}
			// The same 8-byte layout as the axis and enum values.
			return BitConverter.ToInt64(this.variableValue, 0);
		}
		/// <summary>
		/// *Preview Feature* Interprets the initialized value as an AeroScript integer.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <exception cref="InvalidDataException">This exception will occur when the <see cref="Type"/> doesn't match with the variable's initialized value.</exception>
		public long GetValueAsInteger()
		{
			if (Type != AeroScriptVariableType.Integer)
			{
				throw new InvalidDataException($"The AeroScript programming variable type {Type} cannot be interpreted as an AeroScript integer.");
			}
			// The same 8-byte layout as the other integer-like types.
			return BitConverter.ToInt64(this.variableValue, 0);
		}
		/// <summary>
		/// *Preview Feature* Interprets the initialized value as an AeroScript real.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <exception cref="InvalidDataException">This exception will occur when <see cref="Type"/> and the variable's initialized value cannot be properly intepreted.</exception>
		public double GetValueAsReal()
		{
			if (Type != AeroScriptVariableType.Real)
			{
				throw new InvalidDataException($"The AeroScript programming variable type {Type} cannot be interpreted as an AeroScript real.");
			}
			// This is an IEEE 754 double taken from the first 8 bytes. For example, the bytes for
			// 1.5 give 1.5. A shorter buffer throws ArgumentException.
			return BitConverter.ToDouble(this.variableValue, 0);
		}
		/// <summary>
		/// *Preview Feature* Interprets the initialized value as an AeroScript string.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <exception cref="InvalidDataException">This exception will occur when the <see cref="Type"/> doesn't match with the variable's initialized value.</exception>
		public string GetValueAsString()
		{
			if (Type != AeroScriptVariableType.String)
			{
				throw new InvalidDataException($"The AeroScript variable type {Type} cannot be interpreted as an AeroScript string.");
			}
			// The whole buffer is decoded as UTF-8, so any trailing zero bytes stay in the string
			// as '\0' characters.
			return System.Text.Encoding.UTF8.GetString(this.variableValue);
		}
		/// <summary>
		/// *Preview Feature* Interprets the initialized value as a 64-bit signed integer.
		/// </summary>
		/// <remarks>
		/// This method is only supported on Axis, Enum, Handle, and Intiger AeroScript types. Use
		/// <see cref="Type"/> property to determine which interpretation method to use.
		/// </remarks>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <exception cref="InvalidDataException">This exception will occur when when the <see cref="Type"/> doesn't match with the variable's initialized value.</exception>
		public long GetValueAsInt64()
		{
			// Only the four types that share the 8-byte integer layout are accepted. Real is
			// excluded because its bytes are a double.
			if (Type != AeroScriptVariableType.Axis
					&& Type != AeroScriptVariableType.Enum
					&& Type != AeroScriptVariableType.Handle
					&& Type != AeroScriptVariableType.Integer)
			{
				throw new InvalidDataException($"The AeroScript programming variable type {Type} cannot be interpreted as a 64-bit long integer.");
			}
			// This gives the same result as the type-specific getters for those four types.
			return BitConverter.ToInt64(this.variableValue, 0);
		}
		#endregion
	}
}
