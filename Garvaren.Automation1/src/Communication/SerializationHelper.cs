using System;

namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// Array helpers used by the message serializers: an array is created from its length prefix,
	/// then filled or written one element at a time in wire order.
	/// </summary>
	internal static class SerializationHelper
	{
		/// <summary>Creates an array of the given length, each element made by <paramref name="create_value"/>.</summary>
		internal static T[] CreateArray<T>(int count, Func<T> create_value)
		{
			if (count < 0)
			{
				throw new System.IO.InvalidDataException("Negative array length in message data.");
			}

			var result = new T[count];
			for (int i = 0; i < count; i++)
			{
				result[i] = create_value();
			}
			return result;
		}

		/// <summary>
		/// Reads an array length and checks that this many elements of at least
		/// <paramref name="elementSize"/> bytes each fit in the rest of the reader's stream.
		/// </summary>
		internal static int ReadArrayLength(System.IO.BinaryReader reader, int elementSize)
		{
			int length = reader.ReadInt32();
			long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
			if (length < 0 || (long)length * elementSize > remaining)
			{
				throw new System.IO.InvalidDataException("Array length exceeds the remaining buffer.");
			}
			return length;
		}

		/// <summary>Fills every element of <paramref name="array"/> in order with values read by <paramref name="deserialize_value"/>.</summary>
		internal static void DeserializeArray<T>(T[] array, Func<T> deserialize_value)
		{
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = deserialize_value();
			}
		}

		/// <summary>Gets the number of bytes a value of this type takes in a message.</summary>
		internal static int SizeOf(this int value)
		{
			return sizeof(int);
		}

		/// <summary>Gets the number of bytes a value of this type takes in a message.</summary>
		internal static int SizeOf(this uint value)
		{
			return sizeof(uint);
		}

		/// <summary>Gets the number of bytes a value of this type takes in a message.</summary>
		internal static int SizeOf(this long value)
		{
			return sizeof(long);
		}

		/// <summary>Gets the number of bytes a value of this type takes in a message.</summary>
		internal static int SizeOf(this double value)
		{
			return sizeof(double);
		}

		/// <summary>Passes every element of <paramref name="array"/> in order to <paramref name="serialize_value"/>.</summary>
		internal static void SerializeArray<T>(T[] array, Action<T> serialize_value)
		{
			foreach (T element in array)
			{
				serialize_value(element);
			}
		}
	}
}
