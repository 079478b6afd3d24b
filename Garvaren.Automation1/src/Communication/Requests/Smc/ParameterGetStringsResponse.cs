/*
 * Converts the reply to a ParameterGetStrings request to and from a Message routed as
 * SmartMemoryCollection / ParameterGetStrings. The reply is an array of entries, each holding a
 * parameter id, a context key and a byte array value. Each value's bytes are preceded by their own
 * Int32 count, so entries vary in size. getMessageDataSize sums those sizes before ToMessage
 * writes into a buffer of exactly that length. CreateFrom reads the same nested layout back and
 * rejects a payload with a wrong version or unread bytes.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterGetStringsResponse : IResponse
	{
		/// <summary>
		/// Same value as the request's constant. Only this copy is used when writing and checking
		/// the reply.
		/// </summary>
		internal static readonly int RequestVersion = -223289714;

		public ParameterStringValue[] Values { get; internal set; } = new ParameterStringValue[0];

		private ParameterGetStringsResponse()
		{
		}

		public ParameterGetStringsResponse(ParameterStringValue[] values)
		{
			this.Values = values;
		}

		internal Int32 Values_Length => this.Values.Length;

		internal static ParameterGetStringsResponse CreateFrom(Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterGetStrings)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterGetStringsResponse instance = new ParameterGetStringsResponse();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterGetStringsResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The outer count of entries, which ToMessage writes as an Int32.
				instance.Values = SerializationHelper.CreateArray<ParameterStringValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new ParameterStringValue());
				for (Int32 i_ParameterStringValue = 0; i_ParameterStringValue < instance.Values_Length; i_ParameterStringValue++)
				{
					instance.Values[i_ParameterStringValue].ParameterId = reader.ReadInt32();
					instance.Values[i_ParameterStringValue].ContextKey = reader.ReadInt32();
					// Each value has its own length prefix. It is read here before an array of
					// that length is allocated.
					instance.Values[i_ParameterStringValue].Value = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new Byte());
					// The byte values are supplied by reader.ReadByte, matching the single bytes
					// that ToMessage writes.
					SerializationHelper.DeserializeArray(instance.Values[i_ParameterStringValue].Value, () => reader.ReadByte());
				}
				// A mismatch between the declared lengths and the payload size shows up here as
				// trailing data.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
			}
			return instance;
		}

		Message IResponse.ToMessage(Int32 contextKey)
		{
			Byte[] data = new Byte[this.getMessageDataSize()];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterGetStringsResponse.RequestVersion);
				writer.Write(this.Values_Length);
				for (Int32 i_ParameterStringValue = 0; i_ParameterStringValue < this.Values_Length; ++i_ParameterStringValue)
				{
					writer.Write(this.Values[i_ParameterStringValue].ParameterId);
					writer.Write(this.Values[i_ParameterStringValue].ContextKey);
					// The byte count goes before the bytes; CreateFrom reads it as the value's
					// length.
					writer.Write(this.Values[i_ParameterStringValue].Value_Length);
					// Each element is a Byte, so writer.Write emits one byte per element.
					SerializationHelper.SerializeArray(this.Values[i_ParameterStringValue].Value, serialize_value => { writer.Write(serialize_value); });
				}
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterGetStrings, contextKey), data);
		}

		/// <summary>
		/// Per entry: 4 bytes for ParameterId, 4 for ContextKey and 4 for the length prefix, then
		/// Value_Length bytes. Two entries with a 5-byte value and an empty value give 8 + (12 + 5)
		/// + (12 + 0) = 37 bytes. If Value_Length differed from the number of bytes written, the
		/// position check in ToMessage would throw.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 0;
			size += 4;
			size += 4;
			for (Int32 i_ParameterStringValue = 0; i_ParameterStringValue < this.Values_Length; ++i_ParameterStringValue)
			{
				size += 4;
				size += 4;
				size += 4;
				size += this.Values[i_ParameterStringValue].Value_Length;
			}
			return size;
		}
	}
}
