/*
 * Serializes and parses a request that writes byte-array values to parameters, in a Message routed
 * as SmartMemoryCollection / ParameterSetStrings. Each entry is keyed by a parameter id and a
 * context key. Entries vary in length because each value carries its own Int32 byte count, so
 * getMessageDataSize walks all entries to size the buffer that ToMessage fills. CreateFrom
 * validates routing and version, reads the nested counts and bytes in write order and rejects
 * leftover data. CreateResponse parses replies with ParameterSetStringsResponse.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterSetStringsRequest : IRequest<ParameterSetStringsResponse>
	{
		/// <summary>
		/// Leads every payload. CreateFrom compares it before reading any further.
		/// </summary>
		internal static readonly int RequestVersion = 1172140657;

		/// <summary>
		/// Empty by default. CreateFrom replaces it with an array sized from the payload.
		/// </summary>
		public ParameterStringValue[] Values { get; internal set; } = new ParameterStringValue[0];

		/// <summary>
		/// Only CreateFrom calls this.
		/// </summary>
		private ParameterSetStringsRequest()
		{
		}

		public ParameterSetStringsRequest(ParameterStringValue[] values)
		{
			this.Values = values;
		}

		internal Int32 Values_Length => this.Values.Length;

		internal static ParameterSetStringsRequest CreateFrom(Message message)
		{
			// A null message, or one with a wrong opcode or subcode, throws before the payload is
			// read.
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterSetStrings)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterSetStringsRequest instance = new ParameterSetStringsRequest();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterSetStringsRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The outer entry count, the Int32 that ToMessage writes after the version.
				instance.Values = SerializationHelper.CreateArray<ParameterStringValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new ParameterStringValue());
				for (Int32 i_ParameterStringValue = 0; i_ParameterStringValue < instance.Values_Length; i_ParameterStringValue++)
				{
					instance.Values[i_ParameterStringValue].ParameterId = reader.ReadInt32();
					instance.Values[i_ParameterStringValue].ContextKey = reader.ReadInt32();
					// The inner length prefix for this entry's value. The array is created at that
					// size before its bytes are read.
					instance.Values[i_ParameterStringValue].Value = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new Byte());
					SerializationHelper.DeserializeArray(instance.Values[i_ParameterStringValue].Value, () => reader.ReadByte());
				}
				// Declared lengths that fall short of the payload leave bytes unread and fail
				// here. Lengths that overrun the payload fail earlier, when the reader runs out of
				// data.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
			}
			return instance;
		}

		ParameterSetStringsResponse IRequest<ParameterSetStringsResponse>.CreateResponse(Message message)
		{
			// The reply must carry the ParameterSetStrings subcode and only a version.
			return ParameterSetStringsResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return ParameterSetStringsResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(Int32 contextKey)
		{
			Byte[] data = new Byte[this.getMessageDataSize()];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterSetStringsRequest.RequestVersion);
				writer.Write(this.Values_Length);
				for (Int32 i_ParameterStringValue = 0; i_ParameterStringValue < this.Values_Length; ++i_ParameterStringValue)
				{
					writer.Write(this.Values[i_ParameterStringValue].ParameterId);
					writer.Write(this.Values[i_ParameterStringValue].ContextKey);
					// Writes the count that CreateFrom reads as the value's length, followed by
					// that many single bytes.
					writer.Write(this.Values[i_ParameterStringValue].Value_Length);
					SerializationHelper.SerializeArray(this.Values[i_ParameterStringValue].Value, serialize_value => { writer.Write(serialize_value); });
				}
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			// contextKey goes only into the routing key.
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterSetStrings, contextKey), data);
		}

		/// <summary>
		/// Per entry: 12 bytes for ParameterId, ContextKey and the length prefix, plus Value_Length
		/// value bytes, on top of 8 bytes for the version and count. One entry with a 10-byte value
		/// gives 8 + 12 + 10 = 30 bytes.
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
