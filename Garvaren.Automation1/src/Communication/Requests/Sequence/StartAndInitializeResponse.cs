/*
 * Returns the warnings raised while the controller started, as opcode 8, subcode 1, using the same
 * version number as StartAndInitializeRequest. After the version comes a warning count. Each
 * warning is then an error id, an integer token and a length-prefixed byte string.
 * getMessageDataSize walks the warnings to size the buffer exactly, and ToMessage fills it in the
 * same order. CreateFrom reads the warnings back, checking each count against the bytes left.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary />
	public sealed class StartAndInitializeResponse : IResponse
	{
		/// <summary>A4B protocol version number for this response.</summary>
		internal static readonly int RequestVersion = -2108615186;

		/// <summary>
		/// A list of errors that occurred during controller initialization.
		/// </summary>
		public RequestException[] ControllerInitializationWarnings { get; internal set; } = new RequestException[0];

		/// <summary />
		private StartAndInitializeResponse() { }

		/// <summary />
		/// <param name="controllerInitializationWarnings"></param>
		public StartAndInitializeResponse(RequestException[] controllerInitializationWarnings)
		{
			// Passing null stores null, and ToMessage then throws NullReferenceException when it
			// reads the length.
			ControllerInitializationWarnings = controllerInitializationWarnings;
		}

		//***************************************************************************************************
		// Property: ControllerInitializationWarnings_Length
		// Description: Gets the length of the serialized ControllerInitializationWarnings.
		//***************************************************************************************************
		/// <summary />
		internal int ControllerInitializationWarnings_Length
		{
			// This is the loop bound for serializing, sizing and parsing, so it must reflect the
			// array as it is when those run.
			get { return ControllerInitializationWarnings.Length; }
		}

		/// <summary />
		internal static StartAndInitializeResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 8) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			if (message.RoutingKey.Subcode != 1) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new StartAndInitializeResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// Each warning takes at least 12 bytes: two integers plus the string's length
				// prefix. The count is therefore bounded by the remaining bytes divided by 12; for
				// example, 40 bytes left allow at most 3 warnings.
				result.ControllerInitializationWarnings = SerializationHelper.CreateArray(readArrayLength(reader, 3 * sizeof(int)), () => new RequestException());
				for (int i = 0; i < result.ControllerInitializationWarnings_Length; i++)
				{
					result.ControllerInitializationWarnings[i].ErrorId = reader.ReadInt32();
					result.ControllerInitializationWarnings[i].IntegerToken0 = reader.ReadInt32();
					// The string's own length is checked separately against what remains at that
					// point, so one long string cannot run past the buffer.
					result.ControllerInitializationWarnings[i].StringToken0 = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
					SerializationHelper.DeserializeArray(result.ControllerInitializationWarnings[i].StringToken0, () => reader.ReadByte());
				}

				// Reaching this line means every warning was read in full, but leftover bytes
				// after the last one still fail.
				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);
				writer.Write(ControllerInitializationWarnings_Length);
				for (int i = 0; i < ControllerInitializationWarnings_Length; i++)
				{
					writer.Write(ControllerInitializationWarnings[i].ErrorId);
					writer.Write(ControllerInitializationWarnings[i].IntegerToken0);
							// The length prefix is written before the bytes, in the same order
							// CreateFrom reads them.
							writer.Write(ControllerInitializationWarnings[i].StringToken0_Length);
							SerializationHelper.SerializeArray(ControllerInitializationWarnings[i].StringToken0, (serialize_value) => writer.Write(serialize_value));
				}

				// A mismatch here means this loop and the loop in getMessageDataSize no longer
				// write and count the same fields.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(8, 1, contextKey), data);
		}

		private int getMessageDataSize()
		{
			int runningTotal = 0;
			runningTotal += sizeof(int);  // Request version
			runningTotal += sizeof(int);  // Controller initialization warnings
			// Example: two warnings with string tokens of 3 and 0 bytes give 4 + 4 + (12 + 3) +
			// (12 + 0) = 35 bytes.
			for (int i = 0; i < ControllerInitializationWarnings_Length; i++)
			{
				runningTotal += sizeof(int);  // ControllerInitializationWarnings[i].ErrorId
				runningTotal += sizeof(int);  // ControllerInitializationWarnings[i].IntegerToken0
				// Four bytes are counted for the string's length prefix, even when the string is
				// empty.
				runningTotal += sizeof(int);  // ControllerInitializationWarnings[i].StringToken0
				runningTotal += (ControllerInitializationWarnings[i].StringToken0_Length * sizeof(byte));  // ControllerInitializationWarnings[i].StringToken0
			}
			return runningTotal;
		}

		private static int readArrayLength(BinaryReader reader, int minimumElementSize)
		{
			int length = reader.ReadInt32();
			if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / minimumElementSize) { throw new InvalidDataException("Array length exceeds the remaining buffer."); }
			return length;
		}
	}
}
