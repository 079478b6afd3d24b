using System;
using System.Collections.Generic;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Firmware
{
	/// <summary>
	/// Collection of debug commands for the controller.
	/// </summary>
	public class Debug
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Debug"/> class.
		/// </summary>
		/// <param name="controller"> Instance of the controller the command set will be executed for. </param>
		public Debug(Controller controller)
		{
			this.controller = controller;
		}

		/// <summary>
		/// Gets the controller associated with the <see cref="Debug"/> class.
		/// </summary>
		public Controller Controller
		{
			get { return this.controller; }
		}

		#region Read/Write dsp memory

		/// <summary>
		/// Reads a value from the specified address.
		/// </summary>
		/// <typeparam name="TType">Type of value to return.</typeparam>
		/// <param name="address">Address to read from.</param>
		public TType ReadMem<TType>(int address) where TType : struct
		{
			// Check value type
			if (!typeNames.ContainsKey(typeof(TType)))
				throw new NotSupportedException(string.Format(Resources.UnsupportedType, typeof(TType).Name));

			ReturnValues rtn = new ReturnValues();
			// The type name selects the native read, so only the four types in typeNames reach
			// this switch; the guard above rejects the rest before any call is made.
			switch (typeof(TType).Name)
			{
				case "Int32":
					Wrapper.dllReadDSPMemInt(controller, address, ref rtn);
					// The boxing round trip is needed because a generic TType cannot be cast
					// directly from int; the unbox succeeds only because TType is known to be
					// Int32 here.
					return (TType)(object)rtn.IntValue;
				case "Int64":
					Wrapper.dllReadDSPMemLng(controller, address, ref rtn);
					return (TType)(object)rtn.LongValue;
				case "Double":
					Wrapper.dllReadDSPMemDbl(controller, address, ref rtn);
					return (TType)(object)rtn.DoubleValue;
				case "Single":
					Wrapper.dllReadDSPMemFlt(controller, address, ref rtn);
					return (TType)(object)rtn.FloatValue;
			}
			// Not reached for the four supported types, since each case returns; it keeps the
			// compiler satisfied that every path returns.
			return default(TType);
		}

		/// <summary>
		/// Writes a value to the specified address.
		/// </summary>
		/// <typeparam name="TType">Type of value to write.</typeparam>
		/// <param name="address">Address to write to.</param>
		/// <param name="value">Value to write to address.</param>
		public void WriteMem<TType>(int address, TType value) where TType : struct
		{
			// Check value type
			if (!typeNames.ContainsKey(typeof(TType)))
				throw new NotSupportedException(string.Format(Resources.UnsupportedType, typeof(TType).Name));

			// Each case unboxes value to its exact type, so this switch and typeNames must list
			// the same types or the guard would pass a value that no case writes.
			switch (typeof(TType).Name)
			{
				case "Int32":
					Wrapper.dllWriteDSPMemInt(controller, address, (int)(object)value);
					break;
				case "Int64":
					Wrapper.dllWriteDSPMemLng(controller, address, (long)(object)value);
					break;
				case "Double":
					Wrapper.dllWriteDSPMemDbl(controller, address, (double)(object)value);
					break;
				case "Single":
					Wrapper.dllWriteDSPMemFlt(controller, address, (float)(object)value);
					break;
			}
		}

		#endregion

		#region Flash memory

		/// <summary>
		/// Reads the flash address.
		/// </summary>
		/// <param name="address"> Address to read from. </param>
		/// <param name="axisNumber"> The axis number to use when reading, zero indexed. </param>
		/// <returns> The value stored at the specified address. </returns>
		/// <exception cref="NotSupportedException"> When the parameter <typeparamref name="TType"/> is not a valid type. </exception>
		/// <example> Example:
		/// <code language="C#">
		/// double answer = conAero.Debug.ReadFlash&lt;double&gt;( 1, 125 );
		/// </code>
		/// </example>
		public TType ReadFlash<TType>(int axisNumber, int address) where TType : struct
		{
			// Check value type
			if (!typeNames.ContainsKey(typeof(TType)))
				throw new NotSupportedException(string.Format(Resources.UnsupportedType, typeof(TType).Name));

			FlashValue returnValue = new FlashValue();
            // The read command still takes an input value argument, so an empty FlashValue is
            // passed; only returnValue carries data back.
            FlashValue dummy = new FlashValue();

			//issue commands
			Wrapper.dllFlashCommandAxis(controller, axisNumber, FlashMode.Read, typeNames[typeof(TType)], address, dummy, ref returnValue);
			// The FlashType from typeNames picks which field of the returned FlashValue holds the
			// result, so a type added to typeNames also needs a case here.
			switch (typeNames[typeof(TType)])
			{
				case FlashType.Integer:
					return (TType)(object)returnValue.IntegerValue;
				case FlashType.Float:
					return (TType)(object)returnValue.FloatValue;
				case FlashType.Long:
					return (TType)(object)returnValue.LongValue;
				case FlashType.Double:
					return (TType)(object)returnValue.DoubleValue;
				default:
					throw new NotSupportedException(string.Format(Resources.UnsupportedType, typeof(TType).Name));
			}
		}

		/// <summary>
		/// Reads a flash address.
		/// </summary>
		/// <typeparam name="TType">Type of value to return.</typeparam>
		/// <param name="address"> Address to read from. </param>
		/// <returns> The value stored at the specified address. </returns>
		/// <example> Example:
		/// <code language="C#">
		/// double answer = conAero.Debug.ReadFlash&lt;double&gt;( 125 );
		/// </code>
		/// </example>
		public TType ReadFlash<TType>(int address) where TType : struct
		{
			// Axis 1023 is the number this overload passes when no axis is given; the same value
			// is used by the write and commit overloads.
			return ReadFlash<TType>(1023, address);
		}

		/// <summary>
		/// Writes to the flash address.
		/// </summary>
		/// <param name="address"> Address to write to. </param>
		/// <param name="axisNumber"> The axis number to use when writing, zero indexed. </param>
		/// <param name="value">   Value to be written to the address. </param>
		/// <exception cref="NotSupportedException"> When the parameter <typeparamref name="TType"/> is not a valid type. </exception>
		public void WriteFlash<TType>(int axisNumber, int address, TType value) where TType : struct
		{
			// Check value type
			if (!typeNames.ContainsKey(typeof(TType)))
				throw new NotSupportedException(string.Format(Resources.UnsupportedType, typeof(TType).Name));

			FlashValue flashValue = new FlashValue();
			// Convert.To* is used instead of an unboxing cast, and the guard already limits TType
			// to the four types, so each conversion is between matching types and does not change
			// the value.
			switch (typeNames[typeof(TType)])
			{
				case FlashType.Integer:
					flashValue.IntegerValue = Convert.ToInt32(value);
					break;
				case FlashType.Float:
					flashValue.FloatValue = Convert.ToSingle(value);
					break;
				case FlashType.Long:
					flashValue.LongValue = Convert.ToInt64(value);
					break;
				case FlashType.Double:
					flashValue.DoubleValue = Convert.ToDouble(value);
					break;
				default:
					throw new NotSupportedException(string.Format(Resources.UnsupportedType, typeof(TType).Name));
			}
			//issue commands
			Wrapper.dllFlashCommandAxis(controller, axisNumber, FlashMode.Write, typeNames[typeof(TType)], address, flashValue, ref flashValue);
		}

		/// <summary>
		/// Writes to the flash address.
		/// </summary>
		/// <param name="address"> Address to write to. </param>
		/// <param name="value">   Value to be written to the address. </param>
		/// <exception cref="NotSupportedException"> When the parameter <typeparamref name="TType"/> is not a valid type. </exception>
		public void WriteFlash<TType>(int address, TType value) where TType : struct
		{
			WriteFlash<TType>(1023, address, value);
		}

		/// <summary>
		/// Commits the flash.
		/// </summary>
		/// <param name="axisNumber"> The axis number to use when committing, zero indexed. </param>
		public void CommitFlash(int axisNumber)
		{
			FlashValue flashValue = new FlashValue();

			//issue commands
			Wrapper.dllFlashCommandAxis(controller, axisNumber, FlashMode.Save, (FlashType)0, 0, flashValue, ref flashValue);
		}

		/// <summary>
		/// Commits the flash.
		/// </summary>
		public void CommitFlash()
		{
			// Uses the same axis 1023 as the parameterless read and write overloads.
			CommitFlash(1023);
		}

		#endregion

		#region Definitions

		/// <summary>
		/// Both the type guard and the FlashType passed to the native calls come from this map, so
		/// it defines the whole set of types that the memory and flash methods accept.
		/// </summary>
		private static Dictionary<Type, FlashType> typeNames = new Dictionary<Type, FlashType>()
		{
			{typeof(int), FlashType.Integer},
			{typeof(double), FlashType.Double},
			{typeof(float), FlashType.Float},
			{typeof(long), FlashType.Long},
		};

		private Controller controller;

		#endregion
	}
}
