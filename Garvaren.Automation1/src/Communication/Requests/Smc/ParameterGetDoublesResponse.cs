/*
 * Converts the reply to a ParameterGetDoubles request to and from a Message with the
 * SmartMemoryCollection opcode and the ParameterGetDoubles subcode. The reply is an array of
 * entries, each with a parameter id, a context key and a double value. ToMessage allocates exactly
 * getMessageDataSize bytes and writes the version, the count and the entries in that order.
 * CreateFrom verifies routing and version, reads the entries back in the same order and requires
 * the payload to be consumed exactly. The request type calls CreateFrom from its CreateResponse.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterGetDoublesResponse : IResponse
	{
		/// <summary>
		/// Holds the same value as the request's constant. ToMessage writes this copy, and
		/// CreateFrom accepts only this copy.
		/// </summary>
		internal static readonly int RequestVersion = -1158824614;

		public ParameterDoubleValue[] Values { get; internal set; } = new ParameterDoubleValue[0];

		/// <summary>
		/// Reached only from CreateFrom.
		/// </summary>
		private ParameterGetDoublesResponse()
		{
		}

		public ParameterGetDoublesResponse(ParameterDoubleValue[] values)
		{
			this.Values = values;
		}

		internal Int32 Values_Length => this.Values.Length;

		internal static ParameterGetDoublesResponse CreateFrom(Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterGetDoubles)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterGetDoublesResponse instance = new ParameterGetDoublesResponse();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterGetDoublesResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The entry count, which ToMessage writes as an Int32, sizes the array before the
				// entries are read.
				instance.Values = SerializationHelper.CreateArray<ParameterDoubleValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new ParameterDoubleValue());
				for (Int32 i_ParameterDoubleValue = 0; i_ParameterDoubleValue < instance.Values_Length; i_ParameterDoubleValue++)
				{
					// Each entry is a ParameterId and a ContextKey as Int32 values, then a Value
					// as an eight-byte double.
					instance.Values[i_ParameterDoubleValue].ParameterId = reader.ReadInt32();
					instance.Values[i_ParameterDoubleValue].ContextKey = reader.ReadInt32();
					instance.Values[i_ParameterDoubleValue].Value = reader.ReadDouble();
				}
				// Leftover bytes mean the sender used a different layout, so the reply is
				// rejected.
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
				writer.Write(ParameterGetDoublesResponse.RequestVersion);
				writer.Write(this.Values_Length);
				for (Int32 i_ParameterDoubleValue = 0; i_ParameterDoubleValue < this.Values_Length; ++i_ParameterDoubleValue)
				{
					writer.Write(this.Values[i_ParameterDoubleValue].ParameterId);
					writer.Write(this.Values[i_ParameterDoubleValue].ContextKey);
					writer.Write(this.Values[i_ParameterDoubleValue].Value);
				}
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterGetDoubles, contextKey), data);
		}

		/// <summary>
		/// Four bytes for the version and four for the count, then 16 per entry (4 + 4 + 8). Two
		/// entries give 8 + 32 = 40 bytes; an empty array gives 8.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 0;
			size += 4;
			size += 4;
			for (Int32 i_ParameterDoubleValue = 0; i_ParameterDoubleValue < this.Values_Length; ++i_ParameterDoubleValue)
			{
				size += 4;
				size += 4;
				size += 8;
			}
			return size;
		}
	}
}
